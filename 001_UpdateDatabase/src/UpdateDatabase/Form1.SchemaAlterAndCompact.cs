/*
 * Upgrades the schema and contents of a Jet/Access database one step at a time, plus two helpers
 * that compact the file and one that reorders date text. Most methods build SQL text in the shared
 * str field and run it through prd.DoSQL, or in a few places prd.ConnectDB, in a fixed order. Some
 * steps need earlier ones: updateMdsdDtsd fills the LoaiDat.DoiTuongSDQL column that
 * addDoiTuongSDQL adds, and updateDTSD_DSN selects that column and sorts on ChuSD.codeten89, which
 * altTable adds. updateDTSD_DSN also reads prd.oDataSet after ConnectDB and moves the shared prbar
 * progress bar.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using LIS.Components;
using System.Runtime.InteropServices;

namespace UpdateDatabase
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region updateNoiCapGCN2
        /// <summary>
        /// Sets ThuaDat.DonViCap from NoiCapGCN: 'CH' gives 0, 'CT' gives 1 and 'CS' gives 2. Rows
        /// holding any other NoiCapGCN value, or Null, keep their current DonViCap.
        /// </summary>
        private void updateNoiCapGCN2()
        {
            str = "update ThuaDat set  DonViCap  = 0  Where  NoiCapGCN = 'CH'";
            prd.DoSQL(str);
            str = "update ThuaDat set  DonViCap  = 1  Where  NoiCapGCN = 'CT'";
            prd.DoSQL(str);
            str = "update ThuaDat set  DonViCap  = 2  Where  NoiCapGCN = 'CS'";
            prd.DoSQL(str);
        }        
        #endregion

        #region altTable
        /// <summary>
        /// Runs a long fixed list of ALTER and UPDATE statements on ThuaDat, ChuSD, Paper, MucLuc,
        /// PaperPath, DongChuSuDung, LoaiDat, MucDichSuDung, HoSoQuet, DaDangKy, SoDiaChinh and
        /// LuuDLBD, one at a time through the shared str field. Each backfill UPDATE comes after
        /// the ADD for its column, because it would refer to a column that does not exist yet if it
        /// ran first. Whether a failed statement, such as adding a column that already exists,
        /// stops the rest depends on prd.DoSQL.
        /// </summary>
        private void altTable()
        {
            str = "ALTER TABLE ThuaDat  add DienTichCu2 float Null";
            prd.DoSQL(str);
            //1. Xoa cac truong ko su dung nua
            str = " alter table ThuaDat DROP COLUMN NgayCapDatODiaPhuongKhac ";
            prd.DoSQL(str);            
            str = " alter table ThuaDat DROP COLUMN SoGCNDatODiaPhuongKhac ";
            prd.DoSQL(str);            
            str = " alter table ThuaDat DROP COLUMN DTDatODiaPhuongKhac ";
            prd.DoSQL(str);           
            //2. Bo sung cac truong moi
            str = "ALTER TABLE ThuaDat  add MSDotDangKy int Null";
            prd.DoSQL(str);
            
            str = "ALTER TABLE ChuSD  ALTER COLUMN  SO_CMND Text(150) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  add COLUMN  HoTenVoChong Text(150) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  ALTER COLUMN  CMND Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  ALTER COLUMN  SO_HOKHAU Text(20) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE Paper add  CapLichSu int Null ";
            prd.DoSQL(str);
            // Gives existing Paper rows 0 in the new CapLichSu column. Only Null rows are touched,
            // so values set by an earlier run are kept.
            str = "Update Paper set CapLichSu = 0 Where CapLichSu is null ";
            prd.DoSQL(str);
            str = "ALTER TABLE MucLuc add  NoiCapGCN Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE PaperPath add  TheoSoPhatHanhMoi int Null";
            prd.DoSQL(str);
            str = "ALTER TABLE PaperPath add  SubFolder int Null";
            prd.DoSQL(str);
            // Existing PaperPath rows get SubFolder = 1. The "is null" filter keeps any value
            // already stored.
            str = "Update PaperPath set SubFolder = 1 Where SubFolder is null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD add  MSDanToc1 int Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD add  MSDanToc2 int Null";
            prd.DoSQL(str);
            // Both ChuSD ethnic-group columns default to 1 for rows where they are still Null.
            // DongChuSuDung.MSDanToc gets the same default just below.
            str = "Update ChuSD set MSDanToc2 = 1 Where MSDanToc2 is null ";
            prd.DoSQL(str);
            str = "Update ChuSD set MSDanToc1 = 1 Where MSDanToc1 is null ";
            prd.DoSQL(str);
            str = "ALTER TABLE DongChuSuDung add  MSDanToc int Null";
            prd.DoSQL(str);
            str = "Update DongChuSuDung set MSDanToc = 1 Where MSDanToc is null ";
            prd.DoSQL(str);
            str = "ALTER TABLE LoaiDat add  ChiTiet int Null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD add  LoaiGiayTo1 Text(50) Null";
            prd.DoSQL(str);
            // Existing owners get 'CMND' as their first document type. LoaiGiayTo2 gets the same
            // default below. Rows that already have a value are not changed.
            str = "Update ChuSD set LoaiGiayTo1 = 'CMND' Where LoaiGiayTo1 is null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD add  LoaiGiayTo2 Text(50) Null";
            prd.DoSQL(str);
            str = "Update ChuSD set LoaiGiayTo2 = 'CMND' Where LoaiGiayTo2 is null ";
            prd.DoSQL(str);
            str = "ALTER TABLE MucDichSuDung add  MaLoaiDat Text(255) Null ";
            prd.DoSQL(str);
            str = "ALTER TABLE HoSoQuet add  giayChungNhanTruoc Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE HoSoQuet add  giayChungNhanSau Text(255) Null";
            prd.DoSQL(str);
            // YesNo is the Jet boolean type, and Jet stores True as -1.
            str = "ALTER TABLE HoSoQuet add  giayMoiNhat YesNo Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD add  NoiCapHoKhau Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE Paper  add  LoaiGiayTo Text(255) Null";
            prd.DoSQL(str);            
            str = "ALTER TABLE ChuSD  ALTER COLUMN  So_QDTL Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  add  DienThoai Text(20) Null";
            prd.DoSQL(str);
            
            str = "ALTER TABLE ChuSD  add  codeten99 int Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  add  TrungLap int Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add  TrungLap2 int Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  ALTER COLUMN  HO_CSD Text(250) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  ALTER COLUMN  TEN_CSD Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add  NamMat Text(50) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add  NamMatVC Text(50) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add  QuocTichVC Text(50) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add  codeten89 int Null";
            prd.DoSQL(str);

            str = "ALTER TABLE MucLuc  add  codeten89 int Null";
            prd.DoSQL(str);

            str = "ALTER TABLE MucLuc  add  codeten9 Text(50) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  ALTER COLUMN  Dia_danho Text(250) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  ALTER COLUMN  DIA_CHI Text(250) Null";
            prd.DoSQL(str);

            // The column name contains parentheses and a slash, so it has to be bracketed to parse
            // as one identifier. The same bracketed name is used in the views built by
            // updateDatabaseNew.
            str = " ALTER TABLE ChuSD  ALTER COLUMN  [HO_TEN(V/C)] Text(150) Null ";
            prd.ConnectDB(str);

            str = " ALTER TABLE ChuSD  ALTER COLUMN  [HoTenVoChong] Text(150) Null ";
            prd.ConnectDB(str);

            str = "ALTER TABLE DaDangKy  add  LoaiDon int Null";
            prd.DoSQL(str);

            str = "ALTER TABLE DaDangKy  add  ThuTu int Null";
            prd.DoSQL(str);

            str = "ALTER TABLE MucDichSuDung add MucDichChinh  YesNo Null ";
            prd.DoSQL(str);

            str = "ALTER TABLE SoDiaChinh add  NamSinh Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE SoDiaChinh add  NamSinh2 Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE Paper add  LichSu YesNo Null";
            prd.DoSQL(str);
            
            str = "ALTER TABLE Paper add  CapLichSu Number Null";
            prd.DoSQL(str);

            str = "ALTER TABLE DongChuSuDung  add  SoNha Text(120) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE DongChuSuDung  add  NgheNghiep Text(120) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE DongChuSuDung  add  GiayPhepDKKD Text(255) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE DongChuSuDung  add  NgayCapDKKD Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE MucLuc  add  codeten99 int Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  ALTER COLUMN  HO Text(250) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  ALTER COLUMN  Ten Text(50) Null";
            prd.DoSQL(str);

            // Jet accepts both "add COLUMN name" and plain "add name", so both spellings in this
            // method add a column in the same way.
            str = "ALTER TABLE LuuDLBD  add COLUMN  NamSinh Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  CMND Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  NgayCapCMND Text(30) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  NoiCapCMND Text(100) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  HoTenVoChong Text(120) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  NamSinhVC Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  SoCMNDVC Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  NgayCapVC Text(30) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  NoiCapVC Text(20) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  SoHoKhau Text(50) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  NgayHoKhau Text(30) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  NgayCapVC Text(30) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN  DTCu Double Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add COLUMN   DiaDanhDat Text(250) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE LuuDLBD  add  MDSDQuyHoach Text(30) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE LuuDLBD  add  MDSDChiTiet Text(50) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD add  NgheNghiep Text(150) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD add  GiayPhepDKKD Text(150) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD add  NgayCapDKKD Text(150) Null";
            prd.DoSQL(str);
        }
        #endregion

        #region altTableXML
        /// <summary>
        /// Widens ThuaDat.HanCheQSDD to memo, then adds two parallel address sets to ChuSD. The
        /// fields ending in 1 and those ending in 2 have the same widths. Last, it adds the
        /// financial-obligation and restriction fields to ThuaDat.
        /// </summary>
        private void altTableXML()
        {
            str = "ALTER TABLE ThuaDat ALTER COLUMN  HanCheQSDD memo Null";
            prd.DoSQL(str);

            // First address set: house number, street, group, and code and name for commune,
            // district and province. Code columns are Text(10), and name columns are Text(100) to
            // Text(250).
            str = "ALTER TABLE ChuSD  add soNha1 Text(150) Null";
            prd.DoSQL(str);            
            
            str = "ALTER TABLE ChuSD  add tenDuongPho1 Text(250) Null";
            prd.DoSQL(str);
            
            str = "ALTER TABLE ChuSD  add tenToDanPho1 Text(250) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add maXa1 Text(10) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add tenXa1 Text(150) Null";
            prd.DoSQL(str);
                        
            str = "ALTER TABLE ChuSD  add maQuan1 Text(10) Null";
            prd.DoSQL(str);
                        
            str = "ALTER TABLE ChuSD  add tenQuan1 Text(150) Null";            
            prd.DoSQL(str);
            

            str = "ALTER TABLE ChuSD  add maTinh1 Text(10) Null";            
            prd.DoSQL(str);
                        
            str = "ALTER TABLE ChuSD  add tenTinh1 Text(100) Null";
                        
            prd.DoSQL(str);

            // Second address set, mirroring the first one field for field.
            str = "ALTER TABLE ChuSD  add soNha2 Text(150) Null";
            prd.DoSQL(str);            

            str = "ALTER TABLE ChuSD  add tenDuongPho2 Text(250) Null";
            prd.DoSQL(str);
            

            str = "ALTER TABLE ChuSD  add tenToDanPho2 Text(250) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  add maXa2 Text(10) Null";


            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add tenXa2 Text(150) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add maQuan2 Text(10) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  add tenQuan2 Text(150) Null";
            prd.DoSQL(str);            
            str = "ALTER TABLE ChuSD  add maTinh2 Text(10) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD  add tenTinh2 Text(100) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat ALTER COLUMN  HanCheQSDD memo Null";
            prd.DoSQL(str);
            // The amounts and the area below (tongSoTien, tongSoTienMienGiam, dienTichHanChe) are
            // Text columns, so they are stored as strings and not as numbers.
            str = "ALTER TABLE ThuaDat  add loaiNghiaVuTaiChinh Text(100) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add tongSoTien Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add tongSoTienMienGiam Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add hoanThanhNVTC Text(3) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add loaiHanChe Text(100) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add hanCheMotPhan Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add dienTichHanChe Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add noiDungHanChe Text(500) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add giayChungNhanID Text(20) Null";
            prd.DoSQL(str);
        }
        #endregion

        #region updateDatabaseNew2
        /// <summary>
        /// Rebuilds the QueryGhiChu view. It runs the drop and the create in separate try blocks,
        /// and both catches are empty. A missing view therefore makes the drop fail quietly without
        /// blocking the create, and a failed create leaves no view and shows no error.
        /// </summary>
        private void updateDatabaseNew2()
        {
             try {
                str = "Drop view QueryGhiChu";
                prd.DoSQL(str);
            }
            catch { }

            
            
            try
            {
                // GhiChu<>'' leaves out empty notes. It also leaves out Null notes, because
                // comparing Null yields Null, not true. Rows come out sorted by SH_BD and then
                // Ma_Thua.
                str = "CREATE VIEW QueryGhiChu As ";
                str += "SELECT SH_BD, Ma_Thua, Ma_CSD, GhiChu, Ma_Xa, SoTrang, NgayVaoSoDiaChinh ";
                str += " FROM ThuaDat ";
                str += " WHERE GhiChu<>'' ";
                str += " ORDER BY SH_BD, Ma_Thua ";
                prd.DoSQL(str);
            }
            catch { }
        }
        #endregion

        #region updateDatabaseNew
        /// <summary>
        /// Drops four views and recreates them together with QueryGiayChungNhan2. All the drops
        /// share one try and all the creates share another, and both catches are empty.
        /// </summary>
        private void updateDatabaseNew()
        {
            //Drop View
            try
            {

                // If any drop here throws, for example because the view is absent, the drops after
                // it in this block are skipped. The create block still runs.
                str = "Drop VIEW QueryDSNopDon";
                prd.DoSQL(str);


                str = "Drop VIEW QueryTrangDSNopDon";
                prd.DoSQL(str);

                str = "Drop VIEW QueryTrangSoGiayChungNhan";
                prd.DoSQL(str);

                str = "Drop VIEW QueryGiayChungNhan";
                prd.DoSQL(str);
            }
            catch 
            { }

            try
            {
                // One row per distinct TrangSoGCN, commune and QuyenSo among parcels joined to
                // their owners. TrangSoGCN<>0 leaves out both zero and Null pages.
                str = "CREATE VIEW QueryTrangSoGiayChungNhan As ";
                str += " SELECT DISTINCT [TrangSoGCN], a.Ma_Xa, QuyenSo ";
                str += " FROM ThuaDat AS a, Chusd AS b ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And TrangSoGCN<>0 ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryGiayChungNhan As ";
                // Val(SoGCN) turns the leading digits of the text certificate number into a number
                // for ThuTu, so "12" sorts after "9". Text with no leading digits gives 0.
                str += " SELECT DISTINCT [HO_CSD], [TEN_CSD], [GIOI_TINH], [Dia_danho], [DIA_CHI], [TENTC], [MA_DTSD], [CHUHO], [SoPhatHanhGCN], [SoGCN], [TrangSoGCN], [DN], [vochong], [GioiTinhDongSuDung], [HO_TEN(V/C)], NgayCapGCN,  SoNha, QuyenSo, Val(SoGCN) as ThuTu ";
                str += " FROM ChuSD AS a, ThuaDat AS b ";
                // Both flags are tested with ABS(...)=1, so a YesNo True stored as -1 and a
                // numeric 1 both count as set.
                str += " WHERE a.Ma_CSD=b.Ma_CSD And a.Ma_Xa=b.Ma_Xa And ABS(DN)=1 and ABS(DuDieuKienCapGiay) = 1 ";
                prd.DoSQL(str);

                // Inside this C# string, \" \" becomes a Jet double-quoted literal, so HoTen is
                // Ho, a space and Ten joined together.
                str = "CREATE VIEW QueryDSNopDon AS SELECT DISTINCT ThuTu, Trang, Ho & \" \" & Ten AS HoTen, DTSuDung, LoaiDon, Diadanh, DiaChi, ToBanDo, DienTich, DienTichTho, ThuaSo, MDSuDung, NguonGoc, Ma_Xa ";
                str += " FROM DaDangKy";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTrangDSNopDon AS SELECT DISTINCT Trang, Ma_Xa, DiaDanh, DTSuDung, LoaiDon ";
                str += " FROM DaDangKy";
                prd.DoSQL(str);

                // Same joins and filters as QueryGiayChungNhan, but it also selects SH_BD and
                // Ma_Thua. DISTINCT therefore keeps one row per parcel, where the other view
                // collapses an owner's matching parcels into one row.
                str = "CREATE VIEW QueryGiayChungNhan2 As ";
                str += " SELECT DISTINCT SH_BD, Ma_Thua, [HO_CSD], [TEN_CSD], [GIOI_TINH], [Dia_danho], [DIA_CHI], [TENTC], [MA_DTSD], [CHUHO], [SoPhatHanhGCN], [SoGCN], [TrangSoGCN], [DN], [vochong], [GioiTinhDongSuDung], [HO_TEN(V/C)], NgayCapGCN,  SoNha, QuyenSo, Val(SoGCN) as ThuTu ";
                str += " FROM ChuSD AS a, ThuaDat AS b ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And a.Ma_Xa=b.Ma_Xa And ABS(DN)=1 and ABS(DuDieuKienCapGiay) = 1 ";
                prd.DoSQL(str);
            }
            catch { }
        }
        #endregion

        #region updatetkChuSuDung
        /// <summary>
        /// Widens ChuSD.DiaChiVC, adds SoThuTu to TKChuSuDung2 and fills it with a fixed rank per
        /// MDSuDung code, then adds three ThuaDat columns.
        /// </summary>
        private void updateTKChuSuDung()
        {
            str = "ALTER TABLE ChuSD  ALTER COLUMN  DiaChiVC Text(255) Null";            
            prd.DoSQL(str);
            str = "ALTER TABLE TKChuSuDung2  add  SoThuTu int Null";
            prd.DoSQL(str);
            // Every row is first set to 0, so any code not in the list below ends with rank 0, not
            // Null. This reset has to run before the ranked updates, or it would wipe them. For
            // example, a row with MDSuDung 'ODT' goes 0, then 7.
            str = "Update TKChuSuDung2 set SoThuTu = 0  ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 1 Where MDSuDung = 'SXN' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 2 Where MDSuDung = 'LNP' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 3 Where MDSuDung = 'NTS' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 4 Where MDSuDung = 'LMU' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 5 Where MDSuDung = 'NKH' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 6 Where MDSuDung = 'ONT' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 7 Where MDSuDung = 'ODT' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 8 Where MDSuDung = 'CTS' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 9 Where MDSuDung = 'CQP' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 10 Where MDSuDung = 'CAN' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 11 Where MDSuDung = 'SKK' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 12 Where MDSuDung = 'SKC' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 13 Where MDSuDung = 'SKS' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 14 Where MDSuDung = 'SKX' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 15 Where MDSuDung = 'DGT' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 16 Where MDSuDung = 'DTL' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 17 Where MDSuDung = 'DNL' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 18 Where MDSuDung = 'DBV' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 19 Where MDSuDung = 'DVH' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 20 Where MDSuDung = 'DYT' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 21 Where MDSuDung = 'DGD' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 22 Where MDSuDung = 'DTT' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 23 Where MDSuDung = 'DKH' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 24 Where MDSuDung = 'DXH' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 25 Where MDSuDung = 'DCH' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 26 Where MDSuDung = 'DDT' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 27 Where MDSuDung = 'TON' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 28 Where MDSuDung = 'TIN' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 29 Where MDSuDung = 'PNK' ";
            prd.DoSQL(str);
            str = "Update TKChuSuDung2 set SoThuTu = 30 Where MDSuDung = 'CSD' ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  MDSDDatO Text(255) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  ChuaDuDieuKien Text(255) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  NguonGocTat2 Text(50) Null";
            prd.DoSQL(str);
        }
        #endregion

        #region addDoiTuongSDQL
        /// <summary>
        /// Adds the LoaiDat column that updateMdsdDtsd fills, so this has to run first.
        /// </summary>
        private void addDoiTuongSDQL()
        {
            str = "ALTER TABLE LoaiDat  add  DoiTuongSDQL Text(20) Null";
            prd.DoSQL(str);
        }
        #endregion

        #region updateMdsdDtsd
        /// <summary>
        /// Sorts LoaiDat codes into the groups 'TCN', 'CDS', 'TNG', 'TKT' and 'UBQ' through six
        /// UPDATEs. No code appears in two lists, so the order of the statements does not change
        /// the result. Codes not listed keep whatever DoiTuongSDQL they already had.
        /// </summary>
        private void updateMdsdDtsd()
        {
            str = "Update LoaiDat set DoiTuongSDQL = 'TCN' Where MDSuDung = 'TSC' ";
            str += " or MDSuDung = 'DTS' or MDSuDung = 'CQP' or MDSuDung = 'CAN' "; 
            str += " or MDSuDung = 'DTT' or MDSuDung = 'DKH' or MDSuDung = 'DXH' or MDSuDung = 'DSK' "; 
            str += " or MDSuDung = 'DNL' or MDSuDung = 'DKV' or MDSuDung = 'DDT' or MDSuDung = 'DDL' ";
            str += " or MDSuDung = 'DRA' or MDSuDung = 'DCK' ";
            str += " or MDSuDung = 'RPH' or MDSuDung = 'RPD' or MDSuDung = 'RSX'  ";
            prd.DoSQL(str);

            str = "Update LoaiDat set DoiTuongSDQL = 'CDS' Where MDSuDung = 'TON' ";
            // These use '=', not LIKE, so the '*' characters are compared literally. 'TON*CNL*'
            // matches only that exact string.
            str += " or MDSuDung = 'TON*CNL*'  ";
            str += " or MDSuDung = 'TON*BHK*' or MDSuDung = 'TON*NHK*' ";
            str += " or MDSuDung = 'ONT*TON*' or MDSuDung = 'ODT*TON*' ";
            prd.DoSQL(str);
            
            str = "Update LoaiDat set DoiTuongSDQL = 'TNG' Where  ";
            str += " MDSuDung = 'DNG' ";
            prd.DoSQL(str);
            
            str = "Update LoaiDat set DoiTuongSDQL = 'CDS' Where  ";
            str += " MDSuDung = 'TIN' or MDSuDung = 'DSH' ";
            str += " or MDSuDung = 'ODT*TIN*' or MDSuDung = 'ONT*TIN*' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set DoiTuongSDQL = 'TKT' Where MDSuDung = 'SKC' ";
            str += " or MDSuDung = 'SKX' or MDSuDung = 'SKS'  or MDSuDung = 'SKK' "; 
            str += " or MDSuDung = 'SKT' or MDSuDung = 'SKN'  or MDSuDung = 'TMD' ";
            str += " or MDSuDung = 'DBV' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set DoiTuongSDQL = 'TCN' Where MDSuDung = 'DGD' ";
            str += " or MDSuDung = 'DYT' or MDSuDung = 'DVH' or MDSuDung = 'DCH' or MDSuDung = 'NTD'";
            prd.DoSQL(str);

            str = "Update LoaiDat set DoiTuongSDQL = 'UBQ' Where MDSuDung = 'DGT' ";
            str += " or MDSuDung = 'DTL' or MDSuDung = 'BCS' or MDSuDung = 'NCS' or MDSuDung = 'DCS' ";
            str += " or MDSuDung = 'MVT' or MDSuDung = 'MVR' or MDSuDung = 'MVK' ";
            str += " or MDSuDung = 'SON' or MDSuDung = 'MNC'  ";
            prd.DoSQL(str);


        }
        #endregion

        #region CompactDB
        /// <summary>
        /// Compacts a Jet database through JRO, created late-bound from its ProgID and called by
        /// reflection. connectionString is the source. The compacted copy is written to a fixed
        /// temporary .mdb, then mdwfilename is deleted and the copy is moved into its place. For
        /// the result to replace the database that was compacted, mdwfilename must be the same file
        /// that connectionString opens.
        /// </summary>
        public static void CompactAccessDB(string connectionString, string mdwfilename)
        {
            object oJetEngine;
            oJetEngine = Activator.CreateInstance(
                Type.GetTypeFromProgID("JRO.JetEngine"));
            // CompactDatabase takes the source connection string first and the destination second.
            // The destination's Engine Type option sets the format of the new file.
            object[] OleDbparameters = new object[2];
            OleDbparameters[0] = connectionString;
            OleDbparameters[1] = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source=C:\\tempdb.mdb;" +
                "Jet OLEDB:Engine Type=5";
            oJetEngine.GetType().InvokeMember(
                "CompactDatabase",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                oJetEngine,
                OleDbparameters);
            // Exceptions from the compaction, the delete or the move reach the caller. In that
            // case the release below is not reached.
            System.IO.File.Delete(mdwfilename);
            System.IO.File.Move("C:\\tempdb.mdb", mdwfilename);
            // Releases the COM reference now, instead of waiting for the runtime wrapper to be
            // finalized.
            System.Runtime.InteropServices.Marshal
                .ReleaseComObject(oJetEngine);
            oJetEngine = null;
        }

        /// <summary>
        /// Compacts the fixed database under the application's Database folder into a sibling file,
        /// then swaps that file in under the original name. Returns true when the compact, delete
        /// and move all succeed, and false when any of them throws. The first delete of the old
        /// destination is outside the try, so an error there reaches the caller.
        /// </summary>
        public static bool compactDB()
        {
            JRO.JetEngine oJetEngine = new JRO.JetEngine();
            // Both paths are built from Application.StartupPath, so they follow the folder the
            // program runs from, not the current directory.
            string SRCDB = Application.StartupPath + "\\Database\\qlrdvnTN.mdb";
            string DSTDB = Application.StartupPath + "\\Database\\qlrdvnTN2.mdb";            

            // Delete DSTDB file if it already exists as JRO will not overwrite
            if (System.IO.File.Exists(DSTDB))
            {
                System.IO.File.Delete(DSTDB);
            }
            try
            {
                oJetEngine.CompactDatabase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" 
                    + SRCDB, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DSTDB + ";Jet OLEDB:Engine Type=5");

                // If the delete succeeds but the move fails, the catch returns false while only
                // qlrdvnTN2.mdb holds the data.
                System.IO.File.Delete(SRCDB);
                System.IO.File.Move(DSTDB, SRCDB);
                return true;
            }
            catch {
                return false;
            }
        }
        #endregion

        #region updateDTSD_DSN
        /// <summary>
        /// Finds owners who have at least one parcel whose Ma_MDSD is one of six codes, through a
        /// four-table join, and sets each such owner's Ma_DTSD to '4'. The query is run through
        /// prd.ConnectDB, and its rows are then read from prd.oDataSet.
        /// </summary>
        private void updateDTSD_DSN()
        {
            str = "SELECT Ho_CSD & ' ' & Ten_CSD as HoTen, VietTat, DoiTuongSDQL, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, a.Ma_CSD ";
            str += " FROM ChuSD AS a, ThuaDat AS b, LoaiDat AS c, DTSD AS d  ";
            str += " WHERE (a.Ma_CSD = b.Ma_CSD  and b.Ma_MDSD = c.MDSuDung and a.Ma_DTSD = d.Ma_DTSD   ) and ";
            str += "  ( Ma_MDSD = 'DTS' or Ma_MDSD = 'DGD' or Ma_MDSD = 'DTT' or Ma_MDSD = 'DVH' or Ma_MDSD = 'DKH' or Ma_MDSD = 'DSK' ) ";
            // The ORDER BY sets only the order in which the updates run. It needs the codeten
            // columns, including codeten89 from altTable, to exist in the joined tables. The
            // joined result also has to include LoaiDat.DoiTuongSDQL.
            str += "     ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , SH_BD, Ma_Thua ";
            prd.ConnectDB(str);

            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable tb = prd.oDataSet.Tables[0];
                if (tb.Rows.Count > 0)
                {
                    // Only Ma_CSD is read from each row. An owner with several matching parcels
                    // gets several rows and is updated once per row, each time to the same '4'.
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        DataRow dr = tb.Rows[i];
                        str = "Update ChuSD set Ma_DTSD = '4'";
                        // Single quotes in the key are doubled so the literal stays closed: a'b
                        // becomes 'a''b'.
                        str = str + " Where  Ma_CSD = '" + dr["Ma_CSD"].ToString().Replace("'", "''") + "'";

                        prd.DoSQL(str);


                        // Once Value is above 99 the bar wraps back to 0. Otherwise it advances
                        // one step, so long runs cycle the bar and it does not track the real
                        // progress.
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }

                }
            }
        }        
        #endregion

        #region viewDate
        /// <summary>
        /// Turns day/month/year text into month/day/year by swapping the first two parts. An empty
        /// string gives "", and a null argument throws at the Contains call, because null != "" is
        /// true. Day and month are copied as text without checks. Any parts after the third are
        /// dropped.
        /// </summary>
        private string viewDate(string strDate)
        {
            string strdd, strmm, strYY;
            string[] arr;

            string str1 = strDate;
            if (strDate != "")
            {
                // Collapses each "//" to "/" in one pass. "5//3/2012" becomes "5/3/2012", but
                // "5///3/2012" still leaves an empty part, which ends up as the month.
                if (strDate.Contains("//"))
                {
                    strDate = strDate.Replace("//", "/");
                }
                arr = strDate.Split('/');
                // With fewer than three parts, str1 still holds the argument from before the "//"
                // collapse. So "5//2012" splits into only two parts and is returned unchanged as
                // "5//2012".
                if (arr.Length > 2)
                {
                    strdd = arr[0];
                    strmm = arr[1];
                    strYY = arr[2];
                    int i = 0;
                    int j = 0;
                    int k = 0;
                    Int32.TryParse(strdd, out i);
                    Int32.TryParse(strmm, out j);
                    Int32.TryParse(strYY, out k);
                    // A two-digit year is read as the framework reads one (00-29 as 20xx, 30-99
                    // as 19xx), so "5/3/12" becomes "3/5/2012". Any other year that is not
                    // exactly four digits long, or that is below 1900 or unparsable (k stays 0),
                    // is replaced with 2010.
                    if (strYY.Length == 2 && Int32.TryParse(strYY, System.Globalization.NumberStyles.None, null, out k))
                        strYY = (k = System.Globalization.CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(k)).ToString();
                    if (strYY.Length != 4)
                        strYY = "2010";
                    if (k < 1900)
                        strYY = "2010";
                    // Example: "05/03/2012" gives "03/05/2012". A year that is not valid for four
                    // digits and is not fixed above becomes 2010, as in "05/03/abcd" giving
                    // "03/05/2010".
                    str1 = strmm + "/" + strdd + "/" + strYY;
                }

            }
            else
            {
                str1 = "";
            }
            return str1;
        }
        #endregion
    }
}
