/*
 * Brings an existing database up to the column layout the form expects by running a fixed sequence
 * of ALTER TABLE add statements against the ThuaDat, Nguoi, DaMucDichSuDung and LoaiMucDichSuDung
 * tables, plus one CREATE TABLE for Download. Each statement is first written into the shared
 * strQuery field and then passed to CHAY_SQL, except the CREATE TABLE, which goes to
 * oProcessDB.DoSQL. Several new columns are followed at once by an UPDATE that puts a fixed value
 * into rows where that column is still NULL. Every group sits in its own try with an empty catch,
 * so an exception ends only that group and execution moves on to the next.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using LIS.Components;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace LIS
{
    public partial class frmViLis : Form
    {
        /// <summary>
        /// Takes no input and returns nothing. No statement first checks whether a column already
        /// exists, so on a database that has already been upgraded the ALTERs fail. That failure
        /// shows up either as a false result from CHAY_SQL or as an exception swallowed below, and
        /// in both cases the method still runs to the end. Order matters only inside a group, where
        /// an UPDATE needs the column that the ALTER just before it added.
        /// </summary>
        private void ALTER_TABLE()
        {
            // These three statements share one try. If the first ALTER throws, the Nguoi columns
            // diaDanhO and DN are not attempted until the method runs again.
            try
            {
                // strQuery is a field, not a local, so each step overwrites it and other code on
                // the form that reads it sees whichever statement was assigned most recently.
                strQuery = "ALTER TABLE ThuaDat  add  NguoiID int Null";
                bool ok = CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  diaDanhO nvarchar(100) Null";
                ok = CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  DN bit Null";
                ok = CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }
            // MaMDSD and MaLoaiDat are added in one group, so an exception on the first one skips
            // the second in this call.
            try
            {
                strQuery = "ALTER TABLE ThuaDat add  MaMDSD nvarchar(250) Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE ThuaDat add  MaLoaiDat nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch (Exception ex)
            { }
            try
            {
                // SoNha gets its own try, so it is attempted even when the first group threw
                // partway through.
                strQuery = "ALTER TABLE Nguoi  add  SoNha nvarchar(100) Null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }
            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  MaCSD int Null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }
            try
            {
                // The number of spaces after add varies between these strings. SQL treats any run
                // of whitespace the same, so the statements behave alike.
                strQuery = "ALTER TABLE ThuaDat  add   KyHieuBienDong nvarchar(250) Null";
                CHAY_SQL(strQuery);

            }
            catch (Exception ex)
            { }
            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  ThuaSo nvarchar(50) Null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }

            try
            {

                // The UPDATE depends on the ALTER before it. A nullable column added without a
                // default is NULL in every existing row, and the UPDATE sets those rows to 1. For
                // example, a ThuaDat table with 3 rows ends with LoaiDon = 1 on all three. Because
                // the WHERE matches only NULLs, a rerun leaves alone any row that already holds a
                // value, including rows later changed to something other than 1.
                strQuery = "ALTER TABLE ThuaDat  add  LoaiDon int Null";
                CHAY_SQL(strQuery);
                strQuery = "update ThuaDat  set  LoaiDon = 1 Where LoaiDon is null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }
            // This catch and the others without a variable swallow exceptions exactly as the catch
            // (Exception ex) blocks do. The variable in those blocks is never read.
            try
            {

                strQuery = "ALTER TABLE ThuaDat  add  LyDo nvarchar(500) Null";
                CHAY_SQL(strQuery);
            }
            catch
            { }


            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  HanCheQSDD nvarchar(255) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }



            try
            {

                strQuery = "ALTER TABLE ThuaDat  add  DiaDanh nvarchar(255) Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }


            try
            {

                strQuery = "ALTER TABLE ThuaDat  add  lyDoKhongDuDieuKienCG nvarchar(500) Null";
                CHAY_SQL(strQuery);





            }
            catch
            { }

            try
            {
                // This uses the same add-then-fill pattern. The bit column starts as NULL in rows
                // that existed before it, and the UPDATE turns those into 0, so older rows hold 0
                // rather than NULL.
                strQuery = "ALTER TABLE ThuaDat  add  DangKy bit Null";
                CHAY_SQL(strQuery);
                strQuery = "update ThuaDat  set  DangKy = 0 Where DangKy is null";
                CHAY_SQL(strQuery);

            }
            catch (Exception ex)
            {
            }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  GhiChu nvarchar(1000) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
                CHAY_SQL(strQuery);
                strQuery = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
                CHAY_SQL(strQuery);
                strQuery = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }

            try
            {
                // NoiCapGCN is filled with the Unicode literal N'CS'. The N prefix matches the
                // column's nvarchar type.
                strQuery = "ALTER TABLE ThuaDat  add  NoiCapGCN nvarchar(10) Null";
                CHAY_SQL(strQuery);
                strQuery = "update ThuaDat  set  NoiCapGCN = N'CS' Where NoiCapGCN is null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }

            try
            {
                // Rows present when this runs get DonViCap = 2. Rows inserted later without a
                // value for this column stay NULL, because the ALTER gives it no default; a later
                // run of this method would fill them.
                strQuery = "ALTER TABLE ThuaDat  add  DonViCap int Null";
                CHAY_SQL(strQuery);
                strQuery = "update ThuaDat  set  DonViCap = 2 Where DonViCap is null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }


            try
            {
                // HinhThucSoHuu is filled with the literal 5 in the same way. The value is written
                // directly into the SQL text, not passed as a parameter.
                strQuery = "ALTER TABLE ThuaDat  add  HinhThucSoHuu int Null";
                CHAY_SQL(strQuery);
                strQuery = "update ThuaDat  set  HinhThucSoHuu = 5 Where HinhThucSoHuu is null";
                CHAY_SQL(strQuery);
            }
            catch (Exception ex)
            { }
            try
            {
                // QuaTrinhThayDoi and GhiChu are the widest columns added in this method, at
                // nvarchar(1000).
                strQuery = "ALTER TABLE ThuaDat  add  QuaTrinhThayDoi nvarchar(1000) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }



            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  ThoiDiemBienDong nvarchar(255) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {

                strQuery = "ALTER TABLE ThuaDat  add  DiaChiChuCu nvarchar(255) Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }

            try
            {

                strQuery = "ALTER TABLE ThuaDat  add  NgayDangKyLanDau nvarchar(50) Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  HanCheQSDThuaLienKe nvarchar(100) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {

                strQuery = "ALTER TABLE ThuaDat  add  GiayToVeNguonGoc nvarchar(500) Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }


            try
            {


                strQuery = "ALTER TABLE ThuaDat  add  HanSuDung nvarchar(255) Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  HanSuDungCu nvarchar(255) Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }

            try
            {
                // DienTichTho, DienTich2, DienTichCu and DienTichThoCu are the only float columns
                // added here. Every other ThuaDat column is nvarchar, int or bit.
                strQuery = "ALTER TABLE ThuaDat  add  DienTichTho float Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  DienTich2 float Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }

            // Like the groups around it, this one has no follow-up UPDATE, so existing rows keep
            // NULL in the new column.
            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  DienTichCu float Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  DienTichThoCu float Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }


            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  MDSDCu nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }


            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  NguoiSDCu nvarchar(250) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }



            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  DiaChiCu nvarchar(250) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add   CoQuanCapCu nvarchar(250) Null";
                CHAY_SQL(strQuery);
            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add   SoPhatHanhGCN nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add   SoGCN nvarchar(250) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {

                strQuery = "ALTER TABLE ThuaDat  add   MaVach nvarchar(50) Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }


            try
            {
                strQuery = "ALTER TABLE ThuaDat  add   NamThanhLapBDCu nvarchar(50) Null";
                CHAY_SQL(strQuery);
            }
            catch
            { }

            // SoPhatHanhCu and SoVaoSoGCNCu are added in separate groups, so each succeeds or
            // fails independently.
            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  SoPhatHanhCu nvarchar(250) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  SoVaoSoGCNCu nvarchar(250) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add   NgayCapCu nvarchar(50) Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }

            try
            {

                strQuery = "ALTER TABLE ThuaDat  add   MaVachCu nvarchar(50) Null";
                CHAY_SQL(strQuery);



            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  NguonGocTat nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }


            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  NguonGocDatO nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  NgayCapGCN nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  MucDichSuDung nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {

                strQuery = "ALTER TABLE ThuaDat  add  SoHoSoGoc nvarchar(50) Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }
            try
            {
                // MSLoaiGCN is one of the few int columns added to ThuaDat, alongside NguoiID,
                // MaCSD, LoaiDon, DonViCap and HinhThucSoHuu.
                strQuery = "ALTER TABLE ThuaDat  add  MSLoaiGCN int Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  HanSuDung2 nvarchar(50) Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  HanSuDungDatO nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }



            //TABLE Nguoi
            try
            {
                strQuery = "ALTER TABLE Nguoi  add  soDienThoai nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }
            try
            {
                // DaMucDichSuDung gets its single new column here. If the table is absent, only
                // this group fails and the method continues.
                strQuery = "ALTER TABLE DaMucDichSuDung  add  KyHieuNguonGoc2 nvarchar(50) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }
            try
            {
                // Twelve Nguoi columns share this try, so an exception partway through leaves the
                // remaining ones unattempted in this call. codeten9 is the only nvarchar among
                // them; the other eleven are int.
                strQuery = "ALTER TABLE Nguoi  add  codetendc int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten2 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten3 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten4 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten5 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten6 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten7 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten8 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten9 nvarchar(50) null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten89 int Null";
                CHAY_SQL(strQuery);
                strQuery = "ALTER TABLE Nguoi  add  codeten99 int Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            try
            {
                // This is the only change to LoaiMucDichSuDung, and its failure does not affect
                // the groups that follow.
                strQuery = "ALTER TABLE LoaiMucDichSuDung  add kyHieuSo int Null";
                CHAY_SQL(strQuery);
            }
            catch
            { }
            try
            {
                // This statement goes through DoSQL on oProcessDB instead
                // of CHAY_SQL. It has no IF NOT EXISTS, so on a database that already has Download
                // it fails, and the catch block or the ignored result leaves the existing table as
                // it is.
                strQuery = "CREATE TABLE Download(MSDownload AUTOINCREMENT PRIMARY KEY, DownloadTime Text(100) null)";
                bool abcxxc = oProcessDB.DoSQL(strQuery);
            }
            catch
            { }

            try
            {
                // NgayNhapDon is added to ThuaDat here and to Nguoi in the next group. Because the
                // two are in separate tries, one table getting the column does not depend on the
                // other succeeding.
                strQuery = "ALTER TABLE ThuaDat  add  NgayNhapDon nvarchar(50) Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }

            //ngaynhapdon nguoi
            try
            {
                strQuery = "ALTER TABLE Nguoi  add  NgayNhapDon nvarchar(50) Null";
                CHAY_SQL(strQuery);


            }
            catch
            { }

            try
            {
                // GiayToKemTheo uses nvarchar(500), the same width as GiayToVeNguonGoc and LyDo.
                strQuery = "ALTER TABLE ThuaDat  add  GiayToKemTheo nvarchar(500) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }
            try
            {
                strQuery = "ALTER TABLE ThuaDat  add  SDChung nvarchar(100) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

            //MucDichChinh
            try
            {
                // This is the last group. Once it runs, strQuery is left holding this ALTER text
                // whatever CHAY_SQL did with it.
                strQuery = "ALTER TABLE ThuaDat  add  MucDichChinh nvarchar(100) Null";
                CHAY_SQL(strQuery);

            }
            catch
            { }

        }
    }
}
