/*
 * Runs a one-click upgrade of the program's database. A button handler calls a long fixed sequence
 * of schema and data steps. Each step builds a SQL string in the shared str field and hands it to
 * prd.DoSQL, so every statement is fully assigned before it is run. updateDatabase rebuilds a set
 * of Access-style views (& for concatenation, Val, ABS over stored flags) over ThuaDat, ChuSD,
 * LoaiDat, DTSD, DaDangKy and MucLuc, with its statements grouped into try blocks whose failures
 * are ignored. The remaining methods here add the LoaiDon, DonViDoVe and CoQuanKiemDinh tables
 * with seed rows, and add and fill prefix columns on Tinh, without any try of their own.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Runs every upgrade step in one pass, strictly in the listed order, on the thread that
		/// raised the click. Nothing here catches an exception, so if any step lets one escape, the
		/// later steps, the reset of prbar and the closing message are all skipped, and the bar
		/// keeps whatever value it last had.
		/// </summary>
		private void btn1217_Click(object sender, EventArgs e)
        {
           
             // This handler sets the bar only here and at the end, so it shows 50 for the whole
             // run and then 0.
             prbar.Value = 50;
            
             CreateLoaiBienDong();
             CreateHinhThucSoHuu();
             altTable();
             altThuaDat();
             // The only optional step: updateDienTichPhapLy runs only when chkPhapLy is ticked at
             // click time, and every other step runs regardless.
             if (chkPhapLy.Checked)
             {
                 updateDienTichPhapLy();
             }
             deleteNguonGoc();
             addNguonGoc();
             updateNguonGoc();
             updateNguonGocThua();
             daDangKyThua();
			 addLoaiDat();
			 updateThuTuLoaiDat();
             updateMDSDThuaDat();
             updateMDSDTT25();
             updateLoaiDat();
             updateMdsdDtsd();
             updateDTSD();
             updateLoaiDatThuaDat();
             updateTKdatNongNghiep();
             updateTKdatPhiNongNghiep();
             updateTKdatPhiNongNghiep2();
             createSoDiaChinh();
			 updateTKdatDai();
             updateTKdatDai2();			 
			 updateChuSD();
			 // altTable is called a second time here, after updateChuSD, so its statements run
			 // twice in each upgrade.
			 altTable();
             updateHoSoQuet();
             updatePaper();
             updatePaperPath();

             updateDiaDanhTable();             
            
             updateNoiCapGCN();
             updateLoaiGCN();
             updateDatabaseNew2();
             addDoiTuongSDQL();
             // updateMdsdDtsd also runs a second time, now after addDoiTuongSDQL.
             updateMdsdDtsd();
             updateLoaiDatDTSDQL();
             updateDTSD_DSN();
             loaiDon();
             updateTKChuSuDung();
             updateCMNDDauSoTinhThanh();
             updateCCCDDauSoTinhThanh();
             updateDonViDoVe();
             updateCoQuanKiemDinh();
             updateLoaiQuyetDinh();
             updateLoaiNha();
             updateLoaiKetCau();
             updateLoaiTaiLieuDoDac();
             // updateDatabase rebuilds the reporting views, after the lookup-table steps above it
             // have run.
             updateDatabase();
             // updateNoiCapGCN is called again, its first call being earlier in this list, and is
             // followed here by updateNoiCapGCN2.
             updateNoiCapGCN();
             updateNoiCapGCN2();
             updateDangKy();
             createDangKy();
             createDanToc();
             altThuaDat12();
             
             CreateChiTietTaiLieuDoDac();

             addLoaiDat2019();
             // The flag reset takes two passes: first every ThuaDat row is set to true, then the
             // listed use codes are cleared. The order matters, because run the other way round
             // every row would end as true.
             str = "update ThuaDat set KhuDanCu = true ";
             prd.DoSQL(str);
             // Clears KhuDanCu for 15 Ma_MDSD codes, 8 in this string and 7 in the appended part.
             // A row with 'LUC' ends false, and a row with any unlisted code ends true. A row
             // whose Ma_MDSD is Null also stays true, since an equality test against Null is never
             // true.
             str = "update ThuaDat set KhuDanCu = false Where Ma_MDSD = 'LUC' or Ma_MDSD = 'LUN' or Ma_MDSD = 'LUK' or Ma_MDSD = 'NTS' or Ma_MDSD = 'RSX' or Ma_MDSD = 'RPH' or Ma_MDSD = 'RDD' or Ma_MDSD = 'LMU' ";
             // Appended with its own leading space so the two parts join into one WHERE clause.
             str += " or Ma_MDSD = 'DCS' or Ma_MDSD = 'NCS' or Ma_MDSD = 'MVT' or  Ma_MDSD = 'MVR' or Ma_MDSD = 'MVK' or Ma_MDSD = 'NTD' or Ma_MDSD = 'MNC' ";
             prd.DoSQL(str);
             prbar.Value = 0;
            // Reached only when every earlier step has returned normally.
            MessageBox.Show("Chao mung ban da den voi phan mem MELLAZA17.\n Da cap nhat lai co so du lieu cua phan mem. \n", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Rebuilds the reporting views in five separate try blocks, each of which swallows any
        /// exception. Within a block, the first statement that throws skips the rest of that block,
        /// but the next block still runs.
        /// </summary>
        private void updateDatabase()
        {
            try
            {
                // Copies MDSuDung into MDSuDungGCN only for the codes LUN, LUC and LUK, and rows
                // with other codes keep their current MDSuDungGCN.
                str = "Update LoaiDat Set MDSuDungGCN = MDSuDung Where MDSuDung='LUN' Or MDSuDung='LUC' Or MDSuDung='LUK' ";
                prd.DoSQL(str);
            }
            catch
            {
            }
            try
            {

                // The four drops share one try, so if dropping QueryDSNopDon throws, for example
                // when it does not exist, the three drops after it are skipped too. Dropping first
                // lets the CREATE statements below rebuild these views with their current
                // definitions.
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
            {
            }

            try
            {
                // Lists each distinct TrangSoGCN with its Ma_Xa and QuyenSo, taken from parcels
                // joined to owners on Ma_CSD, and leaves out pages numbered 0.
                str = "CREATE VIEW QueryTrangSoGiayChungNhan As ";
                str += " SELECT DISTINCT [TrangSoGCN], a.Ma_Xa, QuyenSo ";
                str += " FROM ThuaDat AS a, Chusd AS b ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And TrangSoGCN<>0 ";
                prd.DoSQL(str);
                str = "CREATE VIEW QueryGiayChungNhan As ";
                // Val(SoGCN) turns the text SoGCN into a numeric sort key. '12' gives 12, so it
                // sorts after '9', which would come first as text. Val stops at the first
                // non-digit, so '12A' also gives 12.
                str += " SELECT DISTINCT [HO_CSD], [TEN_CSD], [GIOI_TINH], [Dia_danho], [DIA_CHI], [TENTC], [MA_DTSD], [CHUHO], [SoPhatHanhGCN], [SoGCN], [TrangSoGCN], [DN], [vochong], [GioiTinhDongSuDung], [HO_TEN(V/C)], NgayCapGCN,  SoNha, QuyenSo, Val(SoGCN) as ThuTu ";
                str += " FROM ChuSD AS a, ThuaDat AS b ";
                // Joins on both Ma_CSD and Ma_Xa. ABS(...)=1 matches a flag stored as either 1 or
                // -1, the value Access uses for True.
                str += " WHERE a.Ma_CSD=b.Ma_CSD And a.Ma_Xa=b.Ma_Xa And ABS(DN)=1 and ABS(DuDieuKienCapGiay) = 1 ";
                prd.DoSQL(str);
            }
            catch
            {
            }
            // Every statement in this block shares one try, so a view added here is only created
            // if every statement before it in the block succeeds.
            try
            {
                // HoTen joins Ho and Ten with one space, so Ho 'A' and Ten 'B' give 'A B'. The \"
                // escapes produce the double quotes that the SQL uses as a string delimiter.
                str = "CREATE VIEW QueryDSNopDon AS SELECT DISTINCT ThuTu, Trang, Ho & \" \" & Ten AS HoTen, DTSuDung, LoaiDon, Diadanh, DiaChi, ToBanDo, DienTich, DienTichTho, ThuaSo, MDSuDung, NguonGoc, Ma_Xa ";
                str += " FROM DaDangKy";
                prd.DoSQL(str);
                str = "CREATE VIEW QueryTrangDSNopDon AS SELECT DISTINCT Trang, Ma_Xa, DiaDanh, DTSuDung, LoaiDon ";
                str += " FROM DaDangKy";
                prd.DoSQL(str);
                // These two MucLuc views split rows by Cot: this one keeps Cot=1 and the next
                // keeps Cot=2, so a row with any other Cot appears in neither.
                str = "CREATE VIEW QueryTrangSoDiaChinhChungMucLucCot1  AS ";
                str += "  SELECT Ma_CSD, TEN_CSD, Ma_Xa, Dia_DanhO, Trang, Cot, ThuTu, QuyenSo, TrangSo, SoTrang, LoaiSo, codetendc ";
                str += " FROM MucLuc ";
                str += " WHERE Cot=1 ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTrangSoDiaChinhChungMucLucCot2  AS ";
                str += "  SELECT Ma_CSD, TEN_CSD, Ma_Xa, Dia_DanhO, Trang, Cot, ThuTu, QuyenSo, TrangSo, SoTrang, LoaiSo , codetendc ";
                str += " FROM MucLuc ";
                str += " WHERE Cot=2 ";
                prd.DoSQL(str);

                // This view returns one row per Ma_Xa and Trang. The next one adds QuyenSo, so a
                // page number used in two QuyenSo gives two rows there but one row here.
                str = "CREATE VIEW QueryTrangSoDiaChinhMucLucChung  as SELECT DISTINCT Ma_Xa, Trang ";
                str += " FROM MucLuc ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTrangSoDiaChinhMucLuc2  as SELECT DISTINCT Ma_Xa, QuyenSo, Trang ";
                str += " FROM MucLuc ";
                prd.DoSQL(str);

                // The views from here on come in pairs, one over TrangCDDKCG and one over
                // TrangDDKCG, each keeping only pages above 0.
                str = "CREATE VIEW QueryTrangDSChuaDuDieuKienCapGiay2  as SELECT DISTINCT [TrangCDDKCG], a.Ma_Xa, Dia_Danh, Ma_DTSD ";
                str += " FROM Thuadat AS a, ChuSD AS b ";
                str += "    WHERE a.Ma_CSD=b.Ma_CSD And TrangCDDKCG>0; ";
                prd.DoSQL(str);
                str = "CREATE VIEW QueryTrangDSDuDieuKienCapGiay2  as SELECT DISTINCT [TrangDDKCG], a.Ma_Xa, Dia_Danh, Ma_DTSD ";
                str += " FROM Thuadat AS a, ChuSD AS b ";
                str += "    WHERE a.Ma_CSD=b.Ma_CSD And TrangDDKCG>0; ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTrangDSCongKhaiDDKCG  as SELECT DISTINCT [TrangDDKCG], a.Ma_Xa, Ma_DTSD ";
                str += " FROM Thuadat AS a, ChuSD AS b ";
                str += "    WHERE a.Ma_CSD=b.Ma_CSD And TrangDDKCG>0; ";
                prd.DoSQL(str);

                // Unlike QueryTrangDSCongKhaiDDKCG, rows whose Ma_DTSD is '3' are left out, and
                // Ma_DTSD is not returned.
                str = "CREATE VIEW QueryTrangDSToChucDDKCG  as SELECT DISTINCT [TrangDDKCG], a.Ma_Xa ";
                str += " FROM Thuadat AS a, ChuSD AS b ";
                str += "    WHERE a.Ma_CSD=b.Ma_CSD And TrangDDKCG>0  and Ma_DTSD <> '3' ; ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTrangDSCongKhaiCDDKCG  as SELECT DISTINCT [TrangCDDKCG], a.Ma_Xa, Ma_DTSD ";
                str += " FROM Thuadat AS a, ChuSD AS b ";
                str += "    WHERE a.Ma_CSD=b.Ma_CSD And TrangCDDKCG>0; ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTrangDSToChucCDDKCG  as SELECT DISTINCT [TrangCDDKCG], a.Ma_Xa ";
                str += " FROM Thuadat AS a, ChuSD AS b ";
                str += "    WHERE a.Ma_CSD=b.Ma_CSD And TrangCDDKCG>0  and Ma_DTSD <> '3' ; ";
                prd.DoSQL(str);

                // This view and QueryDSChuaDuDieuKienCapGiay2 are dropped just before being
                // recreated, while the other views in this block are created without a drop.
                str = "Drop VIEW QueryDSDuDieuKienCapGiay2";
                prd.DoSQL(str);
                str = "CREATE VIEW QueryDSDuDieuKienCapGiay2  as ";
                // HoTen here joins Ho_CSD and Ten_CSD with two spaces, unlike the single space
                // used in QueryDSNopDon.
                str += " SELECT [ThuTuDSDDKCG], [TrangDDKCG], [TENTC], [Ho_CSD] & \"  \" & [Ten_CSD] AS HoTen, [Ma_DTSD], [Dia_danh],[Dia_danhO], [Dia_Chi], [SH_BD], [Dien_Tich], [DienTichTho], [Ma_Thua], [MDSuDung],  NguonGoc, NguonGocTat, ThoiDiemSuDungDat, a.Ma_Xa ";
                str += " FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
                // The parcel's MA_MDSD is matched to LoaiDat.MDSuDung, so a parcel whose code has
                // no LoaiDat row is left out. This list and the next differ only in
                // ABS(DuDieuKienCapGiay), which is 1 here and 0 there.
                str += " WHERE a.Ma_CSD=b.Ma_CSD And b.MA_MDSD=c.MDSuDung And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=1 ";
                prd.DoSQL(str);
                str = "Drop VIEW QueryDSChuaDuDieuKienCapGiay2";
                prd.DoSQL(str);
                str = "CREATE VIEW QueryDSChuaDuDieuKienCapGiay2  as ";
                str += " SELECT [ThuTuDSCDDKCG], [TrangCDDKCG], [TENTC], [Ho_CSD] & \"  \" & [Ten_CSD] AS HoTen, [Ma_DTSD], [Dia_danh],[Dia_danhO], [Dia_Chi], [SH_BD], [Dien_Tich], [DienTichTho], [Ma_Thua], [MDSuDung], NguonGoc, NguonGocTat, ThoiDiemSuDungDat, a.Ma_Xa ";
                str += " FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And b.MA_MDSD=c.MDSuDung And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 ";
                prd.DoSQL(str);

                // Gives per-page totals for Ma_DTSD '3': three parcels of 100, 250 and 50 on page
                // 4 of one Ma_Xa and Dia_Danh give TongDienTich 400 and TongThua 3. DISTINCT adds
                // nothing beyond the GROUP BY, since every output column is either a group key or
                // an aggregate.
                str = "CREATE VIEW QueryDienTichTrangDDKCG2  as ";
                str += " SELECT DISTINCT a.Ma_Xa, Dia_Danh, TrangDDKCG, sum(Dien_Tich) AS TongDienTich, count(Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSd AS b ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And TrangDDKCG<>0 And Ma_DTSD='3' ";
                str += " GROUP BY a.Ma_Xa, Dia_Danh, TrangDDKCG ";
                prd.DoSQL(str);

                // Gives the same totals for every Ma_DTSD other than '3'. Dia_Danh is not grouped,
                // so all places sharing a Ma_Xa fold into one row per page.
                str = "CREATE VIEW QueryDienTichTrangToChucDDKCG  as ";
                str += " SELECT DISTINCT a.Ma_Xa,  TrangDDKCG, sum(Dien_Tich) AS TongDienTich, count(Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSd AS b ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And TrangDDKCG<>0 And Ma_DTSD <>'3' ";
                str += " GROUP BY a.Ma_Xa, TrangDDKCG ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryDienTichTrangCDDKCG2  as ";
                str += " SELECT DISTINCT a.Ma_Xa, Dia_Danh, TrangCDDKCG, sum(Dien_Tich) AS TongDienTich, count(Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSd AS b ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And TrangCDDKCG<>0 And Ma_DTSD='3' ";
                str += " GROUP BY a.Ma_Xa, Dia_Danh, TrangCDDKCG ";
                prd.DoSQL(str);

                // Joins DTSD and keeps only owners whose DTSD.VietTat is 'GDC', with both
                // DuDieuKienCapGiay and DN at magnitude 1.
                str = "CREATE VIEW QueryTongDienTichThonAp2  as ";
                str += " SELECT DISTINCT a.Ma_Xa, Dia_danh, sum(Dien_Tich) AS TongDienTich, count(Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSD AS b, DTSD AS c ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And b.Ma_DTSD=c.Ma_DTSD And Abs(DuDieuKienCapGiay)=1 And abs(DN)=1 And c.VietTat='GDC' ";
                str += " GROUP BY a.Ma_Xa, Dia_danh ";
                prd.DoSQL(str);

                // Adds ThuTu, Ma_MDSD and Ten_LD from LoaiDat, which is joined by its table name
                // without an alias, giving one row per place and use code.
                str = "CREATE VIEW QueryTongDienTichThonApTheoMDSD2  as ";
                str += " SELECT DISTINCT a.Ma_Xa, Dia_danh, ThuTu, Ma_MDSD, Ten_LD, sum(Dien_Tich) AS TongDienTich, count(Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, LoaiDat, ChuSD AS b, DTSD AS c ";
                str += " WHERE a.Ma_MDSD=LoaiDat.MDSuDung And a.Ma_CSD=b.Ma_CSD And c.Ma_DTSD=b.Ma_DTSD And Abs(DuDieuKienCapGiay)=1 And abs(DN)=1 And c.VietTat='GDC' ";
                str += " GROUP BY a.Ma_Xa, Dia_danh, Ma_MDSD, Ten_LD, ThuTu ";
                prd.DoSQL(str);

                // Sums SoChu per Ma_Xa from TrangCuoiDSDDKCG2, and the CDDKCG twin below reads
                // TrangCuoiCDSDDKCG2.
                str = "CREATE VIEW QueryTrangCuoiTongChuDDKCG2  as ";
                str += " SELECT Ma_Xa, Sum(SoChu) AS TongSoChu ";
                str += " FROM TrangCuoiDSDDKCG2 ";
                str += " GROUP BY Ma_Xa ";
                prd.DoSQL(str);

                // Mirrors QueryTongDienTichThonAp2 but with ABS(DuDieuKienCapGiay)=0.
                str = "CREATE VIEW QueryTongDienTichThonApCDDKCG2  as ";
                str += " SELECT DISTINCT a.Ma_Xa, Dia_danh, sum(Dien_Tich) AS TongDienTich, count(Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSD AS b, DTSD AS c ";
                str += " WHERE a.Ma_CSD=b.Ma_CSD And b.Ma_DTSD=c.Ma_DTSD And Abs(DuDieuKienCapGiay)=0 And abs(DN)=1 And c.VietTat='GDC' ";
                str += " GROUP BY a.Ma_Xa, Dia_danh ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTongDienTichThonApTheoMDSDCDDKCG2  as ";
                str += " SELECT DISTINCT a.Ma_Xa, Dia_danh, ThuTu, Ma_MDSD, Ten_LD, sum(Dien_Tich) AS TongDienTich, count(Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, LoaiDat, ChuSD AS b, DTSD AS c ";
                str += " WHERE a.Ma_MDSD=LoaiDat.MDSuDung And a.Ma_CSD=b.Ma_CSD And c.Ma_DTSD=b.Ma_DTSD And Abs(DuDieuKienCapGiay)=0 And abs(DN)=1 And c.VietTat='GDC' ";
                str += " GROUP BY a.Ma_Xa, Dia_danh, Ma_MDSD, Ten_LD, ThuTu ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryTrangCuoiTongChuCDDKCG2  as ";
                str += " SELECT Ma_Xa, Sum(SoChu) AS TongSoChu ";
                str += " FROM TrangCuoiCDSDDKCG2 ";
                str += " GROUP BY Ma_Xa ";
                prd.DoSQL(str);

                // The last four views cross Ma_DTSD '3' versus any other value with TrangDDKCG
                // versus TrangCDDKCG. Unlike QueryDienTichTrangDDKCG2 and
                // QueryDienTichTrangCDDKCG2, they group by Ma_Xa and page only.
                str = "CREATE VIEW QueryDienTichTrangCongKhaiDDKCG  as ";
                str += " SELECT DISTINCT a.Ma_Xa,  a.TrangDDKCG, Sum(a.Dien_Tich) AS TongDienTich, Count(a.Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSd AS b ";
                str += " WHERE (((a.Ma_CSD)=[b].[Ma_CSD]) AND ((a.[TrangDDKCG])<>0) AND ((b.[Ma_DTSD])='3')) ";
                str += " GROUP BY a.Ma_Xa,  a.TrangDDKCG ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryDienTichTrangCongKhaiToChucDDKCG  as ";
                str += " SELECT DISTINCT a.Ma_Xa,  a.TrangDDKCG, Sum(a.Dien_Tich) AS TongDienTich, Count(a.Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSd AS b ";
                str += " WHERE (((a.Ma_CSD)=[b].[Ma_CSD]) AND ((a.[TrangDDKCG])<>0) AND ((b.[Ma_DTSD])<>'3')) ";
                str += " GROUP BY a.Ma_Xa,  a.TrangDDKCG ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryDienTichTrangCongKhaiCDDKCG  as ";
                str += " SELECT DISTINCT a.Ma_Xa,  a.TrangCDDKCG, Sum(a.Dien_Tich) AS TongDienTich, Count(a.Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSd AS b ";
                str += " WHERE (((a.Ma_CSD)=[b].[Ma_CSD]) AND ((a.[TrangCDDKCG])<>0) AND ((b.[Ma_DTSD])='3')) ";
                str += " GROUP BY a.Ma_Xa,  a.TrangCDDKCG ";
                prd.DoSQL(str);

                str = "CREATE VIEW QueryDienTichTrangCongKhaiToChucCDDKCG  as ";
                str += " SELECT DISTINCT a.Ma_Xa,  a.TrangCDDKCG, Sum(a.Dien_Tich) AS TongDienTich, Count(a.Ma_Thua) AS TongThua ";
                str += " FROM ThuaDat AS a, ChuSd AS b ";
                str += " WHERE (((a.Ma_CSD)=[b].[Ma_CSD]) AND ((a.[TrangCDDKCG])<>0) AND ((b.[Ma_DTSD])<>'3')) ";
                str += " GROUP BY a.Ma_Xa,  a.TrangCDDKCG ";
                prd.DoSQL(str);
            }
            catch
            {
            }
            try
            {
                // Runs in its own try, so it is attempted even when the view blocks above failed.
                // The ALTER fails, and the failure is ignored, if the key already exists or if
                // MDSuDung holds duplicate or Null values.
                str = "alter table LoaiDat add  CONSTRAINT pk_LoaiDat PRIMARY KEY(MDSuDung)";
                prd.DoSQL(str);
            }
            catch
            {
            }


        }

        /// <summary>
        /// Creates LoaiDon keyed on its Number column LoaiDon, with a constraint also named
        /// LoaiDon, and seeds keys 0, 1 and 2, written as quoted text. Nothing in this method
        /// catches an exception from DoSQL.
        /// </summary>
        private void altTableLoaiDon ()
        {
              str="CREATE TABLE LoaiDon(LoaiDon Number, TenLoaiDon text(80) null ,CONSTRAINT LoaiDon PRIMARY KEY (LoaiDon))";
            prd.DoSQL (str);
            str ="Insert into LoaiDon(LoaiDon, TenLoaiDon) Values ('0', 'CÊp míi')";
            prd.DoSQL (str);          
            str ="Insert into LoaiDon(LoaiDon, TenLoaiDon) Values ('1', 'CÊp ®æi')";
            prd.DoSQL (str);
            str ="Insert into LoaiDon(LoaiDon, TenLoaiDon) Values ('2', 'BiÕn ®éng')";
            prd.DoSQL (str);
            
        }
        /// <summary>
        /// Adds DauSoCMND to Tinh and then sets it per MA_TINH, so the ALTER must run first to give
        /// the updates a column to write. Several provinces share a prefix, for example MA_TINH
        /// '02' and '08' both get '07'. Matching is by exact text, so a row with an unlisted
        /// MA_TINH, or one stored as '1' rather than '01', keeps DauSoCMND as Null.
        /// </summary>
        private void updateCMNDDauSoTinhThanh()
        {
            str = "ALTER TABLE Tinh add  DauSoCMND Text(5) Null ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '01' Where MA_TINH = '01' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '07' Where MA_TINH = '02' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '08' Where MA_TINH = '04' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '09' Where MA_TINH = '06' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '07' Where MA_TINH = '08' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '06' Where MA_TINH = '10' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '04' Where MA_TINH = '11' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '04' Where MA_TINH = '12' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '05' Where MA_TINH = '14' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '06' Where MA_TINH = '15' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '11' Where MA_TINH = '17' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '12' Where MA_TINH = '24' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '09' Where MA_TINH = '19' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '08' Where MA_TINH = '20' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '10' Where MA_TINH = '22' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '11' Where MA_TINH = '28' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '13' Where MA_TINH = '25' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '13' Where MA_TINH = '26' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '12' Where MA_TINH = '27' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '11' Where MA_TINH = '28' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '14' Where MA_TINH = '30' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '03' Where MA_TINH = '31' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '14' Where MA_TINH = '33' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '15' Where MA_TINH = '34' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '16' Where MA_TINH = '35' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '16' Where MA_TINH = '36' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '16' Where MA_TINH = '37' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '17' Where MA_TINH = '38' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '18' Where MA_TINH = '40' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '18' Where MA_TINH = '42' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '19' Where MA_TINH = '44' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '19' Where MA_TINH = '45' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '19' Where MA_TINH = '46' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '20' Where MA_TINH = '48' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '20' Where MA_TINH = '49' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '21' Where MA_TINH = '51' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '21' Where MA_TINH = '52' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '22' Where MA_TINH = '54' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '22' Where MA_TINH = '56' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '26' Where MA_TINH = '58' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '26' Where MA_TINH = '60' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '23' Where MA_TINH = '62' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '23' Where MA_TINH = '64' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '24' Where MA_TINH = '66' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '26' Where MA_TINH = '67' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '25' Where MA_TINH = '68' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '28' Where MA_TINH = '70' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '29' Where MA_TINH = '72' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '28' Where MA_TINH = '74' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '27' Where MA_TINH = '75' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '27' Where MA_TINH = '77' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '02' Where MA_TINH = '79' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '30' Where MA_TINH = '80' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '31' Where MA_TINH = '82' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '32' Where MA_TINH = '83' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '33' Where MA_TINH = '84' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '33' Where MA_TINH = '86' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '34' Where MA_TINH = '87' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '35' Where MA_TINH = '89' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '37' Where MA_TINH = '91' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '36' Where MA_TINH = '92' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '36' Where MA_TINH = '93' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '36' Where MA_TINH = '94' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '38' Where MA_TINH = '95' ";
            prd.DoSQL(str);
            str = "Update Tinh Set DauSoCMND = '38' Where MA_TINH = '96' ";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Sets DauSoCCCD on every Tinh row to '0' followed by Ma_Tinh: '01' gives '001' and '79'
        /// gives '079'. In Access, &amp; treats Null as empty, so a Null Ma_Tinh gives '0'. With no
        /// WHERE clause, a rerun overwrites every row with the same result.
        /// </summary>
        private void updateCCCDDauSoTinhThanh()
        {
            str = "ALTER TABLE Tinh add  DauSoCCCD Text(5) Null ";
            prd.DoSQL(str);
            // Text(5) holds the result as long as Ma_Tinh is at most four characters.
            str = "Update Tinh Set DauSoCCCD = '0' & Ma_Tinh ";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Creates DonViDoVe keyed on MSDonViDoVe, with a constraint of the same name, and seeds
        /// rows 1 and 2 using quoted keys for the int column. Nothing here catches an exception
        /// from DoSQL, for example from the CREATE on a second run.
        /// </summary>
        private void updateDonViDoVe()
        {
            
            str = "CREATE TABLE DonViDoVe(MSDonViDoVe int, TenDonViDoVe Text(255) null, DiaChi Text(255) null, CONSTRAINT DonViDoVe PRIMARY KEY (MSDonViDoVe))";
            prd.DoSQL(str);
            str = "Insert into DonViDoVe(MSDonViDoVe, TenDonViDoVe, DiaChi ) Values ('1', 'C«ng ty Tµi nguyÒn vµ M«i tr\u00ADêng miÒn Nam', '1 Example Street, Example City')";
            prd.DoSQL(str);
            str = "Insert into DonViDoVe(MSDonViDoVe, TenDonViDoVe, DiaChi ) Values ('2', 'Tæng c«ng ty Tµi nguyªn vµ M«i tr\u00ADêng ViÖt Nam', 'Hµ Néi')";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Follows the same pattern as updateDonViDoVe, with one seed row keyed 1, and likewise
        /// catches nothing.
        /// </summary>
        private void updateCoQuanKiemDinh()
        {
            
            str = "CREATE TABLE CoQuanKiemDinh(MSCoQuanKiemDinh int, TenCoQuanKiemDinh Text(255) null, DiaChi Text(255) null, CONSTRAINT CoQuanKiemDinh PRIMARY KEY (MSCoQuanKiemDinh))";
            prd.DoSQL(str);
            str = "Insert into CoQuanKiemDinh(MSCoQuanKiemDinh, TenCoQuanKiemDinh, DiaChi ) Values ('1', 'Trung t©m T\u00AD vÊn vµ ThÈm ®Þnh Tr¾c ®Þa b¶n ®å', '1 Example Street, Example City')";
            prd.DoSQL(str);
        }     
    }
}
