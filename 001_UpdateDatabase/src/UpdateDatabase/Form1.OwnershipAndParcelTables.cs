/*
 * Upgrades an Access (Jet SQL) database schema and its lookup data in place, as part of Form1.
 * Each method builds a statement in the shared str field and hands it to prd.DoSQL, or to
 * prd.ConnectDB when the result is read back through prd.oDataSet. str is overwritten before every
 * call, so no statement depends on the text of an earlier one. Some steps rely on others having
 * run first: daDangKyThua needs the DaDangKy column that altThuaDat adds, and the SoDiaChinh
 * ALTERs in altThuaDat need createSoDiaChinh to have made that table. Error handling differs per
 * method: CreateHinhThucSoHuu guards every statement, createSoDiaChinh guards its one statement,
 * and the rest let exceptions propagate.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LIS.Components;
using System.Data;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates the LoaiHinhThucSoHuu lookup table and seeds ten rows with keys 1 to 10. ThuTu
        /// is a separate display order, not the key. The ten ThuTu values form the permutation
        /// 1..10: key 5 gets 1, key 2 gets 2, key 1 gets 3, key 3 gets 4, key 4 gets 5, key 10 gets
        /// 6, and keys 6 to 9 get 7 to 10.
        /// </summary>
        private void CreateHinhThucSoHuu()
        {
            // Each statement has its own try with an empty catch. If prd.DoSQL throws, the
            // remaining statements still run. This matters when the method runs a second time:
            // creating the table again, or inserting a key the primary key already holds, fails
            // without stopping the rest.
            try
            {
                // MSLoaiHinhThucSoHuu is the primary key, so each of the inserts below can add a
                // given key only once.
                str = "CREATE TABLE LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu Number,  LoaiHinhThucSoHuu Text(255) null, ThuTu Number null, CONSTRAINT LoaiHinhThucSoHuu PRIMARY KEY (MSLoaiHinhThucSoHuu))";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (1, ";
                str += " 'Chñ sö dông ®Êt, së h÷u nhµ vµ tµi s¶n kh¸c',  3 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (2, ";
                str += " 'Chñ sö dông ®Êt, së h÷u nhµ',  2 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (3, ";
                str += " 'Chñ sö dông ®Êt, së h÷u c«ng tr×nh',  4 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (4, ";
                str += " 'Chñ sö dông ®Êt, së h÷u rõng c©y',  5 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                // Key 5 takes ThuTu 1, so it sorts first even though it is inserted fifth.
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (5, ";
                str += " 'Chñ sö dông ®Êt',  1 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (6, ";
                str += " 'Së h÷u nhµ, c«ng tr×nh',  7 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (7, ";
                str += " 'Së h÷u nhµ ë',  8 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (8, ";
                str += " 'Së h÷u rõng c©y',  9 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (9, ";
                str += " 'Së h÷u tµi s¶n kh¸c',  10 )";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu, LoaiHinhThucSoHuu, ThuTu) Values (10, ";
                str += " 'Chñ sö dông ®Êt, së h÷u tµi s¶n kh¸c',  6 )";
                prd.DoSQL(str);
            }
            catch { }
        }
        /// <summary>
        /// Widens two name columns of ChuSD, then may renumber MA_DTSD codes in ChuSD. The
        /// renumbering runs only when more than 200 distinct (Ma_DTSD, Ma_CSD) pairs carry code
        /// '3'.
        /// </summary>
        private void updateChuSD()
        {
            // These ALTERs go through ConnectDB rather than DoSQL. No try surrounds them, so an
            // exception thrown here ends the method before the renumbering.
            str = " ALTER TABLE ChuSD  ALTER COLUMN  [HO_TEN(V/C)] Text(150) Null ";
            prd.ConnectDB(str);
            str = " ALTER TABLE ChuSD  ALTER COLUMN  [HoTenVoChong] Text(150) Null ";
            prd.ConnectDB(str);
            // Stays false unless the count below exceeds 200, so the remap is skipped when the
            // query returns no table.
            Boolean c3_ketoanlai = false;
            // DISTINCT over both columns counts each owner key with code '3' once, however many
            // rows it has.
            str = "SELECT distinct Ma_DTSD, Ma_CSD  from ChuSD Where Ma_DTSD = '3'  ";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dtCSD = prd.oDataSet.Tables[0];
                // The threshold is strict: 201 distinct pairs trigger the remap, and 200 do not.
                if (dtCSD.Rows.Count > 200) c3_ketoanlai = true;
            }
            // The order of these updates is what keeps rows from being moved twice. Codes '3' and
            // '1' are first parked at '111' and '222', values outside the target set. A row that
            // starts at '3' is therefore not caught by the later updates that write '3'. Only at
            // the end does it become '1', and an original '1' ends as '2'.
            if (c3_ketoanlai)
            {
                str = "Update ChuSD set MA_DTSD = '111'   Where  MA_DTSD = '3' ";
                prd.DoSQL(str);
                str = "Update ChuSD set MA_DTSD = '222'   Where  MA_DTSD = '1' ";
                prd.DoSQL(str);
                // Rows at '8' and rows at '2' both end as '3'. This cannot mix them with rows that
                // started at '3', because those already sit at '111'.
                str = "Update ChuSD set MA_DTSD = '3'   Where  MA_DTSD = '8' ";
                prd.DoSQL(str);
                str = "Update ChuSD set MA_DTSD = '3'   Where  MA_DTSD = '2' ";
                prd.DoSQL(str);
                str = "Update ChuSD set MA_DTSD = '6'   Where  MA_DTSD = '5' ";
                prd.DoSQL(str);
                str = "Update ChuSD set MA_DTSD = '9'   Where  MA_DTSD = '4' ";
                prd.DoSQL(str);
                // The chain runs from the top down: '11' goes to '12' before '10' goes to '11',
                // and that happens before '13' goes to '10'. A row starting at '10' therefore ends
                // at '11' and is not carried on to '12'.
                str = "Update ChuSD set MA_DTSD = '12'   Where  MA_DTSD = '11' ";
                prd.DoSQL(str);
                str = "Update ChuSD set MA_DTSD = '11'   Where  MA_DTSD = '10' ";
                prd.DoSQL(str);
                str = "Update ChuSD set MA_DTSD = '10'   Where  MA_DTSD = '13' ";
                prd.DoSQL(str);
                // The parked values are released only after every other update has run, so '222'
                // becomes '2' and '111' becomes '1' without colliding with the remapped rows.
                str = "Update ChuSD set MA_DTSD = '2'   Where  MA_DTSD = '222' ";
                prd.DoSQL(str);
                str = "Update ChuSD set MA_DTSD = '1'   Where  MA_DTSD = '111' ";
                prd.DoSQL(str);
            }
        }
        /// <summary>
        /// Replaces the whole DTSD lookup with twelve rows keyed '1' to '12'. Each row also gets a
        /// three-letter VietTat code.
        /// </summary>
        private void updateDTSD()
        {
            // Every existing row is removed first, so the inserts below cannot hit keys already in
            // the table. None of these calls is inside a try, so an exception thrown by any of
            // them stops the remaining inserts and leaves the table only partly filled.
            str = "Delete from DTSD";
            prd.DoSQL(str);

            // MA_DTSD is stored as text here, so keys are quoted strings. The same holds in the
            // ChuSD updates of updateChuSD.
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('1', 'Hé gia ®×nh, c¸ nh©n trong n\u00ADíc (GDC)', 'GDC')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('2', 'Tæ chøc kinh tÕ (TKT)', 'TKT')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('3', 'C¬ quan, ®¬n vÞ cña Nhµ n\u00ADíc (TCN)', 'TCN')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('4', 'Tæ chøc sù nghiÖp c«ng lËp (TSN)', 'TSN')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('5', 'Tæ chøc kh¸c (TKH)', 'TKH')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('6', 'Doanh nghiÖp cã vèn ®Çu t\u00AD n\u00ADíc ngoµi (TVN)', 'TVN')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('7', 'Tæ chøc ngo¹i giao (TNG)', 'TNG')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('8', 'Ng\u00ADêi ViÖt nam ®Þnh c\u00AD ë n\u00ADíc ngoµi (CNN)', 'CNN')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('9', 'Céng ®ång d©n c\u00AD vµ C¬ së t«n gi¸o (CDS)', 'CDS')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('10', 'UBND cÊp x· (UBQ)', 'UBQ')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('11', 'Tæ chøc ph¸t triÓn quü ®Êt (TPQ)', 'TPQ')";
            prd.DoSQL(str);
            str = "Insert into DTSD(MA_DTSD, TEN_DTSD, VietTat) Values ('12', 'Céng ®ång d©n c\u00AD vµ tæ chøc kh¸c (TKQ)', 'TKQ')";
            prd.DoSQL(str);

        }
        /// <summary>
        /// Creates MucDichSuDung with an AUTOINCREMENT primary key. Each row is tied to a parcel by
        /// MSXa, SoHieuToBanDo and SoThuTuThua, not by a foreign key. There is no try, so an
        /// exception thrown when the table already exists reaches the caller.
        /// </summary>
        private void createMucDichSuDung()
        {
            // The column types (Text(n), yesno, memo, AUTOINCREMENT) are Access/Jet SQL. The
            // statement relies on that dialect.
            str = "CREATE TABLE MucDichSuDung(MSMucDichSuDung AUTOINCREMENT, MSXa Text(20) null, SoHieuToBanDo int null, SoThuTuThua int null,   dienTich float null, ";
            str += " MucDichSuDung Text(20) null ,   MucDichSuDungGCN Text(20) null , MucDichSuDungQuyHoach Text(20) null , ";
            str += " MucDichSuDungChiTiet Text(255) null ,   SuDungChung yesno null, HanSuDung  Text(255) null,  ";
            str += " NguonGoc  Text(20) null, GhiChu memo null,  ";
            str += "   CONSTRAINT MucDichSuDung PRIMARY KEY (MSMucDichSuDung))";
            prd.DoSQL(str);

        }
        /// <summary>
        /// Creates DangKy with an AUTOINCREMENT key and the same parcel triple as MucDichSuDung,
        /// plus an owner key in MSChu. It is unguarded, so a failure propagates.
        /// </summary>
        private void createDangKy()
        {
            str = "CREATE TABLE DangKy(MSDangKy AUTOINCREMENT, MSXa Text(20) null, SoHieuToBanDo int null, SoThuTuThua int null,  ";
            str += " MSChu Text(20) null, SoPhatHanh Text(255) null, MaVach Text(255) null, DonDangKy int null, DangKy YesNo, GhiChu memo null ,  ";
            str += "   CONSTRAINT DangKy PRIMARY KEY (MSDangKy))";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Creates SoDiaChinh, a wide table that holds a parcel's details together with two sets of
        /// person fields (OngBa/HoTen and OngBa2/HoTen2). altThuaDat later adds GiayToVeNguonGoc
        /// and NgayDangKyLanDau to this table, so those ALTERs only succeed once this method has
        /// run.
        /// </summary>
        private void createSoDiaChinh()
        {
            str = "CREATE TABLE SoDiaChinh(MSSoDiaChinh AUTOINCREMENT, MSXa Text(20) null, MSChuSD Text(20) null, soToBanDo int , soThua int , diaChiThuaDat Text(255) null, dienTich float null, ";
            str += " dienTichDatO float null, dientich2 float null, DuDieuKienCapGiay yesno , taiLieuDoDacSuDung Text(255) null ,   hinhThucSuDung  Text(255) null, loaiDat  Text(255) null, ";
            str += " thoiHanSuDung Text(255) null ,   nguonGocSuDung  Text(255) null, maNguonGocSuDung  Text(255) null, MDSuDung Text(50) null, ";
            str += " nghiaVuTaiChinh memo null ,   hanCheSuDung  Text(255) null, quyenSuDungHanCheThuaDatLienKe  Text(255) null, ";
            str += " OngBa Text(50) null , HoTen Text(255) null, NamSinh Text(20) null,  SoCMND Text(20) null, DiaChi Text(255) null , ";
            str += " OngBa2 Text(50) null , HoTen2 Text(255) null, NamSinh2 Text(20) null, SoCMND2 Text(20) null, DiaChi2 Text(255) null , ";
            str += " soPhatHanhGCN Text(50) ,   SoVaoSoGCN  Text(250) null, ";
            // chuKySo is an OLEObject column, the Access type for binary content, while thoiDiemKy
            // is plain text.
            str += " thoiDiemKy  Text(255) null, chuKySo  OLEObject null, ";
            str += " QuaTrinhThayDoi memo null, fileType Text(50) ,   fileName  Text(50) null, ";
            str += " filePath  Text(255) null, "; 
            str += "   CONSTRAINT SoDiaChinh PRIMARY KEY (MSSoDiaChinh))";
            // Any failure here, for example on a second run when the table exists, is caught.
            // Instead of an exception, txtEven.Text is set to an empty string.
            try
            {
                prd.DoSQL(str);
            }
            catch
            {
                txtEven.Text = "";
            }
        }
        /// <summary>
        /// Shifts the ThuTu of LoaiGiayCN rows 1 to 10 so that position 1 is free, then inserts key
        /// 11 with ThuTu 1. Traced, the result is: key 11 gets 1, key 6 gets 2, key 1 gets 3, keys
        /// 4 and 5 keep 4 and 5, key 3 gets 6, key 2 gets 7, and keys 7 to 10 get 8 to 11.
        /// </summary>
        private void updateLoaiGCN()
        {
            str = "Update LoaiGiayCN set ThuTu = 2 Where MSLoaiGCN = 6 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 3 Where MSLoaiGCN = 1 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 4 Where MSLoaiGCN = 4 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 5 Where MSLoaiGCN = 5 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 6 Where MSLoaiGCN = 3 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 7 Where MSLoaiGCN = 2 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 8 Where MSLoaiGCN = 7 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 9 Where MSLoaiGCN = 8";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 10 Where MSLoaiGCN = 9 ";
            prd.DoSQL(str);
            str = "Update LoaiGiayCN set ThuTu = 11 Where MSLoaiGCN = 10 ";
            prd.DoSQL(str);
            // Key 11 is the value altThuaDat writes into ThuaDat.MSLoaiGCN for rows where it is
            // null, so such parcels point at this new row. The key and ThuTu are given as quoted
            // literals, unlike the numeric keys in the updates above.
            str = "Insert into LoaiGiayCN(MSLoaiGCN,VietTatLoaiGCN,  LoaiGCN, TenLoaiGCN, ThuTu ) Values ('11', '2014', 'GCN 2014 theo N§ 43/N§-CP', 'GCN QSD§ & QSHN¥ và TSKGLV§ theo N§ 43/N§-CP', '1')";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Marks a parcel as registered when its owner key appears in ChuSD with DN equal to 1 or
        /// -1; abs() accepts both signs. It writes ThuaDat.DaDangKy, which altThuaDat adds, so
        /// altThuaDat must run first. Rows that do not match keep their current value and are not
        /// reset.
        /// </summary>
        private void daDangKyThua()
        {
            str = "update ThuaDat set DaDangKy = True Where Ma_CSD  ";
            str += " in (Select Distinct Ma_CSD from ChuSD Where abs(DN) = 1 ) ";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Adds and retypes many ThuaDat columns, plus a few in ChiTietTaiLieuDoDac,
        /// TKDatNongNghiep, ChuSD and SoDiaChinh. It also normalises some data. Every statement is
        /// unguarded, so the first exception thrown stops all the steps after it.
        /// </summary>
        private void altThuaDat()
        {
            str = "ALTER TABLE ThuaDat add  NgayThayDoiSuDungDat  Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  SoTangHam  Text(20) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChiTietTaiLieuDoDac add  PhuongPhapDo  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChiTietTaiLieuDoDac add  DoChinhXac  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE TKDatNongNghiep ALTER COLUMN  TenLoaiDat Text(80) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  SoHieuBanDoGoc  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  NguonGocKhac  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  DienTichPhapLy  double Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  NgayGiaoGCN  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add   ThongTinNhaThayDoi  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add   TenCongTrinh  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  MDSDChiTiet2  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  ThoiDiemHinhThanhTaiSan  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add   HanSuDungDatO  Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  SuDungChung Text(12) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  MucDichChinh Text(12) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  UyQuyenKy YesNo Null";
            prd.DoSQL(str);
            // Rewrites specific star-separated Ma_MDSD codes to plus-joined ones, and only on
            // exact matches. For example, 'ONT*LNQ*' and 'ONT*LNK*' both become 'ONT+CLN', and
            // 'ONT*CLN*NTS*' becomes 'ONT+CLN+NTS'. Any other star form is left as it is.
            str = "Update ThuaDat set Ma_MDSD = 'ONT+CLN'  Where ma_MDSD = 'ONT*CLN*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ONT+CLN'  Where ma_MDSD = 'ONT*LNQ*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ONT+CLN'  Where ma_MDSD = 'ONT*LNK*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ODT+CLN'  Where ma_MDSD = 'ODT*CLN*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ODT+CLN'  Where ma_MDSD = 'ODT*LNQ*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ODT+CLN'  Where ma_MDSD = 'ODT*LNK*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ONT+BHK'  Where ma_MDSD = 'ONT*BHK*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ONT+NHK'  Where ma_MDSD = 'ONT*NHK*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'ONT+CLN+NTS'  Where ma_MDSD = 'ONT*CLN*NTS*' ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat ALTER COLUMN  NghiaVuTaiChinh Memo Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add  DiaChiChuCu Text(255) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  ALTER COLUMN  Dia_Danh Text(255) Null";
            prd.DoSQL(str);
            // DaDangKy is the column daDangKyThua fills, so this statement must run before that
            // method.
            str = "ALTER TABLE ThuaDat add COLUMN DaDangKy YesNo null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add COLUMN KhuDanCu YesNo null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add COLUMN MaVachCu TEXT(50) null ";
            prd.DoSQL(str);
            // Fills only null LoaiDon values, with 1. altThuaDat12 fills the same nulls with 0, so
            // whichever of the two runs first decides, because the second finds no nulls left.
            str = "update ThuaDat set LoaiDon = 1 Where LoaiDon is null ";
            prd.DoSQL(str);
            // The new column is filled right after it is added. 5 is the key that
            // CreateHinhThucSoHuu gives ThuTu 1.
            str = "ALTER TABLE ThuaDat add COLUMN HinhThucSoHuu Number null ";
            prd.DoSQL(str);
            str = "update ThuaDat set HinhThucSoHuu = 5 Where HinhThucSoHuu is null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add COLUMN SoHoSoGoc TEXT(50) null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add COLUMN KyHieuBienDong TEXT(50) null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add COLUMN HanCheQSDThuaLienKe TEXT(255) null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  NoiCapGCN Text(50) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  DonViCap int Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  GiayToVeNguonGoc Text(250) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  NgayDangKyLanDau Text(20) null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  NguoiKyGCN Text(250) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  NguoiKyGCNCu Text(250) Null";
            prd.DoSQL(str);
            // These two target SoDiaChinh and depend on createSoDiaChinh having created it.
            str = "ALTER TABLE SoDiaChinh  add  GiayToVeNguonGoc Text(250) null";
            prd.DoSQL(str);
            str = "ALTER TABLE SoDiaChinh  add  NgayDangKyLanDau Text(20) null";
            prd.DoSQL(str);

            // These ALTER COLUMN statements change the type of existing columns to float. They
            // need the columns to exist already; altThuaDat12 adds several of them, as double.
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  DienTichXayDung float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  DienTichSan float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  HinhThucSoHuuChung float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  HinhThucSoHuuRieng float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  DienTichXayDungCu float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  DienTichSanCu float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  HinhThucSoHuuChungCu float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  HinhThucSoHuuRiengCu float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  DienTichRungRieng float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  DienTichRungChung float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  ThoiHanSoHuuRung float Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add ChungGiayCN Memo Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ChuSD  add  DienThoai Text(20) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  DiaChiCu Text(255) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  DienTich2 Double Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  TachHop Byte Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  ThuaCuTach Byte Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  ChuyenMotPhanDT Double Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  CungGiayCN int Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  DotXetDuyet int Null";
            prd.DoSQL(str);
            str = "alter table ThuaDat add NamThanhLapBDCu Text(250) null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  CanCuPhapLy Memo Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  HanSuDung Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  SoPhatHanhGCN Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  SoPhatHanhCu Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  SoVaoSoGCNCu Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  SoGCN Text(150) Null";
            prd.DoSQL(str);
            str = "alter table ThuaDat add NamThanhLapBDCu Text(255) null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  CanCuPhapLy Memo Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  SoPhatHanhCu Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  ALTER COLUMN  SoVaoSoGCNCu Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  NgayVaoSoDiaChinh Text(25) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  MSLoaiGCN int Null";
            prd.DoSQL(str);
            // Runs right after MSLoaiGCN is added, so every parcel without a certificate type gets
            // 11, the row that updateLoaiGCN inserts.
            str = "Update ThuaDat set MSLoaiGCN = 11  Where MSLoaiGCN is null  ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  DiaChiNhaCu Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat  add  LoaiNha Text(255) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  LoaiNhaCu Text(255) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  KetCauCu Text(255) Null";
            prd.DoSQL(str);
            
            // Runs last, after MucDichChinh was added as Text(12) earlier in this method. It gives
            // every null the text value '1'.
            str = " update ThuaDat set  MucDichChinh = '1' Where MucDichChinh is null ";
            prd.DoSQL(str);

        }
        /// <summary>
        /// Adds further ThuaDat columns and two ChuSD columns, all nullable, and sets LoaiDon to 0
        /// where it is null. Nothing is guarded, so the first exception thrown ends the method.
        /// </summary>
        private void altThuaDat12()
        {
          
            str = "ALTER TABLE ThuaDat add  MaVach Text(255) Null";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add LoaiDon int Null";
            prd.DoSQL(str);
            // This null fill uses 0, where altThuaDat uses 1. updateNoiCapGCN treats 0 and
            // non-zero differently, so the order in which the two methods run changes how those
            // parcels are classified.
            str = "update ThuaDat set LoaiDon = 0 Where LoaiDon is null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add DienTichSan double null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add DiaChiNha Text(255)  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add ThoiDiemSuDungDat Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add CoQuanCapCu Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add ThongTinCayCoThayDoi Memo  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add ThongTinCayTrenGCNCu Memo  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add ThoiHanSoHuuCu Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NamHoanThanhXayDungCu Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add CapHangCu Text(255)  null ";
            prd.DoSQL(str);

            // Here these four columns are added as double. altThuaDat's ALTER COLUMN statements
            // retype the same names to float.
            str = "ALTER TABLE ThuaDat add HinhThucSoHuuRiengCu double  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add HinhThucSoHuuChungCu double  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add DienTichSanCu double  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add DienTichXayDungCu double  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add SoTangCu int  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add MDSDDatO Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NguonGocTat2 Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add ChuaDuDieuKien Text(255)  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add DiaChiNha Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NgayCapDatODiaPhuongKhac Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add SoGCNDatODiaPhuongKhacText(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add DTDatODiaPhuongKhac Text(255)  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add NgayCapDatODiaPhuong Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add SoGCNDatODiaPhuong Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add DTDatODiaPhuong Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NguonGocDatO Text(255)  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add HinhThucSoHuuRieng double  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add HinhThucSoHuuChung double  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add CapHang Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add CapHang Text(255)  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add NamHoanThanhXayDung Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add ThoiHanSoHuu Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add KetCau Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NguonGocTaoLapCay Memo  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add ThoiHanSoHuu Text(255)  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add  SoGCNDatODiaPhuongKhac Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add  NghiaVuTaiChinh Memo  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add DienTichCoRung double  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add HoSoGiaoRung Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NguonVonTrongRung Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add ThongTinRungTrenGCNCu Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add ThongTinRungCoThayDoi Text(255)  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add TuTrongRung YesNo  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NhaNuocGiaoKTT YesNo  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add NhanChuyenQuyen YesNo  null ";
            prd.DoSQL(str);
            str = "ALTER TABLE ThuaDat add MSTrangThaiRung int  null ";
            prd.DoSQL(str);

            // The last two statements extend ChuSD rather than ThuaDat.
            str = "ALTER TABLE ChuSD add MSCSDSH Text(255)  null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ChuSD add NgheNghiep Text(255)  null ";
            prd.DoSQL(str);
        }

        /// <summary>
        /// SELECT ... INTO creates the new table DiaDanh and copies every row of Dia_Danh into it.
        /// In Jet this needs DiaDanh not to exist yet. The statement is unguarded, so a failure
        /// propagates.
        /// </summary>
        private void updateDiaDanhTable()
        {
            str = "SELECT * INTO  DiaDanh FROM Dia_Danh ";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Sets NoiCapGCN and DonViCap on parcels where DonViCap is still null, so values already
        /// set are never overwritten.
        /// </summary>
        private void updateNoiCapGCN()
        {
            // LoaiDon 0 maps to 'CH' with DonViCap 0. Because the second update then sees DonViCap
            // as non-null for these rows, it cannot touch them.
            str = "update ThuaDat set  NoiCapGCN = 'CH' , DonViCap = 0 Where LoaiDon = 0 and DonViCap is null ";
            prd.DoSQL(str);
            // Any non-zero LoaiDon maps to 'CS' with DonViCap 2. A row whose LoaiDon is null
            // matches neither update, since under SQL's null rules both comparisons are unknown.
            str = "update ThuaDat set  NoiCapGCN = 'CS', DonViCap = 2 Where LoaiDon <> 0 and DonViCap is null ";
            prd.DoSQL(str);
        }
    }
}
