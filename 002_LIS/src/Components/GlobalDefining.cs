/*
 * Holds application-wide settings as public static fields that any code can read or overwrite: an
 * OLE DB connection string, a message caption, build and version text, flags, code and name
 * strings, two SQL statements and a comma-joined list of numeric strings. All values come from
 * static initializers run when the type is first used. Because nothing is per-instance, a change
 * made anywhere is seen by every caller, and no locking guards these fields.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace LIS.Components
{
    public class GlobalDefining
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public static TaskbarNotifier tnMellazaNotifier;
        /// <summary>
        /// Built once from Application.StartupPath, so the .mdb file is found in the Database
        /// folder beside the executable whatever the current directory is.
        /// </summary>
        public static string sConn = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Application.StartupPath + "\\Database\\qlrdvnTN.mdb; ";
        public static string messCaption = "MELLAZA23TN - Thông báo";
        public static string Build = "08/02/2023";
        public static string VERSION_USING = "02.08.23.0125";
        /// <summary>
        /// Starts empty, unlike VERSION_USING, which is fixed in code.
        /// </summary>
        public static string VERSION_NEWEST_NET = string.Empty;
        public static bool FREEKEY = true; //chuyen sang free
        public static string PRVLICENCE = string.Empty;
        public static bool VISA = false; //tru beta thi la false
        public static bool bTinh = false;

        /// <summary>
        /// This field and the string fields after it through strSubFolder start as empty strings,
        /// not null, so reading one before assignment gives "" instead of failing on a member call.
        /// </summary>
        public static string strMaXa = string.Empty;
        public static string strMaXa2 = string.Empty;
        public static string strMaHuyen = string.Empty;
        public static string strMaTinh = string.Empty;

        public static string TenXa = string.Empty;
        public static string TenHuyen = string.Empty;
        public static string TenTinh = string.Empty;

        public static string strTieuDe = string.Empty;
        public static string strNguoiDangKy = string.Empty;
        public static string strDaiDienKhuPho = string.Empty;
        public static string strChucVuDaiDienKhuPho = string.Empty;
        public static string strDaiDienUBND = string.Empty;
        public static string strChucVuDaiDienUBND = string.Empty;
        public static string strPaperPath = string.Empty;
        public static string strSubFolder = string.Empty;


        /// <summary>
        /// Character codes 13 and 10 give "\r\n".
        /// </summary>
        public static string CRLF = Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString(); // carriage return line feed 

        
        /// <summary>
        /// SELECT INTO creates the table MucDichSuDung from a UNION of four queries over CHUSD
        /// joined to THUADAT on Ma_CSD, so that table must not already exist. A parcel with
        /// DienTichTho null or 0 gives one row with the whole Dien_Tich and full codes. A parcel
        /// with DienTichTho set gives a DienTichTho row using left(code,3) and a remainder row
        /// using MID(code,5,3), and any parcel with nonzero DienTich2 gives a row using
        /// right(code,3). UNION drops exact duplicate rows.
        /// </summary>
        public static string strCreateTableMDSD = @"Select *  into MucDichSuDung   From ( select b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua  , Dien_Tich  as DienTich, Ma_LD as MaLoaiDat, Ma_MDSD  as MucDichSuDung, MDSDKiemKe as  MucDichSuDungGCN,   MDSDQuyHoach as MucDichSuDungQuyHoach, MDSDChiTiet as MucDichSuDungChiTiet, HanSuDung,    NguonGocTat as NguonGoc  ,  MucDichChinh  ,  SuDungChung, SoPhatHanhGCN,SoGCN, DuDieuKienCapGiay,     ToCu, ThuaCu, DienTichCu, MDSDCu, DienTichCu     From  CHUSD a, THUADAT b    Where a.Ma_CSD = b.Ma_CSD and (DienTichTho is null or DienTichTho = 0 )      union   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua    , DienTichTho  as DienTich, Ma_LD as MaLoaiDat, left(Ma_MDSD,3)  as MucDichSuDung,  left(MDSDKiemKe,3) as  MucDichSuDungGCN,   left(MDSDQuyHoach,3)  as MucDichSuDungQuyHoach, MDSDDatO as MucDichSuDungChiTiet, IIF(HanSuDungDatO is not null ,b.HanSuDungDatO, 'L©u dµi' ) AS HanSuDung,    NguonGocDatO as NguonGoc   , left(MucDichChinh,1)   , left(SuDungChung,1) ,SoPhatHanhGCN,SoGCN, DuDieuKienCapGiay,     ToCu, ThuaCu, DienTichThoCu as DienTichCu, IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu, Instr (MDSDCu, '+') - 1), MDSDCu) ,     IIF(DienTichThoCu <>0 and DienTichThoCu is not null , DienTichThoCu ,DienTichTho) as DienTichCu2     From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD      and DienTichTho <> 0 and  DienTichTho is not null   union     select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua, DienTich2  as DienTich,  Ma_LD as MaLoaiDat, left(right(Ma_MDSD,3),3) , left(right(MDSDKiemKe,3),3) as  MucDichSuDungGCN,   left(right(MDSDQuyHoach,3),3) as MucDichSuDungQuyHoach, MDSDChiTiet2 as MucDichSuDungChiTiet, HanSuDung2,  NguonGocTat2 as NguonGoc     , left(right(MucDichChinh,1),1)   , left(right(SuDungChung,1),1) , SoPhatHanhGCN,SoGCN,DuDieuKienCapGiay,     ToCu, ThuaCu, DienTich2 , MDSDCu,     DienTich2 as DienTichCu2    From  CHUSD   a, THUADAT b      Where  a.Ma_CSD = b.Ma_CSD       and DienTich2 <>0  and DienTich2 is not null   union     select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua    , IIF(DienTichTho <>0 and DienTichTho is not null, IIF(DienTich2 <>0 and DienTich2 is not null, DIEN_TICH - DienTichTho - DienTich2,  DIEN_TICH - DienTichTho) ,  DIEN_TICH)  as DienTich,    Ma_LD as MaLoaiDat, MID(Ma_MDSD,5,3)  as MucDichSuDung,  MID(MDSDKiemKe,5,3) as  MucDichSuDungGCN,   MID(MDSDQuyHoach,5,3)  as MucDichSuDungQuyHoach, MDSDChiTiet as MucDichSuDungChiTiet, HanSuDung, NguonGocTat as NguonGoc  , MID(MucDichChinh,3,1)   , MID(SuDungChung,3,1) , SoPhatHanhGCN,SoGCN, DuDieuKienCapGiay,     ToCu, ThuaCu, IIF(DienTichThoCu <>0 and DienTichThoCu is not null, DienTichCu - DienTichThoCu, DienTichCu),  IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, Len (MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu) ,    IIF(DienTichThoCu <>0 and DienTichThoCu is not null,  DienTichCu - DienTichThoCu, DienTichCu - DienTichTho) as DienTichCu2    From  CHUSD   a, THUADAT b      Where  a.Ma_CSD = b.Ma_CSD  and DienTichTho <> 0 and  DienTichTho is not null  )";
        /// <summary>
        /// Holds the same four branches as strCreateTableMDSD, with the whole-parcel branch moved
        /// last. Because a UNION takes its column names from its first SELECT, the now-first
        /// DienTichTho branch aliases MucDichChinh, SuDungChung and MDSDCu. Example: a code
        /// "AAA+BBB" gives AAA from left 3 and BBB from MID 5,3, and MDSDCu "AAA+BBB" has '+' at 4,
        /// so left(...,3) and right(...,7-4) split it. DIEN_TICH 500, DienTichTho 200 and DienTich2
        /// 100 leave 200 for the remainder row.
        /// </summary>
        public static string strCreateTableMDSD2 = @"Select *  into MucDichSuDung   From (  select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua    , DienTichTho  as DienTich, Ma_LD as MaLoaiDat, left(Ma_MDSD,3)  as MucDichSuDung,  left(MDSDKiemKe,3) as  MucDichSuDungGCN,   left(MDSDQuyHoach,3)  as MucDichSuDungQuyHoach, MDSDDatO as MucDichSuDungChiTiet, IIF(HanSuDungDatO is not null ,b.HanSuDungDatO, 'Lâu dài' ) AS HanSuDung,    NguonGocDatO as NguonGoc   , left(MucDichChinh,1) as MucDichChinh  , left(SuDungChung,1) as SuDungChung,SoPhatHanhGCN,SoGCN, DuDieuKienCapGiay,     ToCu, ThuaCu, DienTichThoCu as DienTichCu, IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu, Instr (MDSDCu, '+') - 1), MDSDCu) as MDSDCu,     IIF(DienTichThoCu <>0 and DienTichThoCu is not null , DienTichThoCu ,DienTichTho) as DienTichCu2     From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD      and DienTichTho <> 0 and  DienTichTho is not null   union     select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua, DienTich2  as DienTich,  Ma_LD as MaLoaiDat, left(right(Ma_MDSD,3),3) as MucDichSuDung, left(right(MDSDKiemKe,3),3) as  MucDichSuDungGCN,   left(right(MDSDQuyHoach,3),3) as MucDichSuDungQuyHoach, MDSDChiTiet2 as MucDichSuDungChiTiet, HanSuDung2,  NguonGocTat2 as NguonGoc     , left(right(MucDichChinh,1),1) as MucDichChinh  , left(right(SuDungChung,1),1) as SuDungChung, SoPhatHanhGCN,SoGCN,DuDieuKienCapGiay,     ToCu, ThuaCu, DienTich2 , MDSDCu,     DienTich2 as DienTichCu2    From  CHUSD   a, THUADAT b      Where  a.Ma_CSD = b.Ma_CSD       and DienTich2 <>0  and DienTich2 is not null   union     select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua    , IIF(DienTichTho <>0 and DienTichTho is not null, IIF(DienTich2 <>0 and DienTich2 is not null, DIEN_TICH - DienTichTho - DienTich2,  DIEN_TICH - DienTichTho) ,  DIEN_TICH)  as DienTich,    Ma_LD as MaLoaiDat, MID(Ma_MDSD,5,3)  as MucDichSuDung,  MID(MDSDKiemKe,5,3) as  MucDichSuDungGCN,   MID(MDSDQuyHoach,5,3)  as MucDichSuDungQuyHoach, MDSDChiTiet as MucDichSuDungChiTiet, HanSuDung, NguonGocTat as NguonGoc  , MID(MucDichChinh,3,1) as MucDichChinh  , MID(SuDungChung,3,1) as SuDungChung, SoPhatHanhGCN,SoGCN, DuDieuKienCapGiay,     ToCu, ThuaCu, IIF(DienTichThoCu <>0 and DienTichThoCu is not null, DienTichCu - DienTichThoCu, DienTichCu),  IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, Len (MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu) ,    IIF(DienTichThoCu <>0 and DienTichThoCu is not null,  DienTichCu - DienTichThoCu, DienTichCu - DienTichTho) as DienTichCu2    From  CHUSD   a, THUADAT b      Where  a.Ma_CSD = b.Ma_CSD  and DienTichTho <> 0 and  DienTichTho is not null      union  select b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua  , Dien_Tich  as DienTich, Ma_LD as MaLoaiDat, Ma_MDSD  as MucDichSuDung, MDSDKiemKe as  MucDichSuDungGCN,   MDSDQuyHoach as MucDichSuDungQuyHoach, MDSDChiTiet as MucDichSuDungChiTiet, HanSuDung,    NguonGocTat as NguonGoc  ,  MucDichChinh  ,  SuDungChung, SoPhatHanhGCN,SoGCN, DuDieuKienCapGiay,     ToCu, ThuaCu, DienTichCu, MDSDCu, DienTichCu     From  CHUSD a, THUADAT b    Where a.Ma_CSD = b.Ma_CSD and (DienTichTho is null or DienTichTho = 0 )  )";
        /// <summary>
        /// This field must stay declared above LICENCE, because static field initializers run in
        /// text order. If Separator were still null when LICENCE is built, concatenation would
        /// treat it as empty and run all entries together.
        /// </summary>
        private static string Separator = ",";
        /// <summary>
        /// Taken from the process's current directory when the type initializes. That directory
        /// need not equal the Application.StartupPath that sConn uses.
        /// </summary>
        public static string MyProgramFolder = Directory.GetCurrentDirectory();
        public static int OPEN_FROM_DIADANH = 0;
        /// <summary>
        /// Joins numeric strings with Separator into one comma-separated string. The doubled
        /// Separator after the first value leaves an empty entry there, and some values occur more
        /// than once, so a split on ',' returns repeated items.
        /// </summary>
        public static string LICENCE = "652117559" + Separator + 
        Separator + 
"503505909" + Separator + 
"635006320" + Separator + 
"539957691" + Separator + 
"625716972" + Separator + 
"649449113" + Separator + 
"617606672" + Separator + 
"627864554" + Separator + 
"503036388" + Separator + 
"625021372" + Separator + 
"630928635" + Separator + 
"602685291" + Separator + 
"609045646" + Separator + 
"552279770" + Separator + 
"685135427" + Separator + 
"646937544" + Separator + 
"685583154" + Separator + 
"683236966" + Separator + 
"620770660" + Separator + 
"658597837" + Separator + 
"653346489" + Separator + 
"552628253" + Separator + 
"633464715" + Separator + 
"535424779" + Separator + 
"550197257" + Separator + 
"602701290" + Separator + 
"645113054" + Separator + 
"602693075" + Separator + 
"646320083" + Separator + 
"602707121" + Separator + 
"631504476" + Separator + 
"552279770" + Separator + 
"552267425" + Separator + 
"683236966" + Separator + 
"685583154" + Separator + 
"552279770" + Separator + 
"617722351" + Separator + 
"620203840" + Separator + 
"679944347" + Separator + 
"653292781" + Separator + 
"675850970" + Separator + 
"627708826" + Separator + 
"633077407" + Separator + 
"605603755" + Separator + 
"552279770" + Separator + 
"503445306"; 

    }
}
