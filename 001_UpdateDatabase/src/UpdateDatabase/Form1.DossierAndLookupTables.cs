/*
 * Builds and runs the Access (Jet) SQL that adds and fills tables for a land-records database.
 * Each method writes one statement at a time into the shared str field and passes it to prd.DoSQL
 * before writing the next. Most methods create a table and, for lookup tables, seed it with fixed
 * code and label rows. updateMDSDTT25 and updateLoaiDatChiTiet instead delete, recode and relabel
 * existing LoaiDat rows, and the first also widens one ChuSD column. No method checks whether its
 * table or rows already exist, so a repeat run depends on how DoSQL handles a failed CREATE or a
 * duplicate key.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates the HoSo table in one CREATE statement built from several string pieces, then
        /// hands it to DoSQL once. Nothing reaches the database until the final piece, including
        /// the key constraint, has been appended.
        /// </summary>
        private void updateHoSo()
        {
            //Create Table HoSo
            str = "CREATE TABLE HoSo(MSHoSo AUTOINCREMENT, MSXa Text(20) null, ToBanDo int null, ThuaSo int null, MSChuSD int null,  ";
            // Each appended piece must keep its separating comma and spaces. For example, the
            // first piece ends with "MSChuSD int null,  " and this one starts with " DotHoSo",
            // which gives a valid column list. Dropping either comma would merge two column
            // definitions into one invalid clause.
            str += " DotHoSo Text(20) null,SoBienNhan Text(27) null,NgayHenTra Text(20) null,  ";
            // The date-like columns (NgayHenTra, NgayTra, NgayQuyetDinh and the others) are
            // declared as Text, so sorting or comparing them in SQL is a string comparison, not a
            // date comparison.
            str += " NgayTra Text(27) null, LoaiQuyetDinh int null, QuyetDinhSo Memo null, NgayQuyetDinh Text(50) null,NguoiKyQuyetDinh Text(100) null, ";
            str += " SoToTrinh Text(27) null, NgayToTrinh Text(20) null, NgayChuyenUBND Text(20) null, NgayNhanTuUBND Text(20) null, ";
            str += " SoVanBanThue Text(27) null, NgayVanBanThue Text(20) null, LoaiTaiLieuBanDo int null, KyHieuBanVe Text(20) null, ";
            str += " TyLeBanVe Text(20) null, NgayLapBanVe Text(20) null, DonViDoVe int null, CoQuanKiemDinh Text(250) null, ";
            // The bit columns here and below are declared without "null", unlike the columns
            // around them, so each is a plain Yes/No flag.
            str += " NgayKiemDinh Text(20) null, PhuHopHanhLangKyThuat bit, GhiChuHanhLangkyThuat Memo null,";
            str += " TranhChap bit, GhiChuTranhChap Memo null, NhaDienNhaNuocQuanLy bit, GhiChuNhaDienNhaNuocQuanLy Memo null,  ";
            str += " CanBoThuLy int null, NgayThuLy Text(20) null, CanBoThamTra int null, NgayThamTra Text(20) null,  ";
            str += " DaThucHienNghiaVuTaiChinh bit, GhiChuNghiaVuTaiChinh Memo null,DaCapGiayChungNhan bit, YKienCuaVPDK memo null, CoQuanThuLyCapGiayChungNhan Text(255) null,  ";
            // The key is the triple of map sheet, parcel number and MSXa, not the autoincrement
            // MSHoSo. Two rows with ToBanDo 5 and ThuaSo 12 may coexist if their MSXa differs, but
            // a second row repeating all three values is rejected.
            str += " CONSTRAINT HoSo PRIMARY KEY (ToBanDo,ThuaSo, MSXa))";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Creates LoaiGiayCN and inserts ten fixed rows. ThuTu sets the display order
        /// independently of the key. For example, key 6 gets ThuTu 1 and key 1 gets ThuTu 2, so
        /// sorting by ThuTu lists key 6 first. Sorting by MSLoaiGCN lists key 1 first.
        /// </summary>
        private void updateLoaiGCN1()
        {

            //Create Table LoaiGiayCN
            str = "CREATE TABLE LoaiGiayCN(MSLoaiGCN Number, LoaiGCN Text(255) null, TenLoaiGCN Memo null, VietTatLoaiGCN Text(20) null, ThuTu int null, CONSTRAINT LoaiGiayChungNhan PRIMARY KEY (MSLoaiGCN))";
            // Every value, including the numeric key and ThuTu, is written as a quoted literal. A
            // maintainer adding rows should follow the same column and value pairing, because the
            // column lists differ between statements.
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN, VietTatLoaiGCN, ThuTu ) Values ('6', 'GiÊy chøng nhËn theo NghÞ ®Þnh 88/2009', 'GiÊy chøng nhËn quyÒn sö dông ®Êt, quyÒn së h÷u nhµ vµ tµi s¶n g¾n liÒn víi ®Êt theo NghÞ ®Þnh 88/2009/N§-CP', '88', '1')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN, VietTatLoaiGCN,  ThuTu ) Values ('1', 'GiÊy chøng nhËn 2003', 'GiÊy chøng nhËn QuyÒn sö dông ®Êt theo NghÞ ®Þnh 181/N§-CP LuËt ®Êt ®ai 2003', '2003', '2')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN , VietTatLoaiGCN, ThuTu) Values ('4', 'GiÊy chøng nhËn theo NghÞ ®Þnh 90', 'GiÊy chøng nhËn quyÒn së h÷u nhµ ë vµ QuyÒn sö dông ®Êt ë theo NghÞ ®Þnh 90/N§-CP', '90', '3')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN ,VietTatLoaiGCN,  ThuTu) Values ('5', 'GiÊy chøng nhËn theo Q§ 95', 'GiÊy chøng nhËn së h÷u c«ng tr×nh theo Quy ®Þnh 95', '95', '4')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN , VietTatLoaiGCN, ThuTu) Values ('3', 'GiÊy chøng nhËn theo NghÞ ®Þnh 60', 'GiÊy chøng nhËn quyÒn së h÷u nhµ ë vµ quyÒn sö dông ®Êt ë theo NghÞ ®Þnh 60/N§-CP', '60','5')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN, VietTatLoaiGCN, ThuTu ) Values ('2', 'GiÊy chøng nhËn theo LuËt ®Êt ®ai 1993', 'GiÊy chøng nhËn quyÒn sö dông ®Êt theo LuËt ®Êt ®ai 1993', '1993','6')";
            prd.DoSQL(str);
            // The rows for keys 7 to 10 name only four columns, so VietTatLoaiGCN stays null for
            // them. Any code that reads the abbreviation must allow for null on these four rows.
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN ,  ThuTu) Values ('7', 'GiÊy hîp thøc hãa', 'GiÊy hîp thøc hãa', '7')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN, ThuTu ) Values ('8', 'GiÊy chøng nhËn kh¸c', 'GiÊy chøng nhËn kh¸c', '8')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN, ThuTu ) Values ('9', 'GiÊy phÐp x©y dùng', 'GiÊy phÐp x©y dùng', '9')";
            prd.DoSQL(str);
            str = "Insert into LoaiGiayCN(MSLoaiGCN, LoaiGCN, TenLoaiGCN, ThuTu ) Values ('10', 'GiÊy phÐp mua b¸n, chuyÓn quyÒn', 'GiÊy phÐp mua b¸n, chuyÓn quyÒn', '10')";
            prd.DoSQL(str);

        }

        /// <summary>
        /// Creates LoaiKetCau and seeds keys 1 to 10. Each insert fills only the key and the label,
        /// so KyHieuLoaiKetCau is null on every seeded row.
        /// </summary>
        private void updateLoaiKetCau()
        {
            //Loai Ket Cau
            str = "CREATE TABLE LoaiKetCau(MSLoaiKetCau int, LoaiKetCau Text(255) null, KyHieuLoaiKetCau Text(20) null, CONSTRAINT LoaiKetCau PRIMARY KEY (MSLoaiKetCau))";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('1', 'V¸ch g¹ch, sµn BTCT, m¸i BTCT')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('2', 'V¸ch g¹ch, sµn BTCT, m¸iI ngãi')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('3', 'V¸ch g¹ch, sµn BTCT, m¸iI t«n')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('4', 'V¸ch g¹ch, sµn gç, m¸i t«n')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('5', 'V¸ch g¹ch, m¸i t«n')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('6', 'V¸ch v¸n, m¸i t«n')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('7', 'V¸ch v¸n, m¸i l¸')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('8', 'V¸ch v¸n, sµn g¹ch, m¸i t«n')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('9', 'V¸ch t«n, m¸i t«n')";
            prd.DoSQL(str);
            str = "Insert into LoaiKetCau(MSLoaiKetCau, LoaiKetCau ) Values ('10', 'V¸ch l¸, m¸i l¸')";
            prd.DoSQL(str);

        }

        /// <summary>
        /// Creates LoaiNha with an int key and a label, then inserts keys 1 to 8 one statement at a
        /// time.
        /// </summary>
        private void updateLoaiNha()
        {
            //Loai Nha
            str = "CREATE TABLE LoaiNha(MSLoaiNha int, LoaiNha Text(255) null, CONSTRAINT LoaiNha PRIMARY KEY (MSLoaiNha))";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('1', 'Nhµ ë')";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('2', 'Nhµ t¹m')";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('3', 'Nhµ v¨n phßng')";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('4', 'Nhµ x\u00ADëng')";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('5', 'Nhµ kho')";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('6', 'Nhµ kho t¹m')";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('7', 'Chuång tr¹i')";
            prd.DoSQL(str);
            str = "Insert into LoaiNha(MSLoaiNha, LoaiNha ) Values ('8', 'L¸n tr¹i')";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Creates TaiLieuDoDac and inserts keys 1 to 9 with their labels. A duplicate key in a
        /// later insert would be rejected by the primary key.
        /// </summary>
        private void updateLoaiTaiLieuDoDac()
        {
            //Loai Tai Lieu Do Dac
            str = "CREATE TABLE TaiLieuDoDac(MSTaiLieuDoDac int, TaiLieuDoDac Text(255) null, CONSTRAINT TaiLieuDoDac PRIMARY KEY (MSTaiLieuDoDac))";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('1', 'B¶n ®å ®Þa chÝnh chÝnh quy')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('2', 'B¶n ®å gi¶i thöa')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('3', 'TrÝch ®o ®Þa chÝnh')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('4', 'B×nh ®å ¶nh ch\u00ADa n¾n')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('5', 'B¶n ®å hiÖn tr¹ng')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('6', 'S¬ ®å nÒn')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('7', 'B¶n ®å chØnh lý')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('8', 'B¶n ®å 02')";
            prd.DoSQL(str);
            str = "Insert into TaiLieuDoDac(MSTaiLieuDoDac, TaiLieuDoDac ) Values ('9', 'B¶n ®å 299')";
            prd.DoSQL(str);

        }

        /// <summary>
        /// Adds a single row keyed '3' to LoaiDon. It creates nothing, so LoaiDon must already
        /// exist with LoaiDon and TenLoaiDon columns when this runs.
        /// </summary>
        private void loaiDon()
        {
            str = "Insert into LoaiDon(LoaiDon, TenLoaiDon) Values ('3', 'CÊp míi BiÕn ®éng')";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Creates LoaiQuyetDinh and inserts keys 1 to 5. Key 2 is inserted before key 1, which has
        /// no effect on the result because rows are identified by the key, not by insert order.
        /// Nothing in these statements links this table to HoSo.LoaiQuyetDinh, so the database does
        /// not enforce that the two match.
        /// </summary>
        private void updateLoaiQuyetDinh()
        {
            //LoaiQuyetDinh
            str = "CREATE TABLE LoaiQuyetDinh(MSLoaiQuyetDinh int, TenLoaiQuyetDinh Text(255) null, CONSTRAINT LoaiQuyetDinh PRIMARY KEY (MSLoaiQuyetDinh))";
            prd.DoSQL(str);
            str = "Insert into LoaiQuyetDinh(MSLoaiQuyetDinh, TenLoaiQuyetDinh ) Values ('2', 'QuyÕt ®Þnh giao ®Êt')";
            prd.DoSQL(str);
            str = "Insert into LoaiQuyetDinh(MSLoaiQuyetDinh, TenLoaiQuyetDinh ) Values ('1', 'QuyÕt ®Þnh cÊp giÊy chøng nhËn')";
            prd.DoSQL(str);
            str = "Insert into LoaiQuyetDinh(MSLoaiQuyetDinh, TenLoaiQuyetDinh ) Values ('3', 'QuyÕt ®Þnh cho thuª ®Êt')";
            prd.DoSQL(str);
            str = "Insert into LoaiQuyetDinh(MSLoaiQuyetDinh, TenLoaiQuyetDinh ) Values ('4', 'QuyÕt ®Þnh biÕn ®éng')";
            prd.DoSQL(str);
            str = "Insert into LoaiQuyetDinh(MSLoaiQuyetDinh, TenLoaiQuyetDinh ) Values ('5', 'QuyÕt ®Þnh kh¸c')";
            prd.DoSQL(str);
        }

        private void updateUser()
        {
        }


        /// <summary>
        /// Creates PaperPath keyed on MSXa rather than on the autoincrement MSPaperPath. That
        /// allows at most one PaperPath row per MSXa value, and a second insert for the same MSXa
        /// is rejected.
        /// </summary>
        private void updatePaperPath()
        {
            str = "CREATE TABLE PaperPath(MSPaperPath AUTOINCREMENT, MSXa Text(20) null, PaperPath Text(255) null, CONSTRAINT PaperPath PRIMARY KEY (MSXa))";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Creates HoSoQuet with the same kind of three-part key as HoSo: sheet number, parcel
        /// number and MSXa. The old sheet and parcel values sit in separate Text columns outside
        /// the key.
        /// </summary>
        private void updateHoSoQuet()
        {
            //Create Table HoSoQuet
            str = "CREATE TABLE HoSoQuet(MSHoSoQuet AUTOINCREMENT, MSXa Text(20) null, MSChuSD Text(20) null, HoTen Text(255) null, SoCMND Text(20) null, SoHieuToBanDo int null, SoThuTuThua int null,   ";
            // MSChuSD is Text(20) in this table, while HoSo declares it int. Code that matches the
            // two columns needs to account for the different types.
            str += " SoHieuToBanDoCu Text(100) null, SoThuTuThuaCu Text(100) null, LoaiGiay int null,SoGiayChungNhan Text(50) null,  NgayCap Text(50) null,  ";
            str += " SoVaoSo Text(100) null, SoGCNDauTu Text(100) null,  SoHoSo Text(100) null, ";
            str += " SoBienNhan Text(100) null, SoHoSoGoc Text(100) null, KhoHoSo Text(50) null, DayHoSo Text(50) null, ";
            str += " HopHoSo Text(50) null, ViTriHoSo Text(50) null, SoVaoSoCu Text(100) null, ";
            str += " NgayVaoSoCu Text(20) null, SoHoSoGocCu Text(100) null, ";
            // The piece before this one ends with a comma, which is what separates the last column
            // definition from the CONSTRAINT clause.
            str += " CONSTRAINT HoSoQuet PRIMARY KEY (SoHieuToBanDo,SoThuTuThua, MSXa))";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Creates Paper keyed only on its autoincrement MSPaper. No key or constraint is placed on
        /// MSHoSoQuet, so many Paper rows can carry the same MSHoSoQuet value.
        /// </summary>
        private void updatePaper()
        {
            //Create Table Paper
            str = "CREATE TABLE Paper(MSPaper AUTOINCREMENT, MSHoSoQuet int null, MSXa Text(20) null, Num int null, ";
            // LichSu is a Yes/No column and CapLichSu is numeric. Both are declared without
            // "null", unlike the Text columns beside them.
            str += " FileName Text(255) null, FilePath Text(255) null, LoaiGiayTo Text(255) null, LichSu YesNo, CapLichSu number, GhiChu Text(255) null, ";
            str += " CONSTRAINT HoSo PRIMARY KEY (MSPaper))";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Reworks the LoaiDat land-use codes in a fixed order: delete rows, then rename codes,
        /// then relabel, then set MDSuDungGCN, and finally alter ChuSD. The order matters because
        /// several later updates select rows by the new codes that the earlier renames produce.
        /// </summary>
        private void updateMDSDTT25()
        {
            //Xoa nhung loai dat khong su dung
            str = "delete from LoaiDat Where MDSuDung = 'LNC' or MDSuDung = 'LNQ' or MDSuDung = 'LNK' ";
            str += " or MDSuDung = 'RSN' or MDSuDung = 'RST' or MDSuDung = 'RSK' or MDSuDung = 'RSM'";
            str += " or MDSuDung = 'RPN' or MDSuDung = 'RPT' or MDSuDung = 'RPK' or MDSuDung = 'RPM'";
            str += " or MDSuDung = 'RDN' or MDSuDung = 'RDT' or MDSuDung = 'RDK' or MDSuDung = 'RDM'";
            str += " or MDSuDung = 'TSL' or MDSuDung = 'TSN' ";
            str += " or MDSuDung = 'COC'";
            str += " or MDSuDung = 'ONT*LNK*' or MDSuDung = 'ONT*LNQ*' or  MDSuDung = 'ONT*LNC*'";
            str += " or MDSuDung = 'ONT*TSL*' or MDSuDung = 'ONT*COC*'";
            str += " or MDSuDung = 'ONT*LNC*TSL*' ";
            str += " or MDSuDung = 'ONT*RSN*' or MDSuDung = 'ONT*RST*' or MDSuDung = 'ONT*RKT*' ";
            str += " or MDSuDung = 'ODT*LNK*' or MDSuDung = 'ODT*LNQ*' or  MDSuDung = 'ODT*LNC*'";
            str += " or MDSuDung = 'ODT*TSL*' or MDSuDung = 'ODT*COC*'";
            str += " or MDSuDung = 'ODT*LNC*TSL*' ";
            str += " or MDSuDung = 'ODT*RSN*' or MDSuDung = 'ODT*RST*' or MDSuDung = 'ODT*RKT*' ";
            str += " or MDSuDung = 'TON*LNC*' or MDSuDung = 'TON*LNQ*'";
            prd.DoSQL(str);
            // A second, separate delete removes the two *HNK* combinations. It works the same way
            // whether or not the first delete matched any rows.
            str = "delete from LoaiDat Where MDSuDung = 'ONT*HNK*' or MDSuDung = 'ODT*HNK*' ";
            prd.DoSQL(str);
            //Thay doi ten mot so loai dat
            str = "Update LoaiDat set MDSuDung = 'TON*CLN*', Ten_LD = '      §Êt t«n gi¸o vµ §Êt trång c©y l©u n¨m'   Where  MDSuDung = 'TON*LNK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDung = 'ONT*NTS*', Ten_LD = '      §Êt ë t¹i n«ng th«n vµ §Êt nu«i trång thuû s¶n'   Where  MDSuDung = 'ONT*TSN*' ";
            prd.DoSQL(str);
            // Both spellings, with and without the trailing '*', are folded into the same new code
            // 'ONT*CLN*NTS*'.
            str = "Update LoaiDat set MDSuDung = 'ONT*CLN*NTS*', Ten_LD = '      §Êt ë t¹i n«ng th«n, ®Êt trång c©y l©u n¨m vµ ®Êt nu«i trång thuû s¶n'   Where  MDSuDung = 'ONT*LNC*TSN*' or MDSuDung = 'ONT*LNC*TSN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDung = 'ONT*RSX*', Ten_LD = '      §Êt ë t¹i n«ng th«n vµ §Êt rõng s¶n xuÊt'   Where  MDSuDung = 'ONT*RSM*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDung = 'ODT*NTS*', Ten_LD = '      §Êt ë t¹i ®« thÞ vµ §Êt nu«i trång thuû s¶n'   Where  MDSuDung = 'ODT*TSN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDung = 'ODT*CLN*NTS*', Ten_LD = '      §Êt ë t¹i ®« thÞ, ®Êt trång c©y l©u n¨m vµ ®Êt nu«i trång thuû s¶n'   Where  MDSuDung = 'ODT*LNC*TSN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDung = 'ODT*RSX*', Ten_LD = '      §Êt ë t¹i ®« thÞ vµ §Êt rõng s¶n xuÊt'   Where  MDSuDung = 'ODT*RSM*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt x©y dùng c«ng tr×nh sù nghiÖp kh¸c'   Where  MDSuDung = 'DSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt ë t¹i n«ng th«n vµ §Êt c¬ së t«n gi¸o'   Where  MDSuDung = 'ONT*TON*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt ë t¹i n«ng th«n vµ §Êt c¬ së tÝn ng\u00ADìng'   Where  MDSuDung = 'ONT*TIN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt ë t¹i ®« thÞ vµ §Êt c¬ së t«n gi¸o'   Where  MDSuDung = 'ODT*TON*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt ë t¹i ®« thÞ vµ §Êt c¬ së tÝn ng\u00ADìng'   Where  MDSuDung = 'ODT*TIN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt x©y dùng trô së c¬ quan'   Where  MDSuDung = 'TSC' ";
            prd.DoSQL(str);
            // TSK is renamed to DTS here. updateLoaiDatChiTiet flags DTS, so that row is only
            // flagged if this rename has already run.
            str = "Update LoaiDat set MDSuDung = 'DTS', Ten_LD = '     §Êt x©y dùng trô së cña tæ chøc sù nghiÖp'   Where  MDSuDung = 'TSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt x©y dùng c¬ së v¨n ho¸'   Where  MDSuDung = 'DVH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt x©y dùng c¬ së y tÕ'   Where  MDSuDung = 'DYT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt x©y dùng c¬ së gi¸o dôc vµ ®µo t¹o'   Where  MDSuDung = 'DGD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt x©y dùng c¬ së thÓ dôc thÓ thao'   Where  MDSuDung = 'DTT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt x©y dùng c¬ së khoa häc c«ng nghÖ'   Where  MDSuDung = 'DKH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt x©y dùng c¬ së dÞch vô x· héi'   Where  MDSuDung = 'DXH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt sö dông cho ho¹t ®«ng kho¸ng s¶n'   Where  MDSuDung = 'SKS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt s¶n xuÊt vËt liÖu x©y dùng, lµm gèm sø'   Where  MDSuDung = 'SKX' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt cã di tÝch lÞch sö - v¨n hãa'   Where  MDSuDung = 'DDT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = ' §Êt lµm nghÜa trang, nghÜa ®Þa, nhµ tang lÔ, nhµ háa t¸ng'   Where  MDSuDung = 'NTD' ";
            prd.DoSQL(str);
            // These updates select by codes that the earlier renames may have just created, such
            // as ONT*RSX*, ODT*NTS* and ONT*NTS*, and overwrite their Ten_LD again. Moving them
            // ahead of the renames would leave the renamed rows with the labels set above. The
            // leading spaces are stored as part of Ten_LD, so comparing against unpadded text
            // won't match.
            str = "Update LoaiDat set Ten_LD = '      §Êt ë t¹i n«ng th«n vµ §Êt  trång c©y l©u n¨m'   Where  MDSuDung = 'ONT*CLN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt ë t¹i n«ng th«n vµ §Êt rõng s¶n xuÊt'   Where  MDSuDung = 'ONT*RSX*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt ë t¹i ®« thÞ vµ §Êt nu«i trång thuû s¶n'   Where  MDSuDung = 'ODT*NTS*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt ë t¹i n«ng th«n vµ §Êt nu«i trång thuû s¶n'   Where  MDSuDung = 'ONT*NTS*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '      §Êt ë t¹i ®« thÞ vµ §Êt rõng s¶n xuÊt'   Where  MDSuDung = 'ODT*RSX*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt quèc phßng'   Where  MDSuDung = 'CQP' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt an ninh'   Where  MDSuDung = 'CAN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '   §Êt x©y dùng trô së c¬ quan'   Where  MDSuDung = 'TSC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = ' §Êt c¬ së t«n gi¸o'   Where  MDSuDung = 'TON' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = ' §Êt c¬ së tÝn ng\u00ADìng'   Where  MDSuDung = 'TIN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set Ten_LD = '         §Êt trång lóa cßn l¹i'   Where  MDSuDung = 'LUK' ";
            prd.DoSQL(str);
            // 'TON*CLN*' matches the row that was renamed from 'TON*LNK*' earlier in this method.
            // That row now also gets its ThuTu, Ma_LD and a new Ten_LD.
            str = "Update LoaiDat set ThuTu = '2.3.1.3', Ma_LD = '6118', Ten_LD = '   §Êt c¬ së t«n gi¸o vµ §Êt trång c©y l©u n¨m'  Where  MDSuDung = 'TON*CLN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.3.1.1', Ten_LD = '   §Êt c¬ së t«n gi¸o vµ §Êt b»ng trång c©y hµng n¨m kh¸c`'   Where  MDSuDung = 'TON*BHK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.3.1.2', Ten_LD = '   §Êt c¬ së t«n gi¸o vµ §Êt n\u00AD¬ng rÉy trång c©y hµng n¨m kh¸c'   Where  MDSuDung = 'TON*NHK*' ";
            prd.DoSQL(str);
            // For each listed combination code, MDSuDungGCN is set equal to MDSuDung. Rows not
            // listed keep whatever MDSuDungGCN value they already had.
            str = "Update LoaiDat set MDSuDungGCN = 'ONT*LUN*'   Where  MDSuDung = 'ONT*LUN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDungGCN = 'ONT*LUC*'   Where  MDSuDung = 'ONT*LUC*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDungGCN = 'ONT*LUK*'   Where  MDSuDung = 'ONT*LUK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDungGCN = 'ODT*LUN*'   Where  MDSuDung = 'ODT*LUN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDungGCN = 'ODT*LUC*'   Where  MDSuDung = 'ODT*LUC*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDungGCN = 'ODT*LUK*'   Where  MDSuDung = 'ODT*LUK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDungGCN = 'ODT*TIN*'   Where  MDSuDung = 'ODT*TIN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set MDSuDungGCN = 'ODT*TON*'   Where  MDSuDung = 'ODT*TON*' ";
            prd.DoSQL(str);
            // The condition also matches 'OCT', so rows already converted are matched again and
            // rewritten with the same values. Rows left as 'OTC' are converted.
            str = "Update LoaiDat set MDSuDung = 'OCT', MDSuDungGCN= 'OCT'   Where  MDSuDung = 'OTC' or MDSuDung = 'OCT' ";
            prd.DoSQL(str);
            //Thay doi so QDTL cua nguoi nuoc ngoai
            str = "ALTER TABLE ChuSD  ALTER COLUMN  So_QDTL Text(150) Null";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Sets the ChiTiet flag on LoaiDat in two phases: null values become 0, then the listed
        /// codes become 1. No statement sets a row back to 0, so a row flagged 1 before stays 1.
        /// Running the method twice gives the same result.
        /// </summary>
        private void updateLoaiDatChiTiet()
        {

            //Update Chi tiet
            str = "Update LoaiDat set  ChiTiet  = 0 Where ChiTiet is Null";
            prd.DoSQL(str);
            // The codes are split over several statements, each an OR chain of exact matches. A
            // code absent from all of them keeps the value from the step above, for example 0 for
            // a row that was null.
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'LUC' or MDSuDung = 'LUN' or MDSuDung = 'LUK' or MDSuDung = 'BHK' or MDSuDung = 'NHK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'CLN' or MDSuDung = 'NTS' or MDSuDung = 'RSX' or MDSuDung = 'RPH' or MDSuDung = 'RDD' or MDSuDung = 'LMU' or MDSuDung = 'NKH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'ONT' or MDSuDung = 'ODT' or MDSuDung = 'TSC' or MDSuDung = 'CQP' or MDSuDung = 'CAN' ";
            prd.DoSQL(str);
            // DTS here only matches after updateMDSDTT25 has renamed TSK to DTS. A row still coded
            // TSK is not in any list, so it is left at 0 or its prior value.
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'DTS' or MDSuDung = 'DVH' or MDSuDung = 'DXH' or MDSuDung = 'DYT' or MDSuDung = 'DGD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'DTT' or MDSuDung = 'DKH' or MDSuDung = 'DNG' or MDSuDung = 'DSK' or MDSuDung = 'SKK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'SKN' or MDSuDung = 'SKT' or MDSuDung = 'TMD' or MDSuDung = 'SKC' or MDSuDung = 'SKS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'SKX' or MDSuDung = 'DGT' or MDSuDung = 'DTL' or MDSuDung = 'DDT' or MDSuDung = 'DDL' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'DSH' or MDSuDung = 'DKV' or MDSuDung = 'DNL' or MDSuDung = 'DBV' or MDSuDung = 'DCH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'DRA' or MDSuDung = 'DCK' or MDSuDung = 'TON' or MDSuDung = 'TIN' or MDSuDung = 'NTD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'SON' or MDSuDung = 'MNC' or MDSuDung = 'PNK' or MDSuDung = 'BCS' or MDSuDung = 'DCS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set  ChiTiet  = 1 Where MDSuDung = 'NCS' or MDSuDung = 'MVT' or MDSuDung = 'MVR' or MDSuDung = 'MVK'  ";
            prd.DoSQL(str);
        }
    }
}
