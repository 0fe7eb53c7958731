/*
 * Builds DSThuaDaTach, a flattened owner-by-parcel table, from ThuaDat, CHUSD, DTSD and LoaiDat in
 * an OLE DB database. It first normalizes and derives many columns with a long, ordered series of
 * UPDATE and INSERT statements, and can afterwards fold matching owners together inside
 * DSThuaDaTach. All database work goes through one ProcessData instance: ConnectDB runs a query
 * whose rows are read back from oDataSet.Tables[0], DoSQL runs each write, and the shared strSQL
 * and strSQL_a fields hold the command being built. The Load handler stores a code in
 * GlobalDefining.strMaTinh, and both the main run and btnRepair depend on it. Row loops advance
 * one shared progress bar.
 */
using System;

using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using IO = System.IO;
using System.Drawing;

using LIS.Components;
using A;

namespace LIS
{
    /// <summary>
    /// All work runs synchronously inside the click handlers on the UI thread; JustOnly hands out
    /// the instance kept in fForm, and FormClosing clears it.
    /// </summary>
    public class frmThongTinChungMucKeDiaChinh : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by every method. OpenConnect opens oConnect, ConnectDB fills the result read from
        /// oDataSet.Tables[0], and DoSQL executes a write and returns a bool.
        /// </summary>
        ProcessData processData;
        /// <summary>
        /// Command text buffers reused across methods. The lookup helpers GetMDSD_LK_LD,
        /// ReturnMucDichSuDung and ReturnLoaiDat overwrite strSQL_a, and the methods that call them
        /// while building a command keep that command in locals (strSQL1, strCommandSQL) which the
        /// helpers cannot touch.
        /// </summary>
        private string strSQL, strSQL_a;

        /// <summary>
        /// Used only in CapNhatCodeTen, where its sortCHUSD results become the codetendc…codeten89
        /// columns that later ORDER BY clauses sort owners on.
        /// </summary>
        A.xString.Functions clsConvert = new A.xString.Functions();
        /// <summary>
        /// Supplies the header text and GlobalDefining.strMaTinh on Load, and the per-parcel date
        /// string in CapNhatThoiDiemHinhThanhTaiSan.
        /// </summary>
        clsProcStrings cProcStrings = new clsProcStrings();

        /// <summary>
        /// Holds the instance returned by JustOnly; FormClosing sets it back to null so the next
        /// JustOnly call creates a fresh form instead of returning the closed one.
        /// </summary>
        public static frmThongTinChungMucKeDiaChinh fForm;

        /// <summary>
        /// The bar runs as a 0–100 cycle rather than a measure of progress: each row loop adds 1
        /// while Value is below 100 and resets it to 0 on the step after it reaches 100. It stays
        /// hidden until a job starts.
        /// </summary>
        public frmThongTinChungMucKeDiaChinh()
        {
            InitializeComponent();
            processData = new ProcessData();
            prbar.Minimum = 0; prbar.Maximum = 100; prbar.Step = 1;
            prbar.Visible = false;
        }


        /// <summary>
        /// Returns the remembered instance if there is one, otherwise creates and remembers a new
        /// one. A form built with new directly is not recorded in fForm.
        /// </summary>
        public static frmThongTinChungMucKeDiaChinh JustOnly()
        {
            if (fForm == null) fForm = new frmThongTinChungMucKeDiaChinh();
            return fForm;
        }
        private void frmThongTinChungMucKeDiaChinh_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        /// <summary>
        /// Reads the header title and the strMaTinh code through cProcStrings on one opened
        /// connection, then closes it. strMaTinh is global and is read again by
        /// TaoThongTinChungMucKeDiaChinh for its "83" and "91" branches, so the form must have
        /// loaded before a run. btnRepair keeps its designed place only when the code equals "70";
        /// for any other value it is hidden.
        /// </summary>
        private void frmThongTinChungMucKeDiaChinh_Load(object sender, EventArgs e)
        {
            processData.OpenConnect();
            lblTieuDe.Text = cProcStrings.GetXaName(processData.oConnect);
            GlobalDefining.strMaTinh = cProcStrings.GetMaTinh(processData.oConnect);
            processData.oConnect.Close();
            if (GlobalDefining.strMaTinh == "70")
            {
                btnRepair.Enabled = true;
            }
            else { btnRepair.Visible = false; }
        }
        private void btnThongTinChung_Click(object sender, EventArgs e)
        {
            TaoThongTinChungMucKeDiaChinh();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. A null input gives an empty string, so a null column is written as ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the full preparation in a fixed order: column fixes on ThuaDat and CHUSD, per-row
        /// updates, the code-specific steps, then the rebuild of DSThuaDaTach and its clean-up, and
        /// finally a folder and a message. Later steps read what earlier ones wrote; for example
        /// the SELECT INTO reads SoTrang from CapNhapThongTinGiay and the codeten columns from
        /// CapNhatCodeTen, so reordering the calls changes the resulting table.
        /// </summary>
        private void TaoThongTinChungMucKeDiaChinh()
        {
            prbar.Visible = true;
            processData.OpenConnect();
            // Stamps every ThuaDat row with today's date as text in the current culture's short
            // format. CreateNewTableX1Tr later turns it back into a date with cDate, and
            // CapNhatThoiDiemHinhThanhTaiSan replaces it per parcel when strMaTinh is "83".
            strSQL = "Update ThuaDat set ThoiDiemHinhThanhTaiSan = '" + DateTime.Now.ToShortDateString() + "'";
            processData.DoSQL(strSQL);
            // Recodes three NguonGocTat values. No new value equals any value being matched, so
            // the three statements do not feed into each other: a row holding 'CN' ends as
            // 'CNQ-KTT' whatever the order.
            strSQL_a = "Update ThuaDat set NguonGocTat = 'CNQ-KTT' Where NguonGocTat = 'CN' ";
            processData.DoSQL(strSQL_a);
            strSQL_a = "Update ThuaDat set NguonGocTat = 'CNQ-CTT' Where NguonGocTat = 'CN-CTT' ";
            processData.DoSQL(strSQL_a);
            strSQL_a = "Update ThuaDat set NguonGocTat = 'CNQ-KTT' Where NguonGocTat = 'CN-KTT' ";
            processData.DoSQL(strSQL_a);

            // ChuanHoaSoGCN calls CloseDB at its end; CapNhatCodeTen, which runs next, calls
            // OpenConnect before it opens its data reader.
            ChuanHoaSoGCN();
            CapNhatCodeTen();
            // Repoints parcels whose Ma_CSD has no CHUSD row to the '-1' owner, so the inner joins
            // on Ma_CSD in CreateNewTableX1Tr keep those parcels instead of dropping them.
            CapNhapMaCSD();
            // Runs before DienTichTho is cleared further down, so a parcel whose DienTichTho is
            // nulled there still counts 3 units here if it held a positive whole number.
            CapNhapThongTinGiay();
            // Only for strMaTinh "83": replaces today's date stamped above with a date derived per
            // parcel, where one can be derived.
            if (GlobalDefining.strMaTinh == "83")
            {
                CapNhatThoiDiemHinhThanhTaiSan();
            }
            // Only for strMaTinh "91": fills SoGiayKhaiSinhVC on owners from their parcels'
            // NoiCapGCN.
            if (GlobalDefining.strMaTinh == "91")
            {
                CapNhapThongTinGiay91();
            }
            
            // Fills blank Ma_MDSD, Ma_LD and Ma_DTSD with defaults and looks up MDSDKiemKe and
            // Ma_LD for each Ma_MDSD through LoaiDat.
            CapNhatMaDoiTuongSuDungTheoLoaiDat();   
            strSQL = "Update ThuaDat  set MA_MDSD = trim(MA_MDSD) ";
            processData.DoSQL(strSQL);
            strSQL = " Update CHUSD Set QuyenSoDiaChinh = null ";
            processData.DoSQL(strSQL);
            strSQL = "Update ThuaDat set MSLoaiGCN = 11 Where MSLoaiGCN is null or MSLoaiGCN = 0 ";
            processData.DoSQL(strSQL);
            // Blank SoGCN becomes the text '0'. ChuanHoaSoGCN and CapNhatCodeTenSoGCN both skip
            // rows holding '0', and val('0') in the SELECT INTO gives SoVaoSo 0.
            strSQL = "Update THUADAT Set SoGCN = '0'  Where  SoGCN is null or SoGCN ='' ";
            processData.DoSQL(strSQL);
            // After this and the next statement DienTichTho survives only where Ma_MDSD is at
            // least 5 characters long and is not exactly ONT or ODT, e.g. a combined value like
            // 'AAA+BBB'. CreateNewTableX1Tr builds its second and third rows only for DienTichTho
            // > 0, so a parcel cleared here yields just its main row, plus a DienTich2 row if it
            // has one.
            strSQL = "Update THUADAT Set DienTichTho = null  Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
            processData.DoSQL(strSQL);
            strSQL = "Update THUADAT Set DienTichTho = null  Where  len(Ma_MDSD) < 5  ";
            processData.DoSQL(strSQL);
            // Null DienTich2 becomes 0 so that DIEN_TICH - DienTichTho - DienTich2 in the third
            // SELECT of CreateNewTableX1Tr does not become null through null arithmetic; e.g. 500
            // - 200 - 0 gives 300 for that row.
            strSQL = "Update THUADAT Set DienTich2 = 0  Where  DienTich2 is null ";
            processData.DoSQL(strSQL);
            // Clears the flags that CapNhapCSDTrungHoKhau sets. This runs after
            // CapNhapThongTinGiay91, so that method's TrungLap <> 1 filter sees the values left
            // from before this run.
            strSQL = "Update CHUSD set TrungLap = 0, TrungLap2 = 0 ";
            processData.DoSQL(strSQL);
            // Copies [HO_TEN(V/C)] into HoTenVoChong where the latter is empty; the column name
            // needs brackets because it contains parentheses and a slash.
            strSQL = "Update CHUSD set HoTenVoChong = [HO_TEN(V/C)] Where  HoTenVoChong is null or HoTenVoChong = '' ";
            processData.DoSQL(strSQL);

			// Adds the '-1' owner row for this run's strMaXa; CapNhapMaCSD has already issued the
			// same insert earlier in the run.
			strSQL = "Insert into CHUSD(Ma_Xa,HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','..Thùng rác','..','-1','1')";
            processData.DoSQL(strSQL);

            // SELECT … INTO creates its target table, so the DSThuaDaTach left by a previous run
            // is dropped first; on a first run there is nothing to drop.
            strSQL = "Drop table DSThuaDaTach ";
            processData.DoSQL(strSQL);
            prbar.Value = 50;
            // Builds DSThuaDaTach with one to four rows per owner–parcel match; the split rules
            // are described at CreateNewTableX1Tr.
            strSQL_a = CreateNewTableX1Tr();
            processData.DoSQL(strSQL_a);
            // Overwrites MucDichSuDungGCN, which the SELECT INTO took from MDSDKiemKe or its
            // slices, with the LoaiDat.MDSuDungGCN value for each row's MDSuDung, or '' where
            // LoaiDat has no row.
            CapNhatMucDichSuDungGCN();
            // Adds DienTich as a double copy of the area; the SELECT INTO named that column
            // DIEN_TICH after its first SELECT, and the statements here refer to it as Dien_Tich,
            // matching it without regard to case.
            strSQL = "alter table DSThuaDaTach add  DienTich double NULL";
            processData.DoSQL(strSQL);
            strSQL = "Update DSThuaDaTach set DienTich = Dien_Tich ";
            processData.DoSQL(strSQL);
            // Removes rows whose area is 0, e.g. the remainder row of a parcel with DIEN_TICH 300,
            // DienTichTho 300 and DienTich2 0 (300 - 300 - 0 = 0). Rows with a null area do not
            // match = 0 and are handled below.
            strSQL = "Delete from DSThuaDaTach Where Dien_tich = 0 ";
            processData.DoSQL(strSQL);

            // Both methods write only into CHUSD (codeten9 and codeten99), not into the
            // DSThuaDaTach built above.
            CapNhapBangKeSoChungTu();
            CapNhatCodeTenSoGCN();

            strSQL = "Delete from DSThuaDaTach Where Ma_Thua = 0 ";
            processData.DoSQL(strSQL);
            // Null areas become 0, and then only split rows (TachThua = 1) with area 0 are
            // removed; a main row whose area was null stays, now holding 0.
            strSQL = "Update DSThuaDaTach Set Dien_Tich = 0 Where Dien_Tich is null ";
            processData.DoSQL(strSQL);
            strSQL = "Delete from DSThuaDaTach  Where Dien_Tich = 0 and TachThua = 1";
            processData.DoSQL(strSQL);
            // Split rows take SuDungChung as one character of the parcel's SuDungChung, which can
            // be null or empty; those become 0, the constant the main rows already carry.
            strSQL = "Update DSThuaDaTach Set SuDungChung = 0 Where SuDungChung is null  or SuDungChung='' ";
            processData.DoSQL(strSQL);
            prbar.Value = 0;
            processData.oConnect.Close();

            // A folder named after strMaXa is created under the application's startup folder when
            // it does not exist yet.
            string strFolderThongTin = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!IO.Directory.Exists(strFolderThongTin)) IO.Directory.CreateDirectory(strFolderThongTin);
            MessageBox.Show("Đã tạo thông tin chung cho sổ địa chính theo TT09!", GlobalDefining.messCaption);
            prbar.Visible = false;
        }
		
		/// <summary>
		/// Runs a shorter sequence built from the same steps: owner check, Ma_MDSD defaults and
		/// lookups, trimming and DienTichTho clearing, then the CreateNewTableX1Tr SELECT INTO
		/// followed by CapNhatMucDichSuDungGCN and a delete of zero-area rows, all on one opened
		/// connection.
		/// </summary>
		private void TaoHaiThongTinChungMucKeDiaChinh()
        {
            prbar.Visible = true;
            processData.OpenConnect();

            CapNhapMaCSD();
			CapNhatMaDoiTuongSuDungTheoLoaiDat();
			
            strSQL = "Update ThuaDat  set MA_MDSD = trim(MA_MDSD) ";
            processData.DoSQL(strSQL);
            strSQL = " Update CHUSD Set QuyenSoDiaChinh = null ";     bool blb = processData.DoSQL(strSQL);
            strSQL = "Update THUADAT Set DienTichTho = null  Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' "; bool ble = processData.DoSQL(strSQL);
            strSQL = "Update THUADAT Set DienTichTho = null  Where  len(Ma_MDSD) < 5  "; bool blf = processData.DoSQL(strSQL);
            strSQL = "Update THUADAT Set DienTich2 = 0  Where  DienTich2 is null "; bool blg = processData.DoSQL(strSQL);
	
            strSQL = "Drop table SoMucKe ";
            processData.DoSQL(strSQL);
            prbar.Value = 200;
            strSQL_a = CreateNewTableX1Tr();
            processData.DoSQL(strSQL_a);
			
			strSQL_a = "ALTER TABLE SoMucKe add  MSSoMucKe  AutoIncrement ";
            processData.DoSQL(strSQL_a);

            CapNhatMucDichSuDungGCN();
            prbar.Value = 0;

            strSQL = "Delete from SoMucKe Where Dien_tich = 0 ";
            processData.DoSQL(strSQL);
            
            processData.oConnect.Close();

            string strFolderThongTin = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!IO.Directory.Exists(strFolderThongTin)) IO.Directory.CreateDirectory(strFolderThongTin);
            MessageBox.Show("Đã tạo thông tin chung cho sổ mục kê và sổ địa chính!", GlobalDefining.messCaption);
			
            prbar.Visible = false;
        }
	

        /// <summary>
        /// Adds the '-1' owner row for strMaXa, then finds each parcel whose Ma_CSD matches no
        /// CHUSD row and repoints it to '-1' with one UPDATE keyed by SH_BD and Ma_Thua. Those two
        /// keys are placed in the SQL unquoted, so they are compared as numbers.
        /// </summary>
        private void CapNhapMaCSD() // Kiểm tra tat cả các thửa đều có mã chủ sử dụng 
        {
            string StrSql = "Insert into CHUSD(Ma_Xa,HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) " +   // chu su dung an danh
                            "Values ('" + GlobalDefining.strMaXa + "','..Thùng rác','..','-1','1') ";
            processData.DoSQL(StrSql);
            StrSql = "SELECT SH_BD , ma_Thua  from ThuaDat b where Ma_CSD not in (Select distinct Ma_CSD from ChuSD )";
            processData.ConnectDB(StrSql);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        StrSql = "Update ThuaDat set Ma_CSD = '-1' Where SH_BD = " + dr["SH_BD"].ToString();
                        StrSql += " and Ma_Thua = " + dr["Ma_Thua"].ToString();
                        bool bl = processData.DoSQL(StrSql);
                        if (prbar.Value < 100) { prbar.Value++; }
                        else { prbar.Value = 0; }
                    }
                }
            }
        }
        /// <summary>
        /// Returns a SELECT INTO for DSThuaDaTach that takes split purposes from a MucDichSuDung
        /// table instead of slicing Ma_MDSD. Its first SELECT gives parcels whose Ma_MDSD is longer
        /// than 3 characters one main row with TachThua 0 and blank purpose columns. The second
        /// gives one row per MucDichSuDung entry matched on MSXa, SoHieuToBanDo and SoThuTuThua and
        /// joined to LoaiDat on MDSuDung, with TachThua 1 only when Ma_MDSD is longer than 3. Both
        /// lists must stay aligned by position.
        /// </summary>
        private string CreateNewTableX1()
        {
            string StrSql = "Select *  into DSThuaDaTach  From (";
            StrSql += "  SELECT   b.Ma_Xa , a.Ma_CSD , HO_CSD, TEN_CSD, GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, DN,  ";
            StrSql += "  Dia_DanhO,DIA_CHI,a.HoTenVoChong,NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, ";
            // SoNha joins SoNha and Dia_danho with a space, falling back to Dia_danho alone when
            // SoNha is null or blank; sonha2 does the same with DIA_CHI and a comma.
            StrSql += "  IIF(trim(a.SoNha) = '' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha ,  ";
            StrSql += "  IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2, ";
            StrSql += "  VoChong, DongChuSuDung, GioiTinhDongSuDung, ";
            StrSql += "  d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO , LoaiDon,   ";
            StrSql += "  SH_BD, Ma_thua,ThuaSo,ToSo,  Dia_danh, '' as Ma_LD,  DIEN_TICH,  ";
            StrSql += "  DIEN_TICH as DienTich,  '' as MDSuDung, '' as MucDichSuDungGCN, '' as MucDichSuDungQuyHoach, '' as  MucDichSuDungChiTiet, True as MucDichChinh, '' as HanSuDung,''  AS ThoiHan, 0 as SuDungChung,  ";
            // val(SoGCN) reads the leading number of the text, so '12a' gives 12, while '0' and
            // text with no leading digits both give 0.
            StrSql += "  '' as NguonGoc,  b.NguonGoc as NguonGoc2,  DuDieuKienCapGiay,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  NoiCapGCN, TrangSoGCN,  ";
            StrSql += "  HanCheQSDD, HanCheQSDThuaLienKe, SoTrang,  QuyenSoDiaChinh,NgayVaoSoDiaChinh,    TrangMucKe, QuyenSoMucKe,  QuaTrinhThayDoi, b.GhiChu, LyDo , ";
            StrSql += "  ToCu, ThuaCu, DienTichCu, DienTichThoCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu,  MaVachCu, NgayCapCu,  ";
            StrSql += "  codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, codeten9,   0 As TachThua ";
            StrSql += "  From  CHUSD   a, THUADAT b,  DTSD d ";
            StrSql += "  Where  a.Ma_CSD = b.Ma_CSD  and  a.Ma_DTSD = d.Ma_DTSD and Len(Ma_MDSD) > 3  ";
            StrSql += "  Union";
            StrSql += "  ( SELECT  b.Ma_Xa  , a.Ma_CSD , HO_CSD, TEN_CSD, GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, DN,  ";
            StrSql += "  Dia_DanhO,DIA_CHI,a.HoTenVoChong,NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, ";
            StrSql += "  IIF(trim(a.SoNha) = '' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha ,  ";
            StrSql += "  IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2, ";
            StrSql += "  VoChong, DongChuSuDung, GioiTinhDongSuDung, ";
            StrSql += "  d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO , LoaiDon,   ";
            StrSql += "  SH_BD, Ma_thua,ThuaSo,ToSo,  Dia_danh, c.Ma_LD,  DIEN_TICH,  ";
            StrSql += "  DienTich,  m.MucDichSuDung as MDSuDung,  m.MucDichSuDungGCN, m.MucDichSuDungQuyHoach, m.MucDichSuDungChiTiet, MucDichChinh, m.HanSuDung,TH_han as ThoiHan,m.SuDungChung,  ";
            StrSql += "  m.NguonGoc,  b.NguonGoc as NguonGoc2,  DuDieuKienCapGiay,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  NoiCapGCN, TrangSoGCN,  ";
            StrSql += "  HanCheQSDD, HanCheQSDThuaLienKe, SoTrang,  QuyenSoDiaChinh,NgayVaoSoDiaChinh,    TrangMucKe, QuyenSoMucKe,  QuaTrinhThayDoi, b.GhiChu, LyDo , ";
            StrSql += "  ToCu, ThuaCu, DienTichCu, DienTichThoCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu,  MaVachCu, NgayCapCu,  ";
            StrSql += "  codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, codeten9,  IIF(Len(Ma_MDSD) > 3, 1, 0)  AS TachThua ";
            StrSql += "  From  CHUSD   a, THUADAT b, MucDichSuDung m, DTSD d, LoaiDat c ";
            StrSql += "  Where  a.Ma_CSD = b.Ma_CSD and m.MucDichSuDung =  c.MDSuDung ";
            StrSql += "  and b.Ma_Xa = m.MSXa  and b.SH_BD = m.SoHieuToBanDo and b.Ma_Thua = m.SoThuTuThua ";
            StrSql += "  and  a.Ma_DTSD = d.Ma_DTSD ) ";
            StrSql += "  order by SH_BD, Ma_Thua, MucDichChinh, DIEN_TICH DESC, Dia_Danh )";
            return StrSql;
        }

        /// <summary>
        /// Returns the SELECT INTO used by the main run. Four SELECTs over the same
        /// CHUSD–THUADAT–DTSD join, matched on Ma_CSD, Ma_Xa and Ma_DTSD, are combined with UNION,
        /// which also drops rows that are exact duplicates. The first gives every match a main row
        /// with TachThua 0 and the full DIEN_TICH; when DienTichTho &gt; 0 its purpose, term and
        /// origin columns are ' ', since split rows carry them. Column names come from the first
        /// SELECT and later SELECTs fill them by position, so a column added anywhere must be added
        /// at the same place in all four.
        /// </summary>
        private string CreateNewTableX1Tr()
        {
            string StrSql = "Select *  into DSThuaDaTach     From (";
            StrSql += "    SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK,";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)], HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua,ThuaSo,ToSo, a.Ma_Xa  , Dia_danh, b.Ma_LD, DIEN_TICH , ";
            StrSql += "    IIF(DienTichTho >0  ,' ',Ma_MDSD) AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
            StrSql += "    IIF(DienTichTho >0  ,' ',b.MDSDKiemKe) AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh, MDSDCu,";
            StrSql += "    IIF(DienTichTho >0 ,' ',b.HanSuDung ) AS HanSuDung,''  AS ThoiHan,";
            StrSql += "    IIF(DienTichTho >0 ,' ',NguonGocTat ) AS NguonGoc , NguonGoc As NguonGoc2,  HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, DienTichCu, SoVaoSoGCNCu, cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN, SoTrang,QuyenSoDiaChinh,NgayVaoSoDiaChinh,  DN , 0 As TachThua, LoaiGiayTo1 , LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha  ,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, GhiChu, LoaiGiayTo2 ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2,0 as CotGhiChuMucKe, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "    , 0 as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "     and  a.Ma_DTSD = d.Ma_DTSD";
            StrSql += "	 Union";
            // Second row, only when DienTichTho > 0: area DienTichTho, purpose codes from the
            // first 3 characters, MucDichChinh and SuDungChung from the first character, the
            // MDSDCu part before '+', and HanSuDungDatO or 'Lâu dài'. With Ma_MDSD 'AAA+BBB+CCC'
            // this row gets AAA.
            StrSql += "    ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua,ThuaSo, ToSo, a.Ma_Xa  , ' ', right(b.Ma_LD,2)AS Ma_LD, DienTichTho, ";
            StrSql += "    left(Ma_MDSD,3) AS MDSuDung,  left(MDSDQuyHoach,3) AS MucDichSuDungQuyHoach,  ";
            StrSql += "    left(MDSDKiemKe,3),  IIF(MDSDDatO is not null ,MDSDDatO ,' ') AS MDSDChiTiet, left(MucDichChinh,1) as MucDichChinh, IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu, Instr (MDSDCu, '+') - 1), MDSDCu) ,";
            StrSql += "    IIF(HanSuDungDatO is not null ,b.HanSuDungDatO, 'Lâu dài' ) AS HanSuDung,  'Lâu dài', NguonGocDatO AS NguonGoc, ' ', ' ', ";
            StrSql += "    ToCu, ThuaCu, DienTichThoCu, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh, NgayVaoSoDiaChinh, DN , 1 As TachThua, LoaiGiayTo1, LoaiDon, ";
            StrSql += "    TrangMucKe, QuyenSoMucKe  ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "    , left(SuDungChung,1) as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa  ";
            StrSql += "     and  a.Ma_DTSD = d.Ma_DTSD  and   DienTichTho >0  )";
            StrSql += "	 Union";
            // Third row, also only when DienTichTho > 0: the remainder DIEN_TICH - DienTichTho -
            // DienTich2, purpose codes from characters 5–7, MucDichChinh and SuDungChung from the
            // last character, the MDSDCu part after the first '+', and DienTichCu - DienTichThoCu.
            // For DIEN_TICH 500, DienTichTho 200, DienTich2 100 and 'AAA+BBB+CCC' it gets area 200
            // and BBB.
            StrSql += "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DIEN_TICH - DienTichTho - DienTich2 , ";
            StrSql += "    MID(Ma_MDSD,5,3),  MID(MDSDQuyHoach,5,3), ";
            StrSql += "    MID(MDSDKiemKe,5,3), b.MDSDChiTiet, ";
            StrSql += "    left(right(MucDichChinh,1),1) as MucDichChinh, IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, Len (MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu),";
            StrSql += "     HanSuDung, ''  AS ThoiHan , NguonGocTat AS NguonGoc, ' ', HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, DienTichCu - DienTichThoCu,' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN,val(SoGCN) as SoVaoSo, NoiCapGCN,  TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, DN , 1 As TachThua, LoaiGiayTo1, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "  , left(right(SuDungChung,1),1) ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "    and  a.Ma_DTSD = d.Ma_DTSD and   DienTichTho >0  )";
            StrSql += "  Union";
            // Fourth row, only when DienTich2 > 0: area DienTich2, purpose codes from the last 3
            // characters, MucDichChinh and SuDungChung from the third character, HanSuDung2
            // falling back to HanSuDung, NguonGocTat2, DN 0 and DienTichCu 0. The example above
            // gives area 100 and CCC; for a two-part 'AAA+BBB' the last three characters equal
            // characters 5–7, so the third and fourth rows both get BBB.
            StrSql += "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DienTich2, ";
            StrSql += "    left(right(Ma_MDSD,3),3),  left(right(MDSDQuyHoach,3),3), ";
            StrSql += "    left(right(MDSDKiemKe,3),3), b.MDSDChiTiet2, ";
            StrSql += "    MID(MucDichChinh,3,1) as MucDichChinh ,  MDSDCu,";
            StrSql += "     IIF(HanSuDung2 is not null ,b.HanSuDung2, b.HanSuDung ) AS HanSuDung, ''  AS ThoiHan, NguonGocTat2 AS NguonGoc, ' ', HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, 0, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, 0 , 1 As TachThua,LoaiGiayTo1, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89  ";
            StrSql += "  , MID(SuDungChung,3,1) as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "    and  a.Ma_DTSD = d.Ma_DTSD  and   DienTich2 > 0 )";
            StrSql += "  order by SH_BD, Ma_Thua, DIEN_TICH DESC,Dia_Danh )";
            return StrSql;
        }




        /// <summary>
        /// Same four-row split, slices and conditions as CreateNewTableX1Tr; in its column lists
        /// ChuyenNhuong takes the place of LoaiGiayTo1, and in the main row LyDo takes the place of
        /// LoaiGiayTo2.
        /// </summary>
        private string CreateNewTableX1Tr91()
        {
            string StrSql = "Select *  into DSThuaDaTach     From (";
            StrSql += "    SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK,";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)], HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua,ThuaSo,ToSo, a.Ma_Xa  , Dia_danh, b.Ma_LD, DIEN_TICH , ";
            StrSql += "    IIF(DienTichTho >0  ,' ',Ma_MDSD) AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
            StrSql += "    IIF(DienTichTho >0  ,' ',b.MDSDKiemKe) AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh, MDSDCu,";
            StrSql += "    IIF(DienTichTho >0 ,' ',b.HanSuDung ) AS HanSuDung,''  AS ThoiHan,";
            StrSql += "    IIF(DienTichTho >0 ,' ',NguonGocTat ) AS NguonGoc , NguonGoc As NguonGoc2,  HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, DienTichCu, SoVaoSoGCNCu, cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN, SoTrang,QuyenSoDiaChinh,NgayVaoSoDiaChinh,  DN , 0 As TachThua, ChuyenNhuong, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha  ,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, GhiChu, LyDo ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2,0 as CotGhiChuMucKe, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "    , 0 as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "     and  a.Ma_DTSD = d.Ma_DTSD";
            StrSql += "	 Union";
            StrSql += "    ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua,ThuaSo, ToSo, a.Ma_Xa  , ' ', right(b.Ma_LD,2)AS Ma_LD, DienTichTho, ";
            StrSql += "    left(Ma_MDSD,3) AS MDSuDung,  left(MDSDQuyHoach,3) AS MucDichSuDungQuyHoach,  ";
            StrSql += "    left(MDSDKiemKe,3),  IIF(MDSDDatO is not null ,MDSDDatO ,' ') AS MDSDChiTiet, left(MucDichChinh,1) as MucDichChinh, IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu, Instr (MDSDCu, '+') - 1), MDSDCu) ,";
            StrSql += "    IIF(HanSuDungDatO is not null ,b.HanSuDungDatO, 'Lâu dài' ) AS HanSuDung,  'Lâu dài', NguonGocDatO AS NguonGoc, ' ', ' ', ";
            StrSql += "    ToCu, ThuaCu, DienTichThoCu, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh, NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon, ";
            StrSql += "    TrangMucKe, QuyenSoMucKe  ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "    , left(SuDungChung,1) as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa  ";
            StrSql += "     and  a.Ma_DTSD = d.Ma_DTSD  and   DienTichTho >0  )";
            StrSql += "	 Union";
            StrSql += "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DIEN_TICH - DienTichTho - DienTich2 , ";
            StrSql += "    MID(Ma_MDSD,5,3),  MID(MDSDQuyHoach,5,3), ";
            StrSql += "    MID(MDSDKiemKe,5,3), b.MDSDChiTiet, ";
            StrSql += "    left(right(MucDichChinh,1),1) as MucDichChinh, IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, Len (MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu),";
            StrSql += "     HanSuDung, ''  AS ThoiHan , NguonGocTat AS NguonGoc, ' ', HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, DienTichCu - DienTichThoCu,' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN,val(SoGCN) as SoVaoSo, NoiCapGCN,  TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "  , left(right(SuDungChung,1),1) ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "    and  a.Ma_DTSD = d.Ma_DTSD and   DienTichTho >0  )";
            StrSql += "  Union";
            StrSql += "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DienTich2, ";
            StrSql += "    left(right(Ma_MDSD,3),3),  left(right(MDSDQuyHoach,3),3), ";
            StrSql += "    left(right(MDSDKiemKe,3),3), b.MDSDChiTiet2, ";
            StrSql += "    MID(MucDichChinh,3,1) as MucDichChinh ,  MDSDCu,";
            StrSql += "     IIF(HanSuDung2 is not null ,b.HanSuDung2, b.HanSuDung ) AS HanSuDung, ''  AS ThoiHan, NguonGocTat2 AS NguonGoc, ' ', HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, 0, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, 0 , 1 As TachThua,ChuyenNhuong, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89  ";
            StrSql += "  , MID(SuDungChung,3,1) as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "    and  a.Ma_DTSD = d.Ma_DTSD  and   DienTich2 > 0 )";
            StrSql += "  order by SH_BD, Ma_Thua, DIEN_TICH DESC,Dia_Danh )";
            return StrSql;
        }
        /// <summary>
        /// Same shape as CreateNewTableX1Tr91, including ChuyenNhuong and LyDo, but the third and
        /// fourth rows take the Ma_MDSD, MDSDQuyHoach and MDSDKiemKe slices the other way round:
        /// the remainder row takes the last 3 characters and the DienTich2 row takes characters
        /// 5–7. For 'AAA+BBB+CCC' the remainder row gets CCC and the DienTich2 row BBB, while
        /// MucDichChinh and SuDungChung still come from the last and the third character.
        /// </summary>
        private string CreateNewTableX1Tr93()
        {
            string StrSql = "Select *  into DSThuaDaTach     From (";
            StrSql += "    SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK,";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)], HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua,ThuaSo,ToSo, a.Ma_Xa  , Dia_danh, b.Ma_LD, DIEN_TICH , ";
            StrSql += "    IIF(DienTichTho >0  ,' ',Ma_MDSD) AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
            StrSql += "    IIF(DienTichTho >0  ,' ',b.MDSDKiemKe) AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh, MDSDCu,";
            StrSql += "    IIF(DienTichTho >0 ,' ',b.HanSuDung ) AS HanSuDung,''  AS ThoiHan,";
            StrSql += "    IIF(DienTichTho >0 ,' ',NguonGocTat ) AS NguonGoc , NguonGoc As NguonGoc2,  HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, DienTichCu, SoVaoSoGCNCu, cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN, SoTrang,QuyenSoDiaChinh,NgayVaoSoDiaChinh,  DN , 0 As TachThua, ChuyenNhuong, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha  ,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, GhiChu, LyDo ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2,0 as CotGhiChuMucKe, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "    , 0 as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "     and  a.Ma_DTSD = d.Ma_DTSD";
            StrSql += "	 Union";
            StrSql += "    ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua,ThuaSo, ToSo, a.Ma_Xa  , ' ', right(b.Ma_LD,2)AS Ma_LD, DienTichTho, ";
            StrSql += "    left(Ma_MDSD,3) AS MDSuDung,  left(MDSDQuyHoach,3) AS MucDichSuDungQuyHoach,  ";
            StrSql += "    left(MDSDKiemKe,3),  IIF(MDSDDatO is not null ,MDSDDatO ,' ') AS MDSDChiTiet, left(MucDichChinh,1) as MucDichChinh, IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu, Instr (MDSDCu, '+') - 1), MDSDCu) ,";
            StrSql += "    IIF(HanSuDungDatO is not null ,b.HanSuDungDatO, 'Lâu dài' ) AS HanSuDung,  'Lâu dài', NguonGocDatO AS NguonGoc, ' ', ' ', ";
            StrSql += "    ToCu, ThuaCu, DienTichThoCu, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh, NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon, ";
            StrSql += "    TrangMucKe, QuyenSoMucKe  ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "    , left(SuDungChung,1) as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa  ";
            StrSql += "     and  a.Ma_DTSD = d.Ma_DTSD  and   DienTichTho >0  )";
            StrSql += "	 Union";
            StrSql += "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DIEN_TICH - DienTichTho - DienTich2 , ";
            StrSql += "    left(right(Ma_MDSD,3),3),  left(right(MDSDQuyHoach,3),3), ";
            StrSql += "    left(right(MDSDKiemKe,3),3), b.MDSDChiTiet,  left(right(MucDichChinh,1),1) as MucDichChinh, IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, Len (MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu),";
            StrSql += "     HanSuDung, ''  AS ThoiHan , NguonGocTat AS NguonGoc, ' ', HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, DienTichCu - DienTichThoCu,' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN,val(SoGCN) as SoVaoSo, NoiCapGCN,  TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            StrSql += "  , left(right(SuDungChung,1),1) ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "    and  a.Ma_DTSD = d.Ma_DTSD and   DienTichTho >0  )";
            StrSql += "  Union";
            StrSql += "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            StrSql += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            StrSql += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DienTich2, ";
            StrSql += "    MID(Ma_MDSD,5,3),  MID(MDSDQuyHoach,5,3), ";
            StrSql += "    MID(MDSDKiemKe,5,3), b.MDSDChiTiet, MID(MucDichChinh,3,1) as MucDichChinh ,  MDSDCu,";
            StrSql += "     IIF(HanSuDung2 is not null ,b.HanSuDung2, b.HanSuDung ) AS HanSuDung, ''  AS ThoiHan, NguonGocTat2 AS NguonGoc, ' ', HanCheQSDD, ";
            StrSql += "    ToCu, ThuaCu, 0, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            StrSql += "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, 0 , 1 As TachThua,ChuyenNhuong, LoaiDon,  ";
            StrSql += "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            StrSql += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89  ";
            StrSql += "  , MID(SuDungChung,3,1) as SuDungChung ";
            StrSql += "    From  CHUSD   a, THUADAT b, DTSD d ";
            StrSql += "    Where  a.Ma_CSD = b.Ma_CSD";
            StrSql += "     and a.Ma_Xa = b.Ma_Xa ";
            StrSql += "    and  a.Ma_DTSD = d.Ma_DTSD  and   DienTich2 > 0 )";
            StrSql += "  order by SH_BD, Ma_Thua, DIEN_TICH DESC,Dia_Danh )";
            return StrSql;
        }
        /// <summary>
        /// Reports whether Convert.ToInt32 accepts the text: '12' and ' 12 ' pass, while '12.5', ''
        /// and values beyond the Int32 range fail, the last because the overflow exception is
        /// caught as well. A null string passes, since Convert.ToInt32 returns 0 for null.
        /// </summary>
        static public bool IsInteger(string theValue)
        {
            try
            {
                Convert.ToInt32(theValue);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Gives each owner's parcels a SoTrang value that starts at 1 and rises by one per 23
        /// units counted. It first sets SoTrang to 0 everywhere, then walks parcels with DN of 1 or
        /// -1 ordered by owner and parcel. An owner's first parcel gets 1 and resets the count;
        /// each later parcel adds 3 units if DienTichTho is a positive whole number, else 1, and
        /// gets count / 23 + 1. E.g. 22 later parcels of weight 1 reach 22 and stay on 1, the 23rd
        /// reaches 23 and gets 2, and 8 parcels of weight 3 reach 24 and get 2.
        /// </summary>
        private void CapNhapThongTinGiay()
        {
            int intPhatHanhGCn;
            int intCountMucKe = 0;
            strSQL = "Update THUADAT set sotrang = 0"; bool bu = processData.DoSQL(strSQL);
            strSQL_a = " SELECT a.Ma_CSD, SH_BD, Ma_thua,DienTichTho, DN ";
            strSQL_a += " FROM CHUSD a, THUADAT  b ";
            strSQL_a += " Where		a.Ma_CSD = b.Ma_CSD and  ABS(DN) = 1   ";
            strSQL_a += " ORDER BY a.Ma_CSD, SH_BD, Ma_thua ";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    string strCodeCSD = "";
                    foreach (DataRow dr in table.Rows)
                    {
                        if (dr["Ma_CSD"].ToString() == strCodeCSD)
                        {
                            // A DienTichTho such as '12.5' fails IsInteger and counts 1, like an
                            // empty one; a whole number of 0 or below also counts 1.
                            if (dr["DienTichTho"].ToString() != string.Empty)
                            {
                                if (dr["DienTichTho"].ToString() != "" && IsInteger(dr["DienTichTho"].ToString()))
                                {
                                    if (int.Parse(dr["DienTichTho"].ToString()) > 0)
                                    {
                                        intCountMucKe = intCountMucKe + 3;
                                    }
                                    else { intCountMucKe = intCountMucKe + 1; }
                                }
                                else { intCountMucKe = intCountMucKe + 1; }
                            }
                            else { intCountMucKe = intCountMucKe + 1; }
                            intPhatHanhGCn = (intCountMucKe / 23) + 1;
                        }
                        else
                        {
                            intPhatHanhGCn = 1; intCountMucKe = 0;
                        }
                        strCodeCSD = dr["Ma_CSD"].ToString();
                        // The UPDATE also requires Ma_Xa to equal strMaXa, so parcels under any
                        // other Ma_Xa keep the 0 written at the start.
                        strSQL_a = "Update THUADAT Set SoTrang = " + intPhatHanhGCn + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and Ma_Thua = " + dr["ma_Thua"].ToString() + " and SH_BD = " + dr["SH_BD"].ToString() + "";
                        bool blc = processData.DoSQL(strSQL_a);
                        if (prbar.Value < 100) { prbar.Value++; }
                        else { prbar.Value = 0; }
                    }
                }
            }
        }

        /// <summary>
        /// Sets codeten9 on owners with DN of 1 or -1 to 'ZZ999999', then, for owner–parcel pairs
        /// in strMaXa with a non-blank SoPhatHanhGCN, writes that value into the owner's codeten9.
        /// Rows come in descending SoPhatHanhGCN order and each write replaces the previous one, so
        /// an owner ends with its lowest value in that order: with 'AB2' and 'AB1' it keeps 'AB1'.
        /// Owners with DN ±1 and no such parcel keep 'ZZ999999'.
        /// </summary>
        private void CapNhapBangKeSoChungTu()
        {
            strSQL = "Update CHUSD set codeten9 = 'ZZ999999' where Ma_Xa = '" + GlobalDefining.strMaXa + "' and abs(DN) = 1";
            processData.DoSQL(strSQL);
            strSQL_a = "Select a.Ma_CSD, SoPhatHanhGCN, a.Ma_Xa From CHUSD a, Thuadat b ";
            strSQL_a += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            strSQL_a += " and SoPhatHanhGCN <> '' and SoPhatHanhGCN <> '0' and SoPhatHanhGCN is not null ";
            strSQL_a += " order by SoPhatHanhGCN Desc ";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                foreach (DataRow dr in table.Rows)
                {
                    strSQL_a = "Update CHUSD set codeten9 = '" + EscapeSql(dr["SoPhatHanhGCN"].ToString()) + "' Where Ma_CSD = '" + EscapeSql(dr["Ma_CSD"].ToString()) + "'";
                    strSQL_a += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                    processData.DoSQL(strSQL_a);
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                }
            }
        }

        /// <summary>
        /// Same pattern as CapNhapBangKeSoChungTu, writing codeten99 from SoGCN: owners with DN ±1
        /// start at '0', and rows come in descending Val(SoGCN) order, so the owner's smallest
        /// value remains; SoGCN '12' then '7' leaves '7'. long.TryParse leaves 0 for text it cannot
        /// read, so a SoGCN of '7a' writes '0' even though Val sorts it as 7.
        /// </summary>
        private void CapNhatCodeTenSoGCN()
        {
            strSQL = "Update CHUSD set codeten99 = '0' where Ma_Xa = '" + GlobalDefining.strMaXa + "' and abs(DN) = 1";
            processData.DoSQL(strSQL);
            strSQL_a = "Select a.Ma_CSD, SoGCN, a.Ma_Xa From CHUSD a, Thuadat b ";
            strSQL_a += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            strSQL_a += " and SoGCN <> '' and SoGCN <> '0' and SoGCN is not null ";
            strSQL_a += " order by Val(SoGCN) Desc ";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                foreach (DataRow dr in table.Rows)
                {
                    long lngSoGCN = 0;
                    long.TryParse(dr["SoGCN"].ToString(), out lngSoGCN);
                    strSQL_a = "Update CHUSD set codeten99 = '" + lngSoGCN + "' Where Ma_CSD = '" + EscapeSql(dr["Ma_CSD"].ToString()) + "'";
                    strSQL_a += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                    processData.DoSQL(strSQL_a);
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                }
            }
        }

        /// <summary>
        /// For owner–parcel rows in strMaXa with DN ±1 and TrungLap not 1, copies NoiCapGCN into
        /// the owner's SoGiayKhaiSinhVC, or 'CH' when NoiCapGCN is empty or null. The GROUP BY
        /// collapses rows agreeing on all listed columns; an owner's rows come in descending
        /// NoiCapGCN order and each write replaces the previous one, so the value from the owner's
        /// last row in that order remains.
        /// </summary>
        private void CapNhapThongTinGiay91()
        {
            strSQL_a = " SELECT  a.Ma_CSD, SoTrang, codetendc, NoiCapGCN  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and Abs(DN) = 1  and TrungLap <> 1 and a.ma_xa = '" + GlobalDefining.strMaXa + "' ";
            strSQL_a += " Group by  a.Ma_CSD, SoTrang, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, codeten9, codeten99, NoiCapGCN  ";
            strSQL_a += "     ORDER BY    a.Ma_CSD,  NoiCapGCN desc, codeten99, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD, codeten9 ";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                foreach (DataRow dr in table.Rows)
                {
                    if (dr["NoiCapGCN"].ToString() != "")
                    {
                        strSQL_a = "Update CHUSD set SoGiayKhaiSinhVC = '" + EscapeSql(dr["NoiCapGCN"].ToString()) + "' ";
                    }
                    else
                    {
                        strSQL_a = "Update CHUSD set SoGiayKhaiSinhVC = 'CH' ";
                    }
                    strSQL_a += "  Where Ma_CSD = '" + EscapeSql(dr["Ma_CSD"].ToString()) + "'";
                    strSQL_a += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                    processData.DoSQL(strSQL_a);
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                }
            }
        }

        /// <summary>
        /// For every ThuaDat row, asks cProcStrings.GetNgayCapGiay for a date string from the
        /// trimmed NgayCapGCN and MaVach. A non-empty result replaces ThoiDiemHinhThanhTaiSan for
        /// that parcel; an empty one leaves the date stamped at the start of the run. The SELECT
        /// reads rows of every Ma_Xa, while the UPDATE only reaches rows in strMaXa.
        /// </summary>
        private void CapNhatThoiDiemHinhThanhTaiSan()
        {
            strSQL_a = "Select SH_BD, Ma_Thua, NgayCapGCN, MaVach ";
            strSQL_a += " From ThuaDat ";
            strSQL_a += " order by SH_BD, Ma_Thua";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                foreach (DataRow dr in table.Rows)
                {
                    string strNgayCap = cProcStrings.GetNgayCapGiay(dr["NgayCapGCN"].ToString().Trim(), dr["MaVach"].ToString().Trim());
                    if (strNgayCap != "")
                    {
                        strSQL_a = "Update ThuaDat set ThoiDiemHinhThanhTaiSan = '" + EscapeSql(strNgayCap) + "'";
                        strSQL_a += " Where SH_BD = " + dr["SH_BD"].ToString() + " and Ma_Thua = " + dr["Ma_Thua"].ToString();
                        strSQL_a += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        processData.DoSQL(strSQL_a);
                    }
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                }
            }
        }

        /// <summary>
        /// Rewrites SoGCN in strMaXa as a plain integer after removing one known prefix: 'T' or 'H'
        /// when the value is longer than 1 character, otherwise 'CH' when it is longer than 2. The
        /// row is updated only when parsing succeeds and the number's text differs from the trimmed
        /// original: 'T00123' becomes '123', 'CH5' becomes '5' and '0123' becomes '123', while
        /// '123' is left alone and a bare 'CH' fails to parse and stays.
        /// </summary>
        private void ChuanHoaSoGCN()
        {
            string strSoGCN = "";
            string strSoGCNCu = "";
            long lngSoGCN = 0;
            string strTienTo = "";
            strSQL_a = "Select SoGCN, SH_BD, Ma_Thua from ThuaDat  Where Ma_Xa = '" + GlobalDefining.strMaXa + "'  and SoGCN is not null and SoGCN <> '0' Order by SH_BD, Ma_Thua ";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                foreach (DataRow dr in table.Rows)
                {
                    // The comparison below uses this trimmed text, so a stored ' 123' equals '123'
                    // and is not rewritten.
                    strSoGCN = dr["SoGCN"].ToString().Trim();
                    strSoGCNCu = strSoGCN;
                    // A single character is never treated as a prefix. A lone "T" fails to parse
                    // and is left as it is.
                    if (strSoGCN.Length > 1)
                    {
                        strTienTo = strSoGCN.Substring(0, 1);
                        if (strTienTo == "T" || strTienTo == "H")
                        {
                            strSoGCN = strSoGCN.Substring(1);
                        }
                        else if (strSoGCN.Length > 2)
                        {
                            strTienTo = strSoGCN.Substring(0, 2);
                            if (strTienTo == "CH")
                            {
                                strSoGCN = strSoGCN.Substring(2);
                            }
                        }
                    }
                    // A number that does not parse is left as it is.
                    bool blParsed = long.TryParse(strSoGCN, out lngSoGCN);
                    // Comparing against the original rather than the stripped text means a value
                    // that only lost its prefix, such as 'T5' becoming '5', is still written back.
                    if (blParsed && lngSoGCN.ToString() != strSoGCNCu)
                    {
                        strSQL_a = "Update ThuaDat set SoGCN = '" + lngSoGCN + "' Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        strSQL_a += " and SH_BD = " + dr["SH_BD"].ToString() + " and Ma_Thua = " + dr["Ma_Thua"].ToString();
                        bool bl = processData.DoSQL(strSQL_a);
                    }
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                }
            }
            processData.CloseDB();
        }
       
        /// <summary>
        /// Fills the name sort columns for every owner in strMaXa. Null TEN_CSD and HO_CSD first
        /// become '..', then a data reader walks owners ordered by TEN_CSD and HO_CSD, splits
        /// HO_CSD into strHo, strDem and strTen, and writes the codes from clsConvert.sortCHUSD
        /// with one UPDATE per owner. Any exception ends the walk without a message, leaving the
        /// remaining owners as they were.
        /// </summary>
        private void CapNhatCodeTen()
        {
            OleDbCommand myCommand = new OleDbCommand();
            string strHo = string.Empty;
            string strDem = string.Empty;
            string strTen = string.Empty;
            string strHoTen;
            try
            {
                // Null names become '..', so the reader below gets text in both name columns;
                // empty strings stay empty.
                strSQL = "Update CHUSD Set TEN_CSD = '..'  Where TEN_CSD is null ";
                bool bllk = processData.DoSQL(strSQL);
                strSQL = "Update CHUSD Set HO_CSD = '..'  Where HO_CSD is null ";
                bool bllj = processData.DoSQL(strSQL);
                // ONT and ODT parcels get HanSuDung 'Lâu dài' here; their DienTichTho is nulled
                // later in the main run, so CreateNewTableX1Tr copies this HanSuDung into their
                // main row.
                strSQL = "Update ThuaDat set HanSuDung = 'Lâu dài'   Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT'";
                bool bo = processData.DoSQL(strSQL);
                strSQL = "Select Ma_CSD, HO_CSD, TEN_CSD from CHUSD  Where Ma_Xa = '" + GlobalDefining.strMaXa + "'  Order by TEN_CSD,HO_CSD ";
                processData.OpenConnect();
                myCommand.CommandText = strSQL;
                myCommand.Connection = processData.oConnect;
                OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    strHo = myReader["HO_CSD"].ToString().Trim();
                    strDem = string.Empty;
                    strTen = string.Empty;
                    //Phần cắt Họ đệm và TÊN
                    if (strHo != string.Empty)
                    {
                        if (strHo.IndexOf(' ') != -1)
                        {
                            string[] strArrayHoTen = strHo.Split(' ');
                            strHo = strArrayHoTen[0];
                            strDem = strArrayHoTen[1];
                            if (strArrayHoTen.Length > 2)
                            {
                                strTen = strArrayHoTen[2];
                            }
                            else { strTen = string.Empty; }
                        }
                        else { strDem = ""; strTen = string.Empty; }
                    }
                    // Owners whose Ten_CSD is empty after trimming get 0 in the code columns
                    // instead of sortCHUSD results.
                    strHoTen = myReader["Ten_CSD"].ToString().Trim();
                    if (strHoTen != string.Empty)
                    {
                        strSQL = "Update CHUSD set ";
                        // sortCHUSD's result is placed in the SQL without quotes, so it has
                        // to be a numeric or already-quoted literal.
                        strSQL += " codetendc = " + clsConvert.sortCHUSD(strHoTen);
                        strSQL += ", codeten = " + clsConvert.sortCHUSD(strHoTen, 0);
                        strSQL += ", codeten2 = " + clsConvert.sortCHUSD(strHoTen, 1);
                        strSQL += ", codeten3 = " + clsConvert.sortCHUSD(strHoTen, 2);
                        strSQL += ", codeten4 = " + clsConvert.sortCHUSD(strHoTen, 3);
                        strSQL += ", codeten5 = " + clsConvert.sortCHUSD(strHoTen, 4);
                        strSQL += ", codeten6 = " + clsConvert.sortCHUSD(strHoTen, 5);
                        // codeten7, codeten8 and codeten89 come from the three pieces of HO_CSD;
                        // the columns above come from Ten_CSD with different second arguments.
                        strSQL += ", codeten7 = " + clsConvert.sortCHUSD(strHo, 0);
                        strSQL += ", codeten8 = " + clsConvert.sortCHUSD(strDem, 0);
                        strSQL += ", codeten89 = " + clsConvert.sortCHUSD(strTen, 0);
                        strSQL += "  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and Ma_CSD = '" + EscapeSql(myReader["Ma_CSD"].ToString()) + "'";
                    }
                    else
                    {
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
                        strSQL += "  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and Ma_CSD = '" + EscapeSql(myReader["Ma_CSD"].ToString()) + "'";
                    }
                    processData.DoSQL(strSQL);
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                }
            }
            catch { }
        }

        #region Thực hiện cập nhật Sổ địa chính
        /// <summary>
        /// Fills blanks with defaults (Ma_MDSD 'BCS', Ma_LD '55', Ma_DTSD '1'), clears HanSuDung on
        /// 'BCS' parcels and MDSDKiemKe on all parcels, then makes three passes over LoaiDat: fill
        /// a null Ma_MDSD from the first LoaiDat row with the parcel's Ma_LD; set MDSDKiemKe and
        /// Ma_LD for each distinct Ma_MDSD; and insert into LoaiDat each Ma_MDSD of an owned parcel
        /// that LoaiDat lacks. A code missing from LoaiDat gets Ma_LD '55' from ReturnLoaiDat in
        /// the second pass, and that '55' is what the third pass inserts.
        /// </summary>
        private void CapNhatMaDoiTuongSuDungTheoLoaiDat()
        {
            string strSQL1;
            strSQL1 = "update Thuadat set Ma_MDSD = 'BCS' Where Ma_MDSD is null or Ma_MDSD = '' or Ma_MDSD = ' '";
            processData.DoSQL(strSQL1);
            strSQL1 = "update Thuadat set Ma_LD = '55' Where Ma_LD is null or Ma_LD = ''";
            processData.DoSQL(strSQL1);
            strSQL1 = "update CHUSD set Ma_DTSD = '1' Where Ma_DTSD is null or Ma_DTSD = '' or Ma_DTSD = ' '";
            processData.DoSQL(strSQL1);
            strSQL1 = "update Thuadat set HanSuDung = null Where Ma_MDSD = 'BCS' ";
            processData.DoSQL(strSQL1);
            strSQL1 = "update Thuadat set MDSDKiemKe = null ";
            processData.DoSQL(strSQL1);
            strSQL1 = "select Distinct Ma_LD from ThuaDat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'  and  MA_MDSD is null ";
            processData.ConnectDB(strSQL1);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        strSQL1 = "update Thuadat set MA_MDSD = '" + EscapeSql(GetMDSD_LK_LD(dr["Ma_LD"].ToString())) + "' Where Ma_LD = '" + EscapeSql(dr["Ma_LD"].ToString()) + "' and  MA_MDSD is null ";
                        bool bl = processData.DoSQL(strSQL1);
                        if (prbar.Value < 100) { prbar.Value++; }
                        else { prbar.Value = 0; }
                    }
                }
            }
            strSQL1 = "select Distinct MA_MDSD from ThuaDat ";
            processData.ConnectDB(strSQL1);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        // Every parcel with this Ma_MDSD gets MDSDKiemKe, or '' when LoaiDat has
                        // no row, and Ma_LD, or '55' when LoaiDat has no row.
                        strSQL1 = "update Thuadat set MDSDKiemKe = '" + EscapeSql(ReturnMucDichSuDung(dr["MA_MDSD"].ToString())) + "'";
                        strSQL1 = strSQL1 + ", Ma_LD = '" + EscapeSql(ReturnLoaiDat(dr["MA_MDSD"].ToString())) + "'";
                        strSQL1 = strSQL1 + " Where MA_MDSD = '" + EscapeSql(dr["MA_MDSD"].ToString()) + "'";
                        bool bl = processData.DoSQL(strSQL1);
                        if (prbar.Value < 100) { prbar.Value++; }
                        else { prbar.Value = 0; }
                    }
                }
            }
            strSQL1 = "SELECT   Ma_MDSD, Ma_LD  From  CHUSD   a, THUADAT b ";
            strSQL1 += " Where  a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = b.Ma_Xa  ";
            strSQL1 += " and Ma_MDSD not in (Select Distinct MDSuDung from LoaiDat) ";
            processData.ConnectDB(strSQL1);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        strSQL1 = "Insert into LoaiDat(MDSuDung,Ma_LD) Values('" + EscapeSql(dr["MA_MDSD"].ToString()) + "'";
                        strSQL1 = strSQL1 + ", '" + EscapeSql(dr["Ma_LD"].ToString()) + "')";
                        bool bl = processData.DoSQL(strSQL1);
                        if (prbar.Value < 100) { prbar.Value++; }
                        else { prbar.Value = 0; }

                    }
                }
            }
        }
        #endregion

        #region Tạo một bảng khác 

        /// <summary>
        /// For each distinct MDSuDung in DSThuaDaTach, sets MucDichSuDungGCN on the rows holding
        /// that value to LoaiDat.MDSuDungGCN, or '' when LoaiDat has no row. Rows whose MDSuDung is
        /// null turn into the text '' here, fail the equality in the WHERE, and keep what the
        /// SELECT INTO gave them.
        /// </summary>
        private void CapNhatMucDichSuDungGCN()
        {
            string strCommandSQL = "select Distinct MDSuDung from DSThuaDaTach ";
            processData.ConnectDB(strCommandSQL);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        strCommandSQL = "update DSThuaDaTach set MucDichSuDungGCN = '" + EscapeSql(ReturnMucDichSuDung(dr["MDSuDung"].ToString())) + "'";
                        strCommandSQL = strCommandSQL + " Where MDSuDung  = '" + EscapeSql(dr["MDSuDung"].ToString()) + "'";
                        bool bl = processData.DoSQL(strCommandSQL);
                        if (prbar.Value < 100) { prbar.Value++; }
                        else { prbar.Value = 0; }
                    }
                }
            }
        }

        /// <summary>
        /// For split rows whose MDSDCu still holds a '+', keeps one side and its old area: ONT and
        /// ODT rows take the part before the first '+' with DienTichThoCu, other rows the second
        /// part with DienTichCu - DienTichThoCu. E.g. 'ONT+AAA' with 300 and 200 gives the ONT row
        /// 'ONT' and 200 and the other row 'AAA' and 100. Unreadable areas count as 0. Finally,
        /// rows with null or empty MDSuDung lose MDSDCu and DienTichCu.
        /// </summary>
        private void CapNhatMDSDCu()
        {
            string strCommandSQL;
            strCommandSQL = "select Ma_Xa, SH_BD, Ma_Thua,  MDSuDung, MDSDCu, Dien_Tich, DienTichCu, DienTichThoCu from DSThuaDaTach Where TachThua = 1 ";
            strCommandSQL += " order by SH_BD, Ma_Thua,  MucDichChinh, MDSuDung desc, Dien_Tich Desc ";
            processData.ConnectDB(strCommandSQL);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        double dbDienTichCu = 0;
                        double dbDienTichThoCu = 0;
                        double dbDienTich = 0;
                        double.TryParse(dr["DienTichCu"].ToString(), out dbDienTichCu);
                        double.TryParse(dr["DienTichThoCu"].ToString(), out dbDienTichThoCu);
                        string strMDSDCu = dr["MDSDCu"].ToString();
                        string[] strArrayMDSDCu = strMDSDCu.Split('+');
                        if (strArrayMDSDCu.Length > 1)
                        {
                            if (dr["MDSuDung"].ToString() == "ONT" || dr["MDSuDung"].ToString() == "ODT")
                            {
                                strMDSDCu = strArrayMDSDCu[0];
                                dbDienTich = dbDienTichThoCu;
                            }
                            else
                            {
                                strMDSDCu = strArrayMDSDCu[1];
                                dbDienTich = dbDienTichCu - dbDienTichThoCu;
                            }
                            strCommandSQL = "update DSThuaDaTach set MDSDCu = '" + EscapeSql(strMDSDCu) + "'";
                            strCommandSQL += " , DienTichCu = " + dbDienTich;
                            strCommandSQL += " Where MDSuDung  = '" + EscapeSql(dr["MDSuDung"].ToString()) + "'";
                            strCommandSQL += " and SH_BD = " + dr["SH_BD"].ToString();
                            strCommandSQL += " and Ma_Thua = " + dr["Ma_Thua"].ToString();
                            processData.DoSQL(strCommandSQL);
                            if (prbar.Value < 100) { prbar.Value++; }
                            else { prbar.Value = 0; }
                        }
                    }
                }
            }
            strCommandSQL = "update DSThuaDaTach set MDSDCu = null ";
            strCommandSQL += " , DienTichCu =  null ";
            strCommandSQL += " Where ( MDSuDung is null  or MDSuDung  = '') ";
            processData.DoSQL(strCommandSQL);
        }
       
        #endregion

        /// <summary>
        /// Returns MDSuDung of the first LoaiDat row with this Ma_LD, or '' when there is none; it
        /// replaces the command held in strSQL_a.
        /// </summary>
        private string GetMDSD_LK_LD(string strMaLD)
        {
            string strMDSD = "";
            strSQL_a = "Select MDSuDung   From LoaiDat  Where  Ma_LD = '" + EscapeSql(strMaLD) + "'";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    DataRow dr = table.Rows[0];
                    strMDSD = dr["MDSuDung"].ToString();
                }
            }
            return strMDSD;
        }

        /// <summary>
        /// Returns MDSuDungGCN of the first LoaiDat row whose MDSuDung equals the code, or '' when
        /// there is none; it replaces the command held in strSQL_a.
        /// </summary>
        private string ReturnMucDichSuDung(string strMDSD)
        {
            string strMDSDGCN = "";
            strSQL_a = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + EscapeSql(strMDSD) + "'";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    DataRow dr = table.Rows[0];
                    strMDSDGCN = dr["MDSuDungGCN"].ToString();
                }
            }
            return strMDSDGCN;
        }

        /// <summary>
        /// The default '55' matches the value CapNhatMaDoiTuongSuDungTheoLoaiDat gives a blank
        /// Ma_LD, so an unknown code ends with the same Ma_LD as a missing one.
        /// </summary>
        private string ReturnLoaiDat(string strMDSD)
        {
            string strMaLD = "55";
            strSQL_a = "Select Ma_LD   From LoaiDat  Where  MDSuDung = '" + EscapeSql(strMDSD) + "'";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    DataRow dr = table.Rows[0];
                    strMaLD = dr["Ma_LD"].ToString();
                }
            }
            return strMaLD;
        }

        /// <summary>
        /// Returns the trimmed VietTat of the first DTSD row for the trimmed code, or '' when there
        /// is none; a null argument throws at Trim.
        /// </summary>
        private string ReturnLoaiDoiTuong(string strMaDTSD)
        {
            string strVietTat = "";
            string strCommandSQL = "Select * From DTSD Where Ma_DTSD = '" + EscapeSql(strMaDTSD.Trim()) + "'";
            processData.ConnectDB(strCommandSQL);
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable table = processData.oDataSet.Tables[0];
                int introwscount = table.Rows.Count;
                if (introwscount > 0)
                {
                    DataRow dr = table.Rows[0];
                    strVietTat = dr["VietTat"].ToString().Trim();
                }
            }
            return strVietTat;
        }

        /// <summary>
        /// Each click opens a new non-modal window through Show; open windows are not tracked.
        /// </summary>
        private void btnSaiMuDSD_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmSaiMucDichSuDung frmSaiSD = new frmSaiMucDichSuDung();
            frmSaiSD.Show();
        }

        /// <summary>
        /// Like the link above, each click opens another non-modal window.
        /// </summary>
        private void btnSaiMuDSD_2_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmSaiDienTichHoacMucDich frmSai = new frmSaiDienTichHoacMucDich();
            frmSai.Show();
        }

        /// <summary>
        /// Folds owners inside DSThuaDaTach, so it needs the table built by an earlier
        /// TaoThongTinChungMucKeDiaChinh run and the current strMaXa. The button stays visible only
        /// when strMaTinh was "70" at load.
        /// </summary>
        private void btnRepair_Click(object sender, EventArgs e)
        {
            prbar.Visible = true;
            CapNhapCSDTrungHoKhau();
            MessageBox.Show("Đã cập nhật gộp những chủ sử dụng cùng hộ khẩu cho sổ mục kê, địa chính!", GlobalDefining.messCaption);
            prbar.Value = 0;
            prbar.Visible = false;
        }
        /// <summary>
        /// Folds matching owners of main rows (TachThua 0, DN ±1, LoaiDoiTuong 'GDC') in
        /// DSThuaDaTach into one. It first copies each candidate row's identity and spouse fields
        /// into parallel arrays, then walks them; for each owner not yet folded it queries other
        /// owners' rows that match, rewrites them with this owner's code, names and spouse fields,
        /// and flags both owners in CHUSD. An owner with several parcels appears once per parcel,
        /// and rows already rewritten carry its Ma_CSD, so the Ma_CSD &lt;&gt; filter excludes them
        /// on later visits.
        /// </summary>
        private void CapNhapCSDTrungHoKhau()
        {
            int intTotalCSD, intIndex;
            int intRow = 0;
            strSQL_a = " SELECT MA_CSD,SO_CMND, SO_HOKHAU, Ho_CSD, Ten_CSD, Gioi_Tinh,Dia_danho, So_CMND, NGAY_CAP, CAP_TAI,NAM_SINH ";
            strSQL_a += " , [HO_TEN(V/C)], NamSinhVC, CMNDVC, NgayCapVC, CapTaiVC ";
            strSQL_a += " From DSThuaDaTach  Where ABS(DN) = 1  and tachthua = 0 ";
            strSQL_a += " and LoaiDoiTuong ='GDC' ";
            // The order decides which owner is kept: an owner earlier in this order absorbs the
            // matches found for it, and absorbed owners are skipped when the loop reaches them.
            strSQL_a += " ORDER BY  Gioi_Tinh  DESC , Nam_Sinh DESC, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ;";
            processData.ConnectDB(strSQL_a);
            if (processData.oDataSet.Tables.Count > 0)
            {
                string[] arrMaCSD, arrSoCMND, arrSoHoKhau, arrTen, arrHo, arrGioiTinh, arrNgayCap, arrCapTai, arrNamSinh, arrDiaDanh, arrHoTenVC, arrNamSinhVC, arrCMNDVC, arrNgayCapVC, arrCapTaiVC;
                DataTable table = processData.oDataSet.Tables[0];
                intTotalCSD = table.Rows.Count;
                arrMaCSD = new string[intTotalCSD];
                arrHo = new string[intTotalCSD];
                arrTen = new string[intTotalCSD];
                arrGioiTinh = new string[intTotalCSD];
                arrNgayCap = new string[intTotalCSD];
                arrCapTai = new string[intTotalCSD];
                arrNamSinh = new string[intTotalCSD];
                arrSoCMND = new string[intTotalCSD];
                arrSoHoKhau = new string[intTotalCSD];
                arrDiaDanh = new string[intTotalCSD];
                arrHoTenVC = new string[intTotalCSD];
                arrNamSinhVC = new string[intTotalCSD];
                arrCMNDVC = new string[intTotalCSD];
                arrNgayCapVC = new string[intTotalCSD];
                arrCapTaiVC = new string[intTotalCSD];
                System.Collections.Generic.HashSet<string> daGop = new System.Collections.Generic.HashSet<string>();
                intIndex = 0;
                foreach (DataRow dr in table.Rows)
                {
                    arrMaCSD[intIndex] = dr["MA_CSD"].ToString().Trim();
                    arrHo[intIndex] = dr["Ho_CSD"].ToString().Trim();
                    arrTen[intIndex] = dr["Ten_CSD"].ToString().Trim();
                    arrGioiTinh[intIndex] = dr["Gioi_Tinh"].ToString().Trim();
                    // "0" stands for an unknown value in every array, so a stored value of "0"
                    // cannot be told apart from a blank one.
                    if (dr["NAM_SINH"].ToString().Trim() != "") { arrNamSinh[intIndex] = dr["NAM_SINH"].ToString().Trim(); }
                    else { arrNamSinh[intIndex] = "0"; }
                    if (dr["NGAY_CAP"].ToString().Trim() != "") { arrNgayCap[intIndex] = dr["NGAY_CAP"].ToString().Trim(); }
                    else { arrNgayCap[intIndex] = "0"; }
                    if (dr["CAP_TAI"].ToString().Trim() != "") { arrCapTai[intIndex] = dr["CAP_TAI"].ToString().Trim(); }
                    else { arrCapTai[intIndex] = "0"; }
                    if (dr["SO_CMND"].ToString().Trim() != "") { arrSoCMND[intIndex] = dr["SO_CMND"].ToString().Trim(); }
                    else { arrSoCMND[intIndex] = "0"; }
                    if (dr["SO_HOKHAU"].ToString().Trim() != "") { arrSoHoKhau[intIndex] = dr["SO_HOKHAU"].ToString().Trim(); }
                    else { arrSoHoKhau[intIndex] = "0"; }
                    if (dr["HO_TEN(V/C)"].ToString().Trim() != "") { arrHoTenVC[intIndex] = dr["HO_TEN(V/C)"].ToString().Trim(); }
                    else { arrHoTenVC[intIndex] = "0"; }
                    if (dr["NamSinhVC"].ToString().Trim() != "") { arrNamSinhVC[intIndex] = dr["NamSinhVC"].ToString().Trim(); }
                    else { arrNamSinhVC[intIndex] = "0"; }
                    if (dr["CMNDVC"].ToString().Trim() != "") { arrCMNDVC[intIndex] = dr["CMNDVC"].ToString().Trim(); }
                    else { arrCMNDVC[intIndex] = "0"; }
                    if (dr["NgayCapVC"].ToString().Trim() != "") { arrNgayCapVC[intIndex] = dr["NgayCapVC"].ToString().Trim(); }
                    else { arrNgayCapVC[intIndex] = "0"; }
                    if (dr["CapTaiVC"].ToString().Trim() != "") { arrCapTaiVC[intIndex] = dr["CapTaiVC"].ToString().Trim(); }
                    else { arrCapTaiVC[intIndex] = "0"; }
                    if (dr["Dia_danho"].ToString().Trim() != "") { arrDiaDanh[intIndex] = dr["Dia_danho"].ToString().Trim(); }
                    else { arrDiaDanh[intIndex] = "0"; }
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                    intIndex++;
                }
                // The table is disposed once its values are in the arrays; the variable is reused
                // for each match query below.
                table.Dispose();
                for (intIndex = 0; intIndex < intTotalCSD; intIndex++)
                {
                    // An owner already merged into an earlier one is not visited: it would take the merged rows back.
                    if (daGop.Contains(arrMaCSD[intIndex])) continue;
                    // Candidates must lie in strMaXa and carry a different Ma_CSD; the collecting
                    // query above did not filter on Ma_Xa.
                    strSQL_a = "SELECT MA_CSD, Ho_CSD, Ten_CSD, Gioi_Tinh,So_CMND, NGAY_CAP, CAP_TAI,NAM_SINH, NamSinhVC From DSThuaDaTach ";
                    strSQL_a += " Where  tachthua = 0 and LoaiDoiTuong = 'GDC'  ";
                    strSQL_a += " and ABS(DN) = 1   and Ma_Xa = '" + GlobalDefining.strMaXa + "'   ";
                    strSQL_a += " and Ma_CSD <> '" + EscapeSql(arrMaCSD[intIndex]) + "'  ";
                    // Each filter is added only for a known value: the same Dia_danho, then either
                    // the same SO_HOKHAU or the spouse match below.
                    if (arrDiaDanh[intIndex] != "0")
                    {
                        strSQL_a += " and Dia_danho = '" + EscapeSql(arrDiaDanh[intIndex]) + "'";
                    }
                    if (arrSoHoKhau[intIndex] != "0")
                    {
                        strSQL_a += " and SO_HOKHAU = '" + EscapeSql(arrSoHoKhau[intIndex]) + "'";
                    }
                    else
                    {
                        // Without a book number, the match goes by spouse fields. The other
                        // owner's spouse ID must equal this owner's ID, and the spouse birth year
                        // must equal this owner's birth year, where these are known. An owner knowing
                        // neither would match every owner without a book number, so it merges none.
                        if (arrSoCMND[intIndex] == "0" && arrNamSinh[intIndex] == "0") continue;
                        if (arrSoCMND[intIndex] != "0")
                        {
                            strSQL_a += " and CMNDVC = '" + EscapeSql(arrSoCMND[intIndex]) + "'";
                        }
                        if (arrNamSinh[intIndex] != "0")
                        {
                            strSQL_a += " and NamSinhVC = '" + EscapeSql(arrNamSinh[intIndex]) + "'";
                        }
                        // The other owner must also have no SO_HOKHAU, meaning null or a single
                        // space.
                        strSQL_a += " and  (So_HoKhau is null or So_HoKhau =' ') ";
                    }
                    strSQL_a += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ";
                    if (prbar.Value < 100) { prbar.Value++; }
                    else { prbar.Value = 0; }
                    processData.ConnectDB(strSQL_a);
                    if (processData.oDataSet.Tables.Count > 0)
                    {
                        table = processData.oDataSet.Tables[0];
                        intRow = 0;
                        if (table.Rows.Count > 0)
                        {
                            while (intRow < table.Rows.Count)
                            {
                                DataRow drTrung = table.Rows[intRow];
                                // The matched owner's rows take this owner's Ma_CSD, names,
                                // Nam_Sinh, Gioi_Tinh, So_CMND and Ngay_Cap as held in the arrays,
                                // so an unknown value among these is written as '0'; an unknown
                                // spouse field is written as null instead.
                                strSQL_a = " Update DSThuaDaTach Set ";
                                strSQL_a += "  MA_CSD = '" + EscapeSql(arrMaCSD[intIndex]) + "'";
                                strSQL_a += ", Ho_CSD = '" + EscapeSql(arrHo[intIndex]) + "'";
                                strSQL_a += ", Ten_CSD = '" + EscapeSql(arrTen[intIndex]) + "'";
                                strSQL_a += ", Nam_Sinh = '" + EscapeSql(arrNamSinh[intIndex]) + "'";
                                strSQL_a += ", Gioi_Tinh = '" + EscapeSql(arrGioiTinh[intIndex]) + "'";
                                strSQL_a += ", So_CMND = '" + EscapeSql(arrSoCMND[intIndex]) + "'";
                                strSQL_a += ", Ngay_Cap = '" + EscapeSql(arrNgayCap[intIndex]) + "'";
                                if (arrHoTenVC[intIndex] != "0") { strSQL_a += ", [HO_TEN(V/C)] = '" + EscapeSql(arrHoTenVC[intIndex]) + "'"; }
                                else { strSQL_a += ", [HO_TEN(V/C)] = null "; }
                                if (arrNamSinhVC[intIndex] != "0") { strSQL_a += ", NamSinhVC = '" + EscapeSql(arrNamSinhVC[intIndex]) + "'"; }
                                else { strSQL_a += ", NamSinhVC = null "; }
                                if (arrCMNDVC[intIndex] != "0") { strSQL_a += ", CMNDVC = '" + EscapeSql(arrCMNDVC[intIndex]) + "'"; }
                                else { strSQL_a += ", CMNDVC = null "; }
                                if (arrNgayCapVC[intIndex] != "0") { strSQL_a += ", NgayCapVC = '" + EscapeSql(arrNgayCapVC[intIndex]) + "'"; }
                                else { strSQL_a += ", NgayCapVC = null "; }
                                if (arrCapTaiVC[intIndex] != "0") { strSQL_a += ", CapTaiVC = '" + EscapeSql(arrCapTaiVC[intIndex]) + "'"; }
                                else { strSQL_a += ", CapTaiVC = null "; }
                                // The WHERE uses the matched owner's Ma_CSD, so all of its rows in
                                // strMaXa are rewritten at once, split rows included, since there
                                // is no TachThua filter. When the same owner appears again in the
                                // match list, no rows remain under its old code.
                                strSQL_a += "  Where MA_CSD = '" + EscapeSql(drTrung["MA_CSD"].ToString()) + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                processData.DoSQL(strSQL_a);
                                // The matched owner gets TrungLap = 1 only if its TrungLap2 is
                                // already non-zero, for instance when it was kept for another
                                // owner earlier in this pass; the kept owner gets TrungLap2 = 1 in
                                // every case.
                                strSQL_a = "Update CHUSD set TrungLap = 1 ";
                                strSQL_a += "  Where MA_CSD = '" + EscapeSql(drTrung["MA_CSD"].ToString()) + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                strSQL_a += " and TrungLap2 <> 0 ";
                                processData.DoSQL(strSQL_a);
                                strSQL_a = "Update CHUSD set TrungLap2 = 1 ";
                                strSQL_a += "  Where MA_CSD = '" + EscapeSql(arrMaCSD[intIndex]) + "' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                                processData.DoSQL(strSQL_a);
                                // The trimmed code is stored, matching the trimmed values in
                                // arrMaCSD that the loop head checks.
                                daGop.Add(drTrung["MA_CSD"].ToString().Trim());
                                intRow++;
                                if (prbar.Value < 100) { prbar.Value++; }
                                else { prbar.Value = 0; }
                            }
                        }
                    }
                }
            }
        }

        private LIS.Components.MyXPButton btnThongTinChung;
        private System.Windows.Forms.ProgressBar prbar;
        private LIS.Components.MyXPButton btnRepair;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel linkTinhThanh;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when present, then the form itself; InitializeComponent
        /// never assigns components, so it stays null here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events: the two buttons to
        /// btnThongTinChung_Click and btnRepair_Click, the two link labels to btnSaiMuDSD_Click and
        /// btnSaiMuDSD_2_Click, and Load and FormClosing to the handlers that read strMaTinh and
        /// clear fForm. prbar gets only its position, size and step here; the constructor sets its
        /// range and hides it after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkTinhThanh = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRepair = new LIS.Components.MyXPButton();
            this.btnThongTinChung = new LIS.Components.MyXPButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(1, 275);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(416, 18);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 42;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(2, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 8);
            this.panel1.TabIndex = 485;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(2, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(415, 33);
            this.lblTieuDe.TabIndex = 484;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(2, 198);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(343, 28);
            this.label6.TabIndex = 520;
            this.label6.Text = "Trước khi tạo thông tin chúng ta vui lòng kiểm tra:";
            // 
            // linkTinhThanh
            // 
            this.linkTinhThanh.AutoSize = true;
            this.linkTinhThanh.Location = new System.Drawing.Point(2, 228);
            this.linkTinhThanh.Name = "linkTinhThanh";
            this.linkTinhThanh.Size = new System.Drawing.Size(334, 13);
            this.linkTinhThanh.TabIndex = 546;
            this.linkTinhThanh.TabStop = true;
            this.linkTinhThanh.Text = "Bấm đây Xem danh sách thửa cần kiểm tra lại Mục đích sử dụng đất";
            this.linkTinhThanh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSaiMuDSD_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(2, 253);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(415, 13);
            this.linkLabel1.TabIndex = 547;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Bấm đây Xem danh sách thửa có diện tích  không phù hợp với Mục đích sử dụng đất";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSaiMuDSD_2_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(2, 292);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(415, 8);
            this.panel2.TabIndex = 548;
            // 
            // btnRepair
            // 
            this.btnRepair.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnRepair.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnRepair.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnRepair.Location = new System.Drawing.Point(52, 90);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new System.Drawing.Size(304, 26);
            this.btnRepair.TabIndex = 232;
            this.btnRepair.Text = "Gộp chủ sử dụng cùng hộ khẩu cho Sổ địa chính";
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new System.EventHandler(this.btnRepair_Click);
            // 
            // btnThongTinChung
            // 
            this.btnThongTinChung.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnThongTinChung.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnThongTinChung.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnThongTinChung.Location = new System.Drawing.Point(35, 136);
            this.btnThongTinChung.Name = "btnThongTinChung";
            this.btnThongTinChung.Size = new System.Drawing.Size(345, 26);
            this.btnThongTinChung.TabIndex = 41;
            this.btnThongTinChung.Text = "Tạo thông tin chung cho Sổ địa chính theo TT09";
            this.btnThongTinChung.UseVisualStyleBackColor = true;
            this.btnThongTinChung.Click += new System.EventHandler(this.btnThongTinChung_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(414, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 297);
            this.panel6.TabIndex = 599;
            // 
            // frmThongTinChungMucKeDiaChinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 300);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.linkTinhThanh);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.btnRepair);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.btnThongTinChung);
            this.MaximizeBox = false;
            this.Name = "frmThongTinChungMucKeDiaChinh";
            this.Text = "Tạo thông tin chung Sổ địa chính";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmThongTinChungMucKeDiaChinh_FormClosing);
            this.Load += new System.EventHandler(this.frmThongTinChungMucKeDiaChinh_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
