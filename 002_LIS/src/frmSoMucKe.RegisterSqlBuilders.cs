/*
 * Builds the Access-style SQL that fills the SoMucKe table from the CHUSD, THUADAT and DTSD rows
 * of the commune in GlobalDefining.strMaXa, and moves parcels that have no owner row onto a
 * placeholder owner. Each of the two builders returns one SELECT ... INTO statement. It unions a
 * parcel's main row with up to three split rows, one for each area part, tagged by CotGhiChuMucKe
 * and TachThua. Both builders read the same global settings and pass the commune code through
 * chuanHoaChuoiSql before it is placed in a quoted literal. capSoMucKe runs its statements
 * directly through oProcessDB, and its '-1' owner lets the builders' inner join pick up parcels
 * that had no owner.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
namespace LIS
{
    public partial class frmSoMucKe : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal. Null becomes an empty string and each
        /// quote is doubled, so O'Ha becomes O''Ha.
        /// </summary>
        private static string chuanHoaChuoiSql(string giaTri)
        {
            return (giaTri ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns a SELECT * INTO SoMucKe over a derived table that unions four SELECTs on the
        /// same join. A union matches columns by position and takes their names from the first
        /// SELECT, so every branch must keep the same count and order of columns. A new column has
        /// to go at the same place in all four branches. The string is only built here, not run.
        /// </summary>
        private string taoChuoiLenhSoMucKe()
        {
            // SELECT INTO creates SoMucKe as a new table rather than appending to an existing one.
            string strSql = "Select *  into SoMucKe     From (";
            strSql = strSql + "    SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho,";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)], HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            strSql = strSql + "    SH_BD, Ma_thua,ThuaSo,ToSo, a.Ma_Xa  , Dia_danh, b.Ma_LD, DIEN_TICH , DienTichPhapLy,   ";
            // For any strMaTinh other than "40", a parcel with DienTichTho > 0 gets blank purpose
            // codes in its main row, and its split rows below carry the codes instead. With "40",
            // Ma_MDSD and MDSDKiemKe stay filled in the main row.
            if (GlobalDefining.strMaTinh != "40")
            {
                strSql = strSql + "    IIF(DienTichTho >0  ,' ',Ma_MDSD) AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
                strSql = strSql + "    IIF(DienTichTho >0  ,' ',b.MDSDKiemKe) AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh, MDSDCu,";
            }
            else
            {
                strSql = strSql + "    Ma_MDSD AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
                strSql = strSql + "    b.MDSDKiemKe AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh, MDSDCu,";
            }
            // HanSuDung and NguonGoc are blanked the same way when DienTichTho > 0. TachThua 0 and
            // CotGhiChuMucKe 0 further down mark this branch's rows as the undivided main rows.
            strSql = strSql + "    IIF(DienTichTho >0 ,' ',b.HanSuDung ) AS HanSuDung,''  AS ThoiHan,";
            strSql = strSql + "    IIF(DienTichTho >0 ,' ',NguonGocTat ) AS NguonGoc , NguonGoc As NguonGoc2,  HanCheQSDD, ";
            strSql = strSql + "    ToCu, ThuaCu, DienTichCu, SoVaoSoGCNCu, NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep,  ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN, SoTrang,QuyenSoDiaChinh,NgayVaoSoDiaChinh,  DN , 0 As TachThua, ChuyenNhuong, LoaiDon,  ";
            // When SoNha is null or matches the blank test, only the place name is used. Otherwise
            // the house number and place name are joined with a space, so 12 and X give "12 X".
            // sonha2 does the same with DIA_CHI but joins with a comma; this branch puts two
            // spaces after the comma, the other branches one.
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha  ,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, GhiChu, LyDo ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2,0 as CotGhiChuMucKe, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSql = strSql + "    , 0 as SuDungChung ";
            // The comma join plus the Where conditions is an inner join. A parcel whose Ma_CSD has
            // no CHUSD row, or whose owner's Ma_DTSD has no DTSD row, yields no SoMucKe row.
            // capSoMucKe reassigns such parcels to owner '-1' for this reason.
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa ";
            strSql = strSql + "     and  a.Ma_DTSD = d.Ma_DTSD and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "'";
            // UNION without ALL drops rows that match in every column, so identical split rows
            // collapse into one.
            strSql = strSql + "  Union";
            // Second branch, only for parcels with DienTichTho > 0: one split row whose area is
            // DienTichTho. Each '+'-joined code list gives its first code, so "AAA+BBB+CCC" gives
            // "AAA". MucDichChinh and SuDungChung give their first character. The row is tagged
            // CotGhiChuMucKe 1 and TachThua 1, and Dia_danh is a blank.
            strSql = strSql + "    ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            strSql = strSql + "    SH_BD, Ma_thua,ThuaSo, ToSo, a.Ma_Xa  , ' ', right(b.Ma_LD,2)AS Ma_LD, DienTichTho, DienTichPhapLy, ";
            strSql = strSql + "    left(Ma_MDSD,3) AS MDSuDung,  left(MDSDQuyHoach,3) AS MucDichSuDungQuyHoach,  ";
            strSql = strSql + "    left(MDSDKiemKe,3),  IIF(MDSDDatO is not null ,MDSDDatO ,' ') AS MDSDChiTiet, left(MucDichChinh,1) , left(MDSDCu,3),";
            // When HanSuDungDatO is null, the term falls back to 'Lâu dài'. ThoiHan is always 'Lâu
            // dài' in this branch, and the source comes from NguonGocDatO.
            strSql = strSql + "    IIF(HanSuDungDatO is not null ,HanSuDungDatO, 'Lâu dài' ) AS HanSuDung,  'Lâu dài', NguonGocDatO AS NguonGoc, ' ', ' ', ";
            strSql = strSql + "    ToCu, ThuaCu, DienTichThoCu, ' ', NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep, ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh, NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon, ";
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe  ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,1, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSql = strSql + "    , left(SuDungChung,1)  ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa  and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "' ";
            strSql = strSql + "     and  a.Ma_DTSD = d.Ma_DTSD  and   DienTichTho >0  )";
            strSql = strSql + "  Union";
            // Third branch, also only for DienTichTho > 0: a remainder row with area DIEN_TICH -
            // DienTichTho - DienTich2. For example, 500 - 200 - 100 gives 300. Codes come from
            // right(x,3), so "AAA+BBB+CCC" gives "CCC", and the last character of MucDichChinh and
            // SuDungChung is used. A parcel with only DienTich2 set gets no remainder row.
            strSql = strSql + "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            strSql = strSql + "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DIEN_TICH - DienTichTho - DienTich2 , DienTichPhapLy, ";
            strSql = strSql + "    left(right(Ma_MDSD,3),3),  left(right(MDSDQuyHoach,3),3), ";
            strSql = strSql + "    left(right(MDSDKiemKe,3),3), b.MDSDChiTiet, ";
            strSql = strSql + "  left(right(MucDichChinh,1),1) , left(right(MDSDCu,3),3),";
            // HanSuDung2 and NguonGocTat2 take precedence over HanSuDung and NguonGocTat whenever
            // they are not null. CotGhiChuMucKe is 3 for this branch.
            strSql = strSql + "    IIF(HanSuDung2 is not null ,b.HanSuDung2, b.HanSuDung ) AS HanSuDung, ''  AS ThoiHan , IIF(NguonGocTat2 is not null ,NguonGocTat2, NguonGocTat )  AS NguonGoc, ' ', HanCheQSDD, ";
            strSql = strSql + "    ToCu, ThuaCu, DienTichCu - DienTichThoCu,' ', NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep,  ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN,val(SoGCN) as SoVaoSo, NoiCapGCN,  TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon,  ";
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,3, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSql = strSql + "  , left(right(SuDungChung,1),1) ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "'  ";
            strSql = strSql + "    and  a.Ma_DTSD = d.Ma_DTSD and   DienTichTho >0  )";
            strSql = strSql + "  Union";
            // Fourth branch, for parcels with DienTich2 > 0: area DienTich2, characters 5 to 7 of
            // each code list ("AAA+BBB+CCC" gives "BBB"), and the third character of MucDichChinh
            // and SuDungChung. It is tagged CotGhiChuMucKe 2, so it sorts ahead of the remainder
            // row tagged 3. DN and the old area are set to 0.
            strSql = strSql + "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            strSql = strSql + "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DienTich2, DienTichPhapLy,  ";
            strSql = strSql + "    MID(Ma_MDSD,5,3),  MID(MDSDQuyHoach,5,3), ";
            strSql = strSql + "    MID(MDSDKiemKe,5,3), b.MDSDChiTiet, MID(MucDichChinh,3,1)  , MID(MDSDCu,5,3) ,";
            strSql = strSql + "     HanSuDung, ''  AS ThoiHan, NguonGocTat AS NguonGoc, ' ', HanCheQSDD, ";
            strSql = strSql + "    ToCu, ThuaCu, 0, ' ', NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep, ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, 0 , 1 As TachThua,ChuyenNhuong, LoaiDon,  ";
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,2, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89  ";
            strSql = strSql + "  , MID(SuDungChung,3,1)  ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa  and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "' ";
            strSql = strSql + "    and  a.Ma_DTSD = d.Ma_DTSD  and   DienTich2 > 0 )";
            // The sort uses the column names of the first SELECT. It keeps a parcel's rows
            // together by SH_BD and Ma_Thua, then orders them by Dia_Danh, by the CotGhiChuMucKe
            // tag 0 to 3, and by area, largest first. The closing parenthesis ends the derived
            // table opened on the first line.
            strSql = strSql + "  order by SH_BD, Ma_Thua, Dia_Danh, CotGhiChuMucKe, DIEN_TICH DESC )";
            return (strSql);
        }

        /// <summary>
        /// Same shape as taoChuoiLenhSoMucKe: the same four branches, filters, tags and sort. Only
        /// the way the second and third codes are taken from the '+'-joined lists differs. Its
        /// columns must stay aligned across its own branches in the same way.
        /// </summary>
        private string taoChuoiLenhSoMucKeTT1511()
        {
            string strSql = "Select *  into SoMucKe     From (";
            strSql = strSql + "    SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho,";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)], HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            strSql = strSql + "    SH_BD, Ma_thua,ThuaSo,ToSo, a.Ma_Xa  , Dia_danh, b.Ma_LD, DIEN_TICH , DienTichPhapLy,   ";
            if (GlobalDefining.strMaTinh != "40")
            {
                strSql = strSql + "    IIF(DienTichTho >0  ,' ',Ma_MDSD) AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
                strSql = strSql + "    IIF(DienTichTho >0  ,' ',b.MDSDKiemKe) AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh, MDSDCu,";
            }
            else
            {
                strSql = strSql + "    Ma_MDSD AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
                strSql = strSql + "    b.MDSDKiemKe AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh, MDSDCu,";
            }
            strSql = strSql + "    IIF(DienTichTho >0 ,' ',b.HanSuDung ) AS HanSuDung,''  AS ThoiHan,";
            strSql = strSql + "    IIF(DienTichTho >0 ,' ',NguonGocTat ) AS NguonGoc , NguonGoc As NguonGoc2,  HanCheQSDD, ";
            strSql = strSql + "    ToCu, ThuaCu, DienTichCu, SoVaoSoGCNCu, NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep,  ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN, SoTrang,QuyenSoDiaChinh,NgayVaoSoDiaChinh,  DN , 0 As TachThua, ChuyenNhuong, LoaiDon,  ";
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha  ,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, GhiChu, LyDo ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2,0 as CotGhiChuMucKe, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSql = strSql + "    , 0 as SuDungChung ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa ";
            strSql = strSql + "     and  a.Ma_DTSD = d.Ma_DTSD and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "'";
            strSql = strSql + "  Union";
            strSql = strSql + "    ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            strSql = strSql + "    SH_BD, Ma_thua,ThuaSo, ToSo, a.Ma_Xa  , ' ', right(b.Ma_LD,2)AS Ma_LD, DienTichTho, DienTichPhapLy, ";
            strSql = strSql + "    left(Ma_MDSD,3) AS MDSuDung,  left(MDSDQuyHoach,3) AS MucDichSuDungQuyHoach,  ";
            // MDSDCu keeps the part before the first '+'. "AAA+BBB" has '+' at 4, so left gives
            // "AAA". With no '+', Instr is 0 and the whole value is kept, and a leading '+' (Instr
            // 1) also keeps it whole.
            strSql = strSql + "    left(MDSDKiemKe,3),  IIF(MDSDDatO is not null ,MDSDDatO ,' ') AS MDSDChiTiet, left(MucDichChinh,1) , IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu,  Instr (MDSDCu, '+') - 1), MDSDCu) ,";
            strSql = strSql + "    IIF(HanSuDungDatO is not null ,HanSuDungDatO, 'Lâu dài' ) AS HanSuDung,  'Lâu dài', NguonGocDatO AS NguonGoc, ' ', ' ', ";
            strSql = strSql + "    ToCu, ThuaCu, DienTichThoCu, ' ', NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep, ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh, NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon, ";
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe  ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,1, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSql = strSql + "    , left(SuDungChung,1)  ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa  and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "' ";
            strSql = strSql + "     and  a.Ma_DTSD = d.Ma_DTSD  and   DienTichTho >0  )";
            strSql = strSql + "  Union";
            strSql = strSql + "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            // The remainder row here chooses its code by case. When DienTich2 is 0 and Ma_MDSD is
            // longer than 9 characters, it takes the last code; otherwise it takes the middle one.
            // So "AAA+BBB+CCC" (11 characters) gives "CCC" when DienTich2 is 0 and "BBB" when
            // DienTich2 > 0, because the fourth branch then takes "CCC".
            strSql = strSql + "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DIEN_TICH - DienTichTho - DienTich2 , DienTichPhapLy, ";
            strSql = strSql + "    IIF ( DienTich2 = 0 and len(Ma_MDSD) > 9,  right(Ma_MDSD,3), MID(Ma_MDSD,5,3) ),  IIF ( DienTich2 = 0 and len(Ma_MDSD) > 9,  right(MDSDQuyHoach,7), MID(MDSDQuyHoach,5,3) ), ";
            // This test checks DienTich2 = 0, as the two columns before it do.
            strSql = strSql + "    IIF ( DienTich2 = 0 and len(Ma_MDSD) > 9,        right(MDSDKiemKe,3)  ,  MID(MDSDKiemKe,5,3)) , b.MDSDChiTiet, ";
            // MDSDCu keeps the part after the first '+'. "AAA+BBB" is 7 long with '+' at 4, so
            // right(…, 3) gives "BBB". Without a '+', the whole value is kept, the same one the
            // second branch kept.
            strSql = strSql + "  left(right(MucDichChinh,1),1) , IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, len(MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu),";
            strSql = strSql + "    IIF(HanSuDung2 is not null ,b.HanSuDung2, b.HanSuDung ) AS HanSuDung, ''  AS ThoiHan , IIF(NguonGocTat2 is not null ,NguonGocTat2, NguonGocTat )  AS NguonGoc, ' ', HanCheQSDD, ";
            strSql = strSql + "    ToCu, ThuaCu, DienTichCu - DienTichThoCu,' ', NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep,  ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN,val(SoGCN) as SoVaoSo, NoiCapGCN,  TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon,  ";
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,3, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSql = strSql + "  , left(right(SuDungChung,1),1) ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "'  ";
            strSql = strSql + "    and  a.Ma_DTSD = d.Ma_DTSD and   DienTichTho >0  )";
            strSql = strSql + "  Union";
            // The fourth branch here takes the last code through right(x,3), plus MDSDChiTiet2 and
            // the whole MDSDCu. In taoChuoiLenhSoMucKe this branch takes the middle code, so the
            // two builders split the same list differently.
            strSql = strSql + "   ( SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH, SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            strSql = strSql + "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            strSql = strSql + "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DienTich2, DienTichPhapLy,  ";
            strSql = strSql + "    left(right(Ma_MDSD,3),3),  left(right(MDSDQuyHoach,3),3), ";
            strSql = strSql + "    left(right(MDSDKiemKe,3),3), b.MDSDChiTiet2, MID(MucDichChinh,3,1) , MDSDCu, ";
            strSql = strSql + "     HanSuDung, ''  AS ThoiHan, NguonGocTat AS NguonGoc, ' ', HanCheQSDD, ";
            strSql = strSql + "    ToCu, ThuaCu, 0, ' ', NgayCapCu,  ThoiDiemHinhThanhTaiSan as MucDichSuDungGhep, ";
            strSql = strSql + "    DuDieuKienCapGiay,QuaTrinhThayDoi,' ',SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, 0 , 1 As TachThua,ChuyenNhuong, LoaiDon,  ";
            strSql = strSql + "    TrangMucKe, QuyenSoMucKe ,  IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' , ' ' ";
            strSql = strSql + "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2,2, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89  ";
            strSql = strSql + "  , MID(SuDungChung,3,1)  ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b, DTSD d ";
            strSql = strSql + "    Where  a.Ma_CSD = b.Ma_CSD";
            strSql = strSql + "     and a.Ma_Xa = b.Ma_Xa  and b.Ma_xa = '" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "' ";
            strSql = strSql + "    and  a.Ma_DTSD = d.Ma_DTSD  and   DienTich2 > 0 )";
            strSql = strSql + "  order by SH_BD, Ma_Thua, Dia_Danh, CotGhiChuMucKe, DIEN_TICH DESC )";
            return (strSql);
        }

        /// <summary>
        /// Inserts a placeholder CHUSD owner with Ma_CSD '-1' in the current commune. Then it
        /// points each ThuaDat row whose Ma_CSD is absent from ChuSD at that owner, one UPDATE per
        /// parcel, and moves pgrPhanHoi one step for each.
        /// </summary>
        private void capSoMucKe(System.Windows.Forms.ProgressBar pgrPhanHoi)
        {
            string strSql;
            // The insert runs first so the '-1' owner exists before any parcel is pointed at it.
            // It gets Ma_DTSD '1', and the SoMucKe join needs that value to match a DTSD row.
            strSql = "Insert into CHUSD(Ma_Xa,HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + chuanHoaChuoiSql(GlobalDefining.strMaXa) + "','..Thùng rác','..','-1','1') ";//Chu no moi phat sinh, chua xac dinh
            oProcessDB.DoSQL(strSql);
            // This query has no Ma_Xa filter, and the update below is keyed only by SH_BD and
            // Ma_Thua.
            strSql = "SELECT SH_BD , ma_Thua  from ThuaDat b where Ma_CSD not in (Select distinct Ma_CSD from ChuSD )";//Chu no moi phat sinh, chua xac dinh
            // ConnectDB runs the query and its rows are read from oProcessDB.oDataSet. The
            // table-count and row-count checks skip the loop when nothing came back.
            oProcessDB.ConnectDB(strSql);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dtbDataBuong = oProcessDB.oDataSet.Tables[0];
                if (dtbDataBuong.Rows.Count > 0)
                {

                    foreach (DataRow drwDataGhiSo in dtbDataBuong.Rows)
                    {
                        // SH_BD and Ma_Thua go in without quotes, so the command relies on them
                        // being numeric. For example, 5 and 12 give "Update ThuaDat set Ma_CSD =
                        // '-1' Where SH_BD = 5 and Ma_Thua = 12".
                        strSql = "Update ThuaDat set Ma_CSD = '-1' Where SH_BD = " + drwDataGhiSo["SH_BD"].ToString();
                        strSql = strSql + " and Ma_Thua = " + drwDataGhiSo["Ma_Thua"].ToString();
                        bool kd = oProcessDB.DoSQL(strSql);
                        // The bar climbs by one per parcel and wraps to 0 after 100. With more
                        // than 100 parcels it cycles rather than showing how much of the work is
                        // done.
                        if (pgrPhanHoi.Value < 100)
                            pgrPhanHoi.Value += 1;
                        else
                            pgrPhanHoi.Value = 0;
                    }
                }
            }
        }
    }
}
