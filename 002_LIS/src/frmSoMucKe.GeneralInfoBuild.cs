/*
 * Builds the SoMucKe land-register table and its TongHopMucKe summary for one commune.
 * TaoThongTinChungMucKe first normalizes owner (CHUSD) and parcel (ThuaDat) data, then drops
 * SoMucKe and recreates it from the union query built by taocautructachthuacu. That query writes
 * each parcel once whole and again as separate part rows for residential area, remaining area and
 * a second area. It then adds an autonumber and a DienTich column, runs TachTenDonVi and
 * UpdateCaNhan, and deletes part rows with zero area. Most queries and helpers share the sSql2
 * field and the oProcess connection, and the row loops step the progress bar prb through the
 * counter u.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmSoMucKe: Form
    {
        /// <summary>
        /// Adds summed parcel area into per-book TongHopMucKe columns for each SoMucKe usage code
        /// longer than five characters. The column is found by ToSoMucKe from the code's leading
        /// part (TenCotDonVi) or its tail (TenCotMucSD).
        /// </summary>
        private void TachTenDonVi()
        {
            // The length filter also keeps TenCotMucSD's Substring(3) in range, since every code
            // passed to it here has at least six characters.
            sSql2 = "Select Distinct MDSuDung From SoMucKe WHERE len(MDSuDung) > 5 ";

            oProcess.ConnectDB(sSql2);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                int i, j;
                double dDtichTT, dDtichTho;
                string[] sMdsD;
                // The codes are copied into an array because the per-code queries below reuse
                // oProcess.
                DataTable oTablee = oProcess.oDataSet.Tables[0];
                j = oTablee.Rows.Count;
                sMdsD = new string[j];
                i = 0;
                foreach (DataRow oRows in oTablee.Rows)
                {
                    // chay moi dot
                    sMdsD[i] = oRows["MDSuDung"].ToString();
                    i++;
                }
                oTablee.Dispose();

                for (i = 0; i < j; i++)
                {
                    // One row per (Ma_DTSD, page, book) with the total Dien_Tich; rows with
                    // TrangMucKe 0 or less are skipped.
                    sSql2 = "SELECT Ma_DTSD, TrangMucKe, QuyenSoMucKe, Sum(Dien_Tich) As TongDienTich";
                    sSql2 += " FROM SoMucKe  Where MDSuDung = '" + ChuanHoaChuoiSql(sMdsD[i]) + "'  and TrangMucKe > 0 ";
                    sSql2 += "Group by Ma_DTSD, TrangMucKe, QuyenSoMucKe ";
                    oProcess.ConnectDB(sSql2);
                    if (oProcess.oDataSet.Tables.Count > 0)
                    {
                        oTablee = oProcess.oDataSet.Tables[0];
                        // ToSoMucKe queries through oProcess inside this loop, so the rows are
                        // read from the local oTablee captured before those calls.
                        foreach (DataRow oRow1 in oTablee.Rows)
                        {
                            // A null or non-numeric TongDienTich becomes 0. dDtichTho serves only
                            // as the TryParse output and is set to 0 next, so dDtichTT ends equal
                            // to the parsed sum.
                            dDtichTT = Double.TryParse(oRow1["TongDienTich"].ToString(), out dDtichTho) ? dDtichTho : 0;
                            dDtichTho = 0;
                            dDtichTT -= dDtichTho;
                            // The column name is "c" plus the index returned by ToSoMucKe. For
                            // example, index 4 gives column c4 in both the SET target and the
                            // expression.
                            sSql2 = "Update  TongHopMucKe set c" + ToSoMucKe(TenCotDonVi(sMdsD[i]), oRow1["QuyenSoMucKe"].ToString()) + "";
                            // ToSoMucKe and TenCotMucSD overwrite sSql2 themselves. This += relies
                            // on C# reading sSql2's current value before the right side is
                            // evaluated.
                            sSql2 += " = c" + ToSoMucKe(TenCotDonVi(sMdsD[i]), oRow1["QuyenSoMucKe"].ToString()) + " + " + dDtichTho;
                            sSql2 += " Where QuyenSo = " + oRow1["QuyenSoMucKe"].ToString();
                            sSql2 += " and TrangSo = " + oRow1["TrangMucKe"].ToString();
                            sSql2 += " and DoiTuongSuDung = '" + ChuanHoaChuoiSql(oRow1["Ma_DTSD"].ToString()) + "'";
                            bool bSql = oProcess.DoSQL(sSql2);
                            sSql2 = "Update  TongHopMucKe set c" + ToSoMucKe(TenCotMucSD(sMdsD[i]), oRow1["QuyenSoMucKe"].ToString()) + "";
                            // InvariantCulture keeps a dot as the decimal separator, so the number
                            // stays valid SQL under any regional setting.
                            sSql2 += " = c" + ToSoMucKe(TenCotMucSD(sMdsD[i]), oRow1["QuyenSoMucKe"].ToString()) + " + " + dDtichTT.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            sSql2 += " Where QuyenSo = " + oRow1["QuyenSoMucKe"].ToString();
                            sSql2 += " and TrangSo = " + oRow1["TrangMucKe"].ToString();
                            sSql2 += " and DoiTuongSuDung = '" + ChuanHoaChuoiSql(oRow1["Ma_DTSD"].ToString()) + "'";
                            bool bSql3 = oProcess.DoSQL(sSql2);

                            // u is shared with UpdateCaNhan. After 101 steps it wraps to 0 and the
                            // bar is reset, so the bar cycles instead of filling once.
                            u++;
                            if (u > 100)
                            {
                                u = 0;
                                prb.Value = 0;
                            }
                            prb.PerformStep();
                        }
                    }
                }
            }
        }
        // Dua cac doi tuong sd chung ca nhan, co dan ve dung
        private void UpdateCaNhan()
        {
            // dua tat ca cac Doi Tuong SD Rong ve 1
            bool bSql = oProcess.DoSQL("Update SoMucKe set Ma_DTSD = '1' Where Ma_DTSD is null or Ma_DTSD = ' ' "); // chay cho so muc ke
            // Lam cho Tong Hop vai Muc Ke phia sau
            oProcess.DoSQL("Delete from TongHopMucKe ");

            // Builds one TongHopMucKe row per distinct (book, map sheet, page, Ma_DTSD). Rows with
            // book 0 are left out.
            sSql2 = "Select QuyenSoMucKe, SH_BD, TrangMucKe, Ma_DTSD from SoMucKe Where QuyenSoMucKe <> 0";
            sSql2 += " Group by  QuyenSoMucKe, SH_BD, TrangMucKe, Ma_DTSD";
            // Cint requires every Ma_DTSD to convert to a number. The update above turns null or
            // blank values into '1' first.
            sSql2 += " Order by Cint(Ma_DTSD)";
            oProcess.ConnectDB(sSql2);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTablee = oProcess.oDataSet.Tables[0];
                foreach (DataRow oRow in oTablee.Rows)
                {
                    // All four values are written unquoted, so they go in as numeric literals.
                    sSql2 = "Insert into TongHopMucKe(QuyenSo, ToBanDo, TrangSo,DoiTuongSuDung) ";
                    sSql2 += " values(" + oRow["QuyenSoMucKe"].ToString() + ",";
                    sSql2 += oRow["SH_BD"].ToString() + "," + oRow["TrangMucKe"].ToString();
                    sSql2 += ", " + oRow["Ma_DTSD"].ToString() + ")";
                    oProcess.DoSQL(sSql2);
                    u++;
                    if (u > 100)
                    {
                        u = 0;
                        prb.Value = 0;
                    }
                    prb.PerformStep();
                }
            }
        }
        // Cat lay ten nhom theo Ma_Chung_Muc
        private string TenCotDonVi(string s16Code)
        {
            // Returns the first two characters, or an empty string when the code has three
            // characters or fewer. For example, "abcdef" gives "ab".
            string s = "";
            if (s16Code.Length > 3)
            {
                s = s16Code.Substring(0, 2);
            }
            return s;
        }
        // Cat lay ten muc theo Ma_Chung_Muc
        private string TenCotMucSD(string s16Code)
        {
            // Returns everything from index 3, so "abcdef" gives "def". It throws for codes
            // shorter than three characters and also overwrites the shared sSql2 field.
            sSql2 = s16Code.Substring(3);
            return sSql2;
        }
        // c 805, 60a, 59 a, 80a
        private int SoThua(string sDTSD, string sCot, string sTrang, string sQuyen)
        {
            string s = "0";
            // Counts SoMucKe parcels for one usage code, page, book and Ma_DTSD. sTrang and sQuyen
            // are inserted unquoted as numbers.
            sSql2 = "Select count(Ma_Thua) as sothua From SoMucKe ";
            sSql2 += "Where MDSuDung = '" + ChuanHoaChuoiSql(sDTSD) + "'";
            sSql2 += " and TrangMucKe = " + sTrang + " and QuyenSoMucKe = " + sQuyen;
            sSql2 += " and Ma_DTSD = '" + ChuanHoaChuoiSql(sCot) + "'";
            oProcess.ConnectDB(sSql2);

            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTable = oProcess.oDataSet.Tables[0];
                DataRow oRow = oTable.Rows[0];
                if (oTable.Rows.Count > 0)
                {
                    s = oRow["sothua"].ToString();
                }
            }
            // Returns 0 when the query produced no table.
            return int.Parse(s);
        }
        // lay cot theo quyen so
        private string ToSoMucKe(string sCot, string sQuyen)
        {
            int i = 0;
            // Reads the header row for this book; its fields hold the column labels matched
            // against sCot.
            sSql2 = "Select * from TieudeTongHopMucKe  Where QuyenSoMucKe = " + sQuyen;
            oProcess.ConnectDB(sSql2);
            if (oProcess.oDataSet.Tables.Count > 0)
            {
                DataTable oTable = oProcess.oDataSet.Tables[0];
                DataRow oRow = oTable.Rows[0];
                // Scans field positions from 0 and stops at the first field whose text equals
                // sCot, or once i reaches 25. A match in the third field returns "2".
                while (sCot != oRow[i].ToString() && i < 25)
                {
                    i++;
                }
            }
            // Returns "0" when no table came back, and "25" when no field matched within the scan.
            return i.ToString();
        }
        // Nhan doi dau nhay don truoc khi dua gia tri vao cau lenh SQL
        private static string ChuanHoaChuoiSql(string s)
        {
            // A null input becomes an empty string, so callers get '' in the SQL instead of an
            // exception.
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Runs the full rebuild in order. Each later step reads values normalized by the earlier
        /// ones.
        /// </summary>
        public void TaoThongTinChungMucKe(ProgressBar prbar)
        {
            // Sets the caller's bar to 77; the row loops below step the field prb, not this
            // parameter.
            prbar.Value = 77;
            // Only for commune codes 67 and 68: parcels numbered 9000 or above that lack ThuaSo
            // take it from ThuaCu.
            if (GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "68")
            {
                sSql = "Update ThuaDat set ThuaSo = ThuaCu Where(ThuaSo is null or ThuaSo = '') and ThuaCu<> '' and ThuaCu is not null";
                sSql += " and Val(Ma_Thua) >= 9000 ";
                oProcess.DoSQL(sSql);
            }
            // Lam dep lai HoTenVc
            SuaHoTenVc();
            SuaTenTl(prbar);
            // Trimming MA_MDSD keeps the len() tests and left/right/MID slicing in the union query
            // aligned with the real code.
            sSql = "Update ThuaDat  set MA_MDSD = trim(MA_MDSD) ";
            oProcess.DoSQL(sSql);
            //  Cac GCN Giay Trang cap sau 1/7 không có so Quy Hoach
            sSql = " Update CHUSD Set QuyenSoDiaChinh = null ";
            oProcess.DoSQL(sSql);
            // Lam  dep HoTenVoChong, [HO_TEN(V/C)] bi lon xon
            sSql = " Update CHUSD set HoTenVoChong=[HO_TEN(V/C)] where HoTenVoChong is null";
            oProcess.DoSQL(sSql);
            // Lam voi thua dat nao khong co so GCN, loai GCN mac dinh 11
            sSql = "Update ThuaDat set MSLoaiGCN = 11 Where MSLoaiGCN is null or MSLoaiGCN = 0 ";
            oProcess.DoSQL(sSql);
            // Thua dat chua co so GCN thi dua ve 0
            sSql = "Update THUADAT Set SoGCN = '0'  Where  SoGCN is null or SoGCN ='' ";
            oProcess.DoSQL(sSql);
            // Vao dien tich tho cho thua dat nong nghiep
            // Lam sach the dien tich tho cho MDSD  = ONT, ODT
            sSql = "Update THUADAT Set DienTichTho = null  Where  Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
            oProcess.DoSQL(sSql);
            // Usage codes shorter than five characters cannot hold two parts, so any residential
            // area on them is cleared.
            sSql = "Update THUADAT Set DienTichTho = null  Where  len(Ma_MDSD) < 5  ";
            oProcess.DoSQL(sSql);
            // Nulls become 0 because null in DIEN_TICH - DienTichTho - DienTich2 would give a null
            // area. The DienTichTho > 0 and DienTich2 > 0 tests also need a value.
            sSql = "Update THUADAT Set DienTichTho = 0  Where  DienTichTho is null ";
            oProcess.DoSQL(sSql);
            sSql = "Update THUADAT Set DienTich2 = 0  Where  DienTich2 is null ";
            oProcess.DoSQL(sSql);
            sSql = "Update CHUSD set TrungLap = 0, TrungLap2 = 0 ";
            oProcess.DoSQL(sSql);
            sSql = "Update CHUSD set HoTenVoChong = [HO_TEN(V/C)] Where  HoTenVoChong is null or HoTenVoChong = '' ";
            oProcess.DoSQL(sSql);
            // Them mot doi tuong tron rac cho xa cho tat ca cac tinh
            sSql = "Insert into CHUSD(Ma_Xa,HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','..Thùng rác','..','-1','1')";
            oProcess.DoSQL(sSql);
            // SELECT INTO in the next statement creates SoMucKe, so the previous table is dropped
            // first.
            sSql = "Drop table SoMucKe ";
            oProcess.DoSQL(sSql);
            //tao ra table cac thua tach thua
            sSql2 = taocautructachthuacu();
            oProcess.DoSQL(sSql2);
            // This runs after SoMucKe is built, which has already copied the value as NgayCap
            // through cDate.
            sSql2 = "Update  ThuaDat set  ThoiDiemHinhThanhTaiSan = null ";
            oProcess.DoSQL(sSql2);
            // Xong tao thua tach thua thi them ma so muc ke tu tang
            sSql2 = "ALTER TABLE SoMucKe add  MSSoMucKe  AutoIncrement ";
            oProcess.DoSQL(sSql2);
            // Sau thi them dien tich ao
            sSql2 = "ALTER TABLE SoMucKe add  DienTich double null ";
            oProcess.DoSQL(sSql2);
            // DienTich starts as a copy of Dien_Tich, the area chosen by each union branch.
            sSql2 = "Update  SoMucKe set  DienTich = Dien_Tich ";
            oProcess.DoSQL(sSql2);
            TachTenDonVi();
            UpdateCaNhan();
            // Removes part rows whose area came out 0. For example, a residual part where
            // DIEN_TICH equals DienTichTho plus DienTich2 is removed.
            sSql = "Delete from SoMucKe Where Dien_tich = 0 and TachThua = 1 ";
            oProcess.DoSQL(sSql);
            // Dong ket noi
            oProcess.oConnect.Close();
            // Tao thu muc de chua chay tach thua de phuc vu dua  sang attribute
            string sPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            // Creates a folder named after the commune code under the program folder, only if it
            // does not exist yet.
            if (!System.IO.Directory.Exists(sPath))
            {
                System.IO.DirectoryInfo odir = System.IO.Directory.CreateDirectory(sPath);
            }
        }
        // Day la mot cau tuyet doi quan trong
        private String taocautructachthuacu()
        {
            // The branches are matched by position, so every branch must list the same number of
            // columns in the same order as the first. UNION also drops duplicate rows.
            string s = "Select *  into SoMucKe ";
            s += "    From (";
            // th 1 khong dien tich tho
            s += "    SELECT   a.Ma_CSD , HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho,";
            s += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD, d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            s += "    SH_BD, Ma_thua,ThuaSo,ToSo, a.Ma_Xa  , Dia_danh, b.Ma_LD, DIEN_TICH ,  Ma_MDSD as MucDichSuDungGhep, ";
            // For a parcel with residential area, the whole row gets blank usage fields, so only
            // its part rows carry usage codes.
            s += "    IIF(DienTichTho >0  ,' ',Ma_MDSD) AS MDSuDung, IIF(DienTichTho >0  ,' ', MDSDQuyHoach) AS MucDichSuDungQuyHoach, ";
            s += "    IIF(DienTichTho >0  ,' ',b.MDSDKiemKe) AS MucDichSuDungGCN, IIF(DienTichTho >0  ,' ',b.MDSDChiTiet) AS MucDichSuDungChiTiet, 1 as MucDichChinh,  IIF (Instr (MDSDCu, '+') > 1, ' ' , MDSDCu),";
            s += "    ToCu, ThuaCu, DienTichCu, SoVaoSoGCNCu, cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            // TachThua is 0 for the whole-parcel row and 1 for every part row.
            s += "    DuDieuKienCapGiay,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo,  DN , 0 As TachThua,  LoaiDon, TrangMucKe, QuyenSoMucKe, ";
            s += "     IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha  ,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, GhiChu ";
            s += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ',  ' & a.DIA_CHI) as sonha2 ";
            s += "    , 0 as SuDungChung ";
            s += "    From  CHUSD   a, THUADAT b, DTSD d ";
            s += "    Where  a.Ma_CSD = b.Ma_CSD";
            s += "     and a.Ma_Xa = b.Ma_Xa ";
            s += "     and  a.Ma_DTSD = d.Ma_DTSD";
            // th 2 Co dien tich tho
            s += "  Union";
            // Residential part: area is DienTichTho, and each code column takes its first three
            // characters.
            s += "    ( SELECT   a.Ma_CSD ,HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU, DienTichTho, ";
            s += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            s += "    SH_BD, Ma_thua,ThuaSo, ToSo, a.Ma_Xa  , ' ', right(b.Ma_LD,2)AS Ma_LD, DienTichTho,  Ma_MDSD, ";
            s += "    left(Ma_MDSD,3) AS MDSuDung,  left(MDSDQuyHoach,3) AS MucDichSuDungQuyHoach,  ";
            // The old usage code keeps the text before the first '+'. For example, "AAA+BBB" gives
            // "AAA".
            s += "    left(MDSDKiemKe,3),  IIF(MDSDDatO is not null ,MDSDDatO ,' ') AS MDSDChiTiet, left(MucDichChinh,1) , IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu, Instr (MDSDCu, '+') - 1), MDSDCu) ,";
            s += "    ToCu, ThuaCu, DienTichThoCu, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            s += "    DuDieuKienCapGiay,' ',SoGCN, val(SoGCN) as SoVaoSo, DN , 1 As TachThua, LoaiDon,TrangMucKe, QuyenSoMucKe, ";
            s += "    IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, ' '  ";
            s += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2 ";
            s += "    , left(SuDungChung,1)  ";
            s += "    From  CHUSD   a, THUADAT b, DTSD d ";
            s += "    Where  a.Ma_CSD = b.Ma_CSD";
            s += "     and a.Ma_Xa = b.Ma_Xa  ";
            s += "     and  a.Ma_DTSD = d.Ma_DTSD  and   DienTichTho >0  )";
            // th 3 left(right()
            s += "  Union";
            s += "   ( SELECT   a.Ma_CSD , HO_CSD,TEN_CSD, GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            s += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong,NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            // Remaining part: area is the total minus the residential and second areas. For
            // example, 500 - 200 - 100 gives 200.
            s += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DIEN_TICH - DienTichTho - DienTich2 , Ma_MDSD, ";
            // left(right(x,3),3) is the last three characters, so "AAA+BBB" gives "BBB". For a
            // three-part "AAA+BBB+CCC" it gives "CCC".
            s += "    left(right(Ma_MDSD,3),3),  left(right(MDSDQuyHoach,3),3), ";
            // The old usage code keeps the text after the first '+'.
            s += "    left(right(MDSDKiemKe,3),3), b.MDSDChiTiet,  left(right(MucDichChinh,1),1) , IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, Len (MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu),";
            s += "    ToCu, ThuaCu, DienTichCu - DienTichThoCu,' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            s += "    DuDieuKienCapGiay,' ',SoGCN,val(SoGCN) as SoVaoSo, DN , 1 As TachThua,  LoaiDon, TrangMucKe, QuyenSoMucKe, ";
            s += "     IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' ' ";
            s += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2 ";
            s += "  , left(right(SuDungChung,1),1) ";
            s += "    From  CHUSD   a, THUADAT b, DTSD d ";
            s += "    Where  a.Ma_CSD = b.Ma_CSD";
            s += "     and a.Ma_Xa = b.Ma_Xa ";
            s += "    and  a.Ma_DTSD = d.Ma_DTSD and   DienTichTho >0  )";
            // th 4
            s += "  Union";
            s += "   ( SELECT   a.Ma_CSD , HO_CSD,TEN_CSD, GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,DienTichTho, ";
            s += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],HoTenVoChong, NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,d.VietTat AS LoaiDoiTuong,   a.Ma_DTSD, CHUHO ,";
            // Second part: area is DienTich2, and the old area is written as 0.
            s += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , ' ', left(b.Ma_LD,2) AS Ma_LD, DienTich2,  Ma_MDSD, ";
            // MID(x,5,3) takes characters 5 to 7. For "AAA+BBB+CCC" this is "BBB", the middle
            // code.
            s += "    MID(Ma_MDSD,5,3),  MID(MDSDQuyHoach,5,3), ";
            s += "    MID(MDSDKiemKe,5,3), b.MDSDChiTiet, MID(MucDichChinh,3,1)  ,  MDSDCu,";
            s += "    ToCu, ThuaCu, 0, ' ', cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            s += "    DuDieuKienCapGiay,' ',SoGCN, val(SoGCN) as SoVaoSo, DN, 1 As TachThua,LoaiDon, TrangMucKe, QuyenSoMucKe, ";
            s += "    IIF(trim(a.SoNha) = ' ' or a.SoNha is null  ,a.Dia_danho,a.SoNha & ' ' & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, ' '  ";
            s += "    ,IIF(trim(a.SoNha) = ' ' or a.SoNha is null ,a.DIA_CHI,a.SoNha & ', ' & a.DIA_CHI) as sonha2  ";
            s += "  , MID(SuDungChung,3,1)  ";
            s += "    From  CHUSD   a, THUADAT b, DTSD d ";
            s += "    Where  a.Ma_CSD = b.Ma_CSD";
            s += "     and a.Ma_Xa = b.Ma_Xa ";
            // This branch is added only when DienTich2 is positive, independent of DienTichTho.
            s += "    and  a.Ma_DTSD = d.Ma_DTSD  and   DienTich2 > 0 )";
            // Within one parcel the rows sort by area descending, so the whole-parcel row is
            // placed ahead of its smaller parts.
            s += "  order by SH_BD, Ma_Thua, DIEN_TICH DESC,Dia_Danh )";
            return s;
        }
    }
}
