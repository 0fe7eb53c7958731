/*
 * Writes one XML file that holds a DataSet-style inline schema followed by data rows, so a DataSet
 * can load both in a single read. The schema part is fixed text that declares sixteen tables, each
 * with typed columns that may all be left out. Nine query blocks then run in a set order. Each
 * sends a select through clsMain.ConnectDB, takes Tables[0] into the shared dt field, and writes
 * one element per row from chosen columns, fixed values and the session's commune code. The
 * Strings and dt fields and the pbrStatusProgress bar are reused by every block, and the closing
 * root tag and Close come last, after all blocks.
 */
namespace LIS
{
    #region Nh?ng th? vi?n ??nh ngh?a s?n
    using Components;
    #endregion

    #region Nh?ng th? vi?n c?p .NET
    using System;
    using System.Windows.Forms;
    using System.Resources;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    #endregion

    public partial class frmGMLXML : System.Windows.Forms.Form
    {
        #region H?M T?O L?P D? LI?U CHO EXPORT XML
        /// <summary> 
        /// H?M T?O L?P D? LI?U CHO EXPORT XML
        /// </summary>
        private void loadXMLStructure(string FileName)
        {
            // The file goes into a folder named after the commune code under the application
            // folder. StreamWriter does not create that folder, so it must already exist. An
            // existing file of the same name is overwritten, not appended to.
            string Path = Application.StartupPath + "\\" + Components.GlobalDefining.strMaXa + "\\" + FileName;
            // StreamWriter with only a path writes UTF-8 with no byte order mark, and no XML
            // declaration is written, so readers fall back to UTF-8. Vietnamese names in the data
            // rely on that default.
            StreamWriter tw = new StreamWriter(Path);
            // The inline schema sits inside the root element, ahead of all data rows, which is the
            // layout DataSet.ReadXml expects for a schema carried in the file. Row elements must
            // come after the closing xs:schema.
            tw.WriteLine("<gLIS> ");
            // The empty default namespace keeps every table and column name unqualified, so the
            // row elements written below need no prefixes. The xs prefix is bound to the XML
            // Schema namespace. The msdata prefix is bound to the namespace from which DataSet
            // reads its own extra attributes, such as IsDataSet, UseCurrentLocale and DataType.
            // The id repeats the root name gLIS, which is also the name the loaded DataSet takes.
            tw.WriteLine("<xs:schema id = 'gLIS' xmlns = '' xmlns:xs = 'http://www.w3.org/2001/XMLSchema' xmlns:msdata = 'urn:schemas-microsoft-com:xml-msdata'> ");
            // msdata:IsDataSet marks gLIS as the DataSet itself. Each child element in the choice
            // below then becomes a table, and each element inside its sequence becomes a column.
            tw.WriteLine("<xs:element name = 'gLIS' msdata:IsDataSet = 'true' msdata:UseCurrentLocale = 'true'> ");
            // The root element's type holds only the choice that follows. Any new table has to be
            // declared between that choice's opening and its matching closing tag near the end of
            // the schema, or it is not part of the DataSet.
            tw.WriteLine("<xs:complexType> ");
            // An unbounded choice lets row elements of different tables appear in any order and
            // any number. The blocks below still write each table as a contiguous run.
            tw.WriteLine("<xs:choice minOccurs = '0' maxOccurs = 'unbounded'> ");
            // Every table is declared with the same pattern: element, complexType, sequence, the
            // column elements, then the three closing tags in reverse order. A new table or column
            // must keep that nesting and stay inside the choice. A closing tag that does not pair
            // with its opener makes the whole file fail to parse, not just the one table.
            tw.WriteLine("<xs:element name = 'DonDangKy'> ");
            tw.WriteLine("<xs:complexType> ");
            // The sequence lists the columns in the order a reading DataSet adds them to the
            // loaded DataTable, so the order here is the column order a user of the loaded table
            // sees.
            tw.WriteLine("<xs:sequence> ");
            // Every column has minOccurs 0, so a row may leave out any element. Each block below
            // writes only some of the columns, and the rest load as null.
            tw.WriteLine("<xs:element name = 'donDangKyId' type = 'xs:int' minOccurs = '0'/> ");
            // Column types map to .NET types when a DataSet loads the file: xs:int to Int32,
            // xs:string to String, xs:dateTime to DateTime, xs:short to Int16 and xs:float to
            // Single. The text a row block writes into an element has to parse under that
            // element's XML type, or the load fails at that value.
            tw.WriteLine("<xs:element name = 'dotDangKyId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'bienDongId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maxa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'Madot' type = 'xs:int' minOccurs = '0'/> ");
            // ngayDangKy is a date-time column. Any value written into it must use the XML
            // date-time form rather than the current culture's date format, because typed column
            // values are parsed in the XML form when the file is read.
            tw.WriteLine("<xs:element name = 'ngayDangKy' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maDon' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maHoSoLuu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maVach' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dongSuDung' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daiDienKhaiTrinhId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ghiChu' type = 'xs:string' minOccurs = '0'/> ");
            // msdata:DataType maps this string column to System.Guid when loaded into a DataSet.
            // The export never writes uid, so the column stays null.
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // Nguoi declares two sets of personal columns, one plain and one with the suffix 2,
            // and the Nguoi block below fills parts of both. Column names are scoped to their own
            // table's type, so nguoiId, ghiChu, uid and trangThai can appear in several tables
            // without clashing.
            tw.WriteLine("<xs:element name = 'Nguoi'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'nguoiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiDoituong' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maXa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'quocTichID11' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'quocTichID12' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hoTen' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ten' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hoDem' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'namSinh' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngaySinh' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'namMat' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayMat' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'gioiTinh' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daChet' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'danTocId' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'diaChi' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hoGiaDinh' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'inHoOngBa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'quocTichID21' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'quocTichID22' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hoTen2' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ten2' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hoDem2' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'namSinh2' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngaySinh2' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'namMat2' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayMat2' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'gioiTinh2' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daChet2' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'danTocId2' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'diaChi2' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ghiChu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chuaXacDinhGioiTinh' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chuaXacDinhGioiTinh2' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'khoaChaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maSoThue' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maSoThue2' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'voChongDongSuDung' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguoiFTS' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // The schema declares no keys, uniqueness rules or relations between tables. Links
            // such as ThongTinBoSung.nguoiId to Nguoi.nguoiId therefore hold by value only. A
            // reading DataSet does not check that ids are unique or that a referenced row exists,
            // so duplicate or unmatched ids load without error, and any join has to be done by the
            // reader.
            tw.WriteLine("<xs:element name = 'ThongTinBoSung'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'thongTinBoSungId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguoiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiGiayTo' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soGiayTo' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayCap' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayHetHan' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'noiCap' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ghiChu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'laThongTinCuaChuThe' type = 'xs:short' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'laThongTinChinh' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // NguoiDonDangKy holds its own id, one nguoiId and one donDangKyId, besides uid and
            // trangThai. Each row pairs one nguoiId with one donDangKyId, so several rows can
            // share either value.
            tw.WriteLine("<xs:element name = 'NguoiDonDangKy'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'NguoiDonDangKyId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguoiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'donDangKyId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            tw.WriteLine("<xs:element name = 'ThuaDat'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'thuaDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maXa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maThua' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHieuToBanDo' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soThuTuThua' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHieuToBanDoCu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soThuTuThuaCu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'inSoLieuCu' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'mucDichSuDungGhep' type = 'xs:string' minOccurs = '0'/> ");
            // dienTich and the other xs:float columns load as Single, which keeps roughly seven
            // significant digits. A value with more digits loses its last places when it is read
            // back into a DataSet, even though the file itself holds the full text that was
            // written.
            tw.WriteLine("<xs:element name = 'dienTich' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichPhapLy' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'khuDanCu' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'datDoThi' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'diaChi' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguonGocHinhThanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiDiemHinhThanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHieuToBanDoGoc' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chuaGiaoDat' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichBanDo' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichDaMucDichSuDung' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichChuan' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // DaMucDichSuDung rows point to a ThuaDat row through thuaDatId and carry their own
            // dienTich. Nothing in the schema limits how many rows share one thuaDatId, so one
            // ThuaDat row can have several of these rows.
            tw.WriteLine("<xs:element name = 'DaMucDichSuDung'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'daMucDichSuDungId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thuaDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiMucDichSuDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiMucDichSuDungQuyHoach' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiMucDichSuDungKiemKe' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'mucDichSudungChiTiet' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'laMucDichChinh' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'giaDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHieuToBanDo' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soThuTuThua' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHieu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTich' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'datTranhChap' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'suDungChung' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiHanSuDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maXa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // NguonGocGiaoDat links to a ThuaDat row through thuaDatId and also to a
            // DaMucDichSuDung row through daMucDichSuDungId, so one row can be tied to a specific
            // DaMucDichSuDung row of a ThuaDat row.
            tw.WriteLine("<xs:element name = 'NguonGocGiaoDat'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'nguonGocGiaoDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiNguonGocSuDungDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiNguonGocSuDungDat' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thuaDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daMucDichSuDungId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chiTiet' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // DangKyThua carries five link columns: donDangKyId, giayChungNhanId, nguoiId,
            // daMucDichSuDungId and thuaDatId. Its ngayDangKy, ngayBatDauSuDung, ngayHetHanSuDung
            // and ngayXacNhan columns are date-times and follow the same XML date-time form as the
            // other date columns.
            tw.WriteLine("<xs:element name = 'DangKyThua'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'dangKyThuaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'donDangKyId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'giayChungNhanId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguoiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daMucDichSuDungId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maXa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thuaDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dongSuDung' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daDangKy' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'duDieuKien' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'lyDoKhongDuDieuKien' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayDangKy' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayBatDauSuDung' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayHetHanSuDung' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiHanSuDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'deNghiCuaChuDangKy' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'xacNhanNguonGocSuDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiDiemBatDauSuDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tinhTrangTranhChap' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'phuHopQuyHoach' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayXacNhan' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'yKienVanPhong' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'yKienPhongTNMT' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // GiayChungNhan is the widest table in the schema with 49 columns, and the
            // GiayChungNhan block below writes 12 of them, so a loaded row carries nulls in the
            // other 37.
            tw.WriteLine("<xs:element name = 'GiayChungNhan'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'giayChungNhanId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiGiayChungNhanId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dotCapGiayId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'quyetDinhId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hinhThucSoHuu' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daCongNhanPhapLy' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tinhTrangGiayChungNhan' type = 'xs:short' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'coInMaVach' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maVach' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHieuGiayChungNhanId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHieuGiayChungNhan' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'canCuPhapLy' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'donViCap' type = 'xs:short' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soPhatHanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soVaoSoGiayChungNhanId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soVaoSo' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayVaoSo' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayTra' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'coQuanCap' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uyQuyenKy' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenNguoiKy' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHoSoGoc' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soHoSoGocCu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiHan' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayBatDau' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayHetHan' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ghiChuTrang1' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ghiChuTrang2' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ghiChuTrang3' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ghiChuTrang4' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thayDoiTrongQuaTrinhSuDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'coInSoDo' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tyLeInSoDo' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'coChuSoDo' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenFileSoDo' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenFileBanVe' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenFileBanVeMoRong' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'FontIndex' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maXa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soMaVachGoiY' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soVaoSoCu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayVaoSoCu' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soVaoSoMax' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'xMin' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'yMin' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'xMax' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'yMax' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // Nha, ChungCu, DangKyNha, LienKetNhaThua, DiaChi, LienKetDiaChi and DotDangKy have no
            // row block below. A reader loads each of these seven as an empty table that still has
            // the columns declared here.
            tw.WriteLine("<xs:element name = 'Nha'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'nhaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chungCuId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiKetCau' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiCongNangNhaCongTrinh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiCapNha' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soNha' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSan' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSanPhu' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichXayDung' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSuDung' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSoHuuRieng' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSoHuuChung' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ketCauChiTiet' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soTang' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'namXayDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nhaRiengLe' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hinhThanhTrongTuongLai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayHinhThanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiHanSoHuu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguonGocHinhThanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'moTa' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'diaChi' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maxa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // ChungCu and Nha refer to each other by value: Nha has a chungCuId column and ChungCu
            // has a nhaId column, with no declared rule about which side holds the link.
            tw.WriteLine("<xs:element name = 'ChungCu'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'chungCuId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nhaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chuDauTuId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiKetCau' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'loaiCapNha' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenChungCu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soNha' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSan' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSanPhu' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichXayDung' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSuDung' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ketCauChiTiet' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soTang' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'namXayDung' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'namHoanThanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguonGocHinhThanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiHan' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSoHuuRieng' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dienTichSoHuuChung' type = 'xs:float' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'hinhThanhTrongTuongLai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayHinhThanh' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'diaChi' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'moTa' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maxa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // DangKyNha uses nhaId where DangKyThua uses thuaDatId. Both carry donDangKyId,
            // nguoiId and giayChungNhanId, so the same registration and certificate ids can be
            // used for rows of either table.
            tw.WriteLine("<xs:element name = 'DangKyNha'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'dangKyNhaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'donDangKyId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguoiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nhaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'giayChungNhanId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayDangKy' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'dongSuDung' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'daDangKy' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'duDieuKien' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'lyDoKhongDuDieuKien' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayBatDauSoHuu' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngayHetHanSoHuu' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiHanSoHuu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thoiHanSoHuuChoPhep' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maxa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // LienKetNhaThua holds thuaDatId, chungCuId and nhaId side by side, besides its own
            // id, maxa, uid and trangThai.
            tw.WriteLine("<xs:element name = 'LienKetNhaThua'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'lienKetNhaThuaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thuaDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chungCuId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nhaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maxa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            tw.WriteLine("<xs:element name = 'DiaChi'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'diaChiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'soNha' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'ngoPho' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenDuong' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenTodanPho' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // LienKetDiaChi holds a diaChiId next to seven other optional id columns, from nguoiID
            // to chungcuId. XML names are case-sensitive, so nguoiID here and chungcuId are
            // different column names from nguoiId and chungCuId in other tables, and a reader
            // joining them has to use each table's spelling.
            tw.WriteLine("<xs:element name = 'LienKetDiaChi'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'LienKetDiaChiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'diaChiId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nguoiID' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'thuaDatId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'nhaId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'CongTrinhXayDungId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'rungId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'taiSanKhacid' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'chungcuId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'maxa' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'uid' msdata:DataType = 'System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'trangThai' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // DotDangKy is the only table declared with neither uid nor trangThai, and it spells
            // TuNgay, DenNgay and GhiChu with capital letters, unlike the ghiChu columns
            // elsewhere.
            tw.WriteLine("<xs:element name = 'DotDangKy'> ");
            tw.WriteLine("<xs:complexType> ");
            tw.WriteLine("<xs:sequence> ");
            tw.WriteLine("<xs:element name = 'dotDangKyId' type = 'xs:int' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'tenDot' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'TuNgay' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'DenNgay' type = 'xs:dateTime' minOccurs = '0'/> ");
            tw.WriteLine("<xs:element name = 'GhiChu' type = 'xs:string' minOccurs = '0'/> ");
            tw.WriteLine("</xs:sequence> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // These closing tags unwind the choice, the root's complexType and the gLIS element
            // declaration in that order, pairing with the three openers at the top of the schema.
            tw.WriteLine("</xs:choice> ");
            tw.WriteLine("</xs:complexType> ");
            tw.WriteLine("</xs:element> ");
            // From here on the file holds row elements only. Each must be a child of gLIS, which
            // is why the root element stays open until every block has written its rows.
            tw.WriteLine("</xs:schema> ");

            // Each table is read whole into clsMain.oDataSet through clsMain.ConnectDB, and dt is
            // replaced on every block. Memory use follows the largest single table, not the total.
            Strings = " select * from DonDangKy ";
            // Ordering by DonDangKyID only fixes the order of the rows in the file. A DataSet
            // reading the file does not depend on that order.
            Strings += " order by  DonDangKyID ";
            // The block reads Tables[0] right after this call, so it relies on ConnectDB leaving
            // this query's result as the first table of clsMain.oDataSet.
            clsMain.ConnectDB(Strings);
            // If the query returns no table, the block is skipped and no row elements of that kind
            // are written. The schema still declares the table, so a reader sees it as empty.
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                // dt and Strings are form fields reused by every block. After the method returns,
                // dt still refers to the last table that was read.
                dt = clsMain.oDataSet.Tables[0];
                // Rows are written in the order the select returned them, one row element per
                // DataRow. A result with no rows writes nothing for this table.
                foreach (DataRow dr in dt.Rows)
                {
                    // XML names are case-sensitive, so this tag and each column tag must match the
                    // schema declaration letter for letter. A tag that differs only in case does
                    // not fill this table or column.
                    tw.WriteLine("<DonDangKy> ");
                    // Column values go into the element text through ToString, as they are. A
                    // DBNull comes out as an empty element, and numbers and dates use the current
                    // culture's formatting.
                    tw.WriteLine("<donDangKyId>" + dr["DonDangKyID"].ToString() + "</donDangKyId> ");
                    // maxa comes from the global commune code, not from the row, so every exported
                    // row carries the code of the commune selected in this session.
                    tw.WriteLine("<maxa>" + Components.GlobalDefining.strMaXa + "</maxa> ");
                    // A self-closing element is the same as an empty string for a string column.
                    // Columns the source table lacks are filled this way or with fixed values.
                    tw.WriteLine("<maHoSoLuu/> ");
                    // dongSuDung is written as 0 for every DonDangKy row instead of being read
                    // from the source.
                    tw.WriteLine("<dongSuDung>0</dongSuDung> ");
                    // DataRow's string indexer throws ArgumentException when the result has no
                    // column of that name. Every source column named in these blocks must exist in
                    // its table, or the export stops at the first row of that block.
                    tw.WriteLine("<daiDienKhaiTrinhId>" + dr["daiDienKhaiTrinhId"].ToString() + "</daiDienKhaiTrinhId> ");
                    tw.WriteLine("<ghiChu/> ");
                    // trangThai is always written as 1 for every exported row, in every table.
                    tw.WriteLine("<trangThai>1</trangThai> ");
                    // The trailing spaces inside these WriteLine strings end up between elements,
                    // where a reader treats them as whitespace that holds no data.
                    tw.WriteLine("</DonDangKy>  ");
                    // The bar counts rows modulo 1001 rather than tracking real progress. A row
                    // written while Value is below 1000 adds one, and the row after Value hits
                    // 1000 resets it to 0. So 1001 rows end at 1000, and 1002 rows end at 0. The
                    // bar's Maximum must be at least 1000, or the increment throws before the
                    // reset is reached.
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }

            //NGUOI 
            Strings = " select * from Nguoi ";
            // Rows are ordered by NguoiID first. Ten and HoDem only break ties between rows that
            // share an id.
            Strings += " order by  NguoiID, Ten, HoDem";
            // Each ConnectDB call runs a fresh select. The previous block's rows are not read
            // again once dt is reassigned below.
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    // Each Nguoi element gets the same fixed set of child tags, whatever other
                    // columns the source row has.
                    tw.WriteLine("<Nguoi> ");
                    tw.WriteLine("<nguoiId>" + dr["NguoiID"].ToString() + "</nguoiId> ");
                    // loaiDoituong is a fixed value here for every person, whatever the source row
                    // holds.
                    tw.WriteLine("<loaiDoituong>GDC</loaiDoituong> ");
                    // Nguoi, ThuaDat, DaMucDichSuDung, DangKyThua and GiayChungNhan spell this
                    // column maXa, while DonDangKy spells it maxa. Each block writes the spelling
                    // its own table declares, and changing one spelling without the other moves
                    // the value into an undeclared column.
                    tw.WriteLine("<maXa>" + Components.GlobalDefining.strMaXa + "</maXa> ");
                    tw.WriteLine("<quocTichID11/> ");
                    tw.WriteLine("<quocTichID12/> ");
                    // SecurityElement.Escape turns ampersand, less-than, greater-than, quote and
                    // apostrophe into entity references. A name such as A & B is therefore written
                    // as A &amp; B, the file stays well formed, and the reader gets the original
                    // text back.
                    tw.WriteLine("<hoTen>" + System.Security.SecurityElement.Escape(dr["HoTen"].ToString()) + "</hoTen> ");
                    tw.WriteLine("<ten>" + System.Security.SecurityElement.Escape(dr["Ten"].ToString()) + "</ten> ");
                    tw.WriteLine("<hoDem>" + System.Security.SecurityElement.Escape(dr["HoDem"].ToString()) + "</hoDem> ");
                    // NamSinh is copied as it stands into an xs:int column. Any non-integer text
                    // stored there fails when the file is loaded against the schema.
                    tw.WriteLine("<namSinh>" + dr["NamSinh"].ToString() + "</namSinh> ");
                    // Convert.ToBoolean accepts only "True" or "False" in any case, after
                    // trimming. A DBNull column turns into an empty string through ToString, and
                    // that throws FormatException, which ends the export partway through.
                    if (Convert.ToBoolean(dr["gioiTinh"].ToString()) == true)
                    {
                        // For a bit column, ToString gives True or False. A True value becomes 1
                        // and a False value becomes 0, which fits the schema's xs:int type for
                        // gioiTinh.
                        tw.WriteLine("<gioiTinh>1</gioiTinh> ");
                    }
                    else{
                         tw.WriteLine("<gioiTinh>0</gioiTinh> ");
                    }
                    tw.WriteLine("<danTocId/> ");
                    tw.WriteLine("<diaChi/> ");
                    // hoGiaDinh and InHoOngBa follow the same rule as gioiTinh. They must hold a
                    // parsable boolean, or the whole export stops.
                    if (Convert.ToBoolean(dr["hoGiaDinh"].ToString()) == true)
                    {
                        tw.WriteLine("<hoGiaDinh>1</hoGiaDinh> ");
                    }
                    else{
                        tw.WriteLine("<hoGiaDinh>0</hoGiaDinh> ");
                    }
                    if (Convert.ToBoolean(dr["InHoOngBa"].ToString()) == true)
                    {
                        tw.WriteLine("<inHoOngBa>1</inHoOngBa> ");
                    }
                    else{
                        tw.WriteLine("<inHoOngBa>0</inHoOngBa> ");
                    }
                    tw.WriteLine("<quocTichID21/> ");
                    tw.WriteLine("<quocTichID22/> ");
                    // The second person's fields are copied as they are. Rows with no second
                    // person produce empty elements.
                    tw.WriteLine("<hoTen2>" + System.Security.SecurityElement.Escape(dr["HoTen2"].ToString()) + "</hoTen2> ");
                    // The second person's names go through the same escaping as the first
                    // person's, so the same characters are turned into entity references.
                    tw.WriteLine("<ten2>" + System.Security.SecurityElement.Escape(dr["Ten2"].ToString()) + "</ten2> ");
                    tw.WriteLine("<hoDem2>" + System.Security.SecurityElement.Escape(dr["HoDem2"].ToString()) + "</hoDem2> ");
                    tw.WriteLine("<namSinh2>" + dr["NamSinh2"].ToString() + "</namSinh2> ");
                    tw.WriteLine("<danTocId2/> ");
                    tw.WriteLine("<diaChi2/> ");
                    tw.WriteLine("<ghiChu/> ");
                    tw.WriteLine("<trangThai>1</trangThai> ");
                    tw.WriteLine("</Nguoi>     ");
                    // Every block shares the one bar and none resets it between tables, so the
                    // count carries on from where the previous block left it. After 600 DonDangKy
                    // rows, for example, the first Nguoi row moves the bar from 600 to 601.
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }


            //thong tin bo sung 
            Strings = " select * from thongTinBoSung";
            Strings += " order by  thongTinBoSungId";
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    tw.WriteLine("<ThongTinBoSung> ");
                    // The source column is ThongTinBoSungID. DataRow column lookup ignores case,
                    // so the differing case in the query and the element names does not matter
                    // here.
                    tw.WriteLine("<thongTinBoSungId>" + dr["ThongTinBoSungID"].ToString() + "</thongTinBoSungId> ");
                    tw.WriteLine("<nguoiId>" + dr["NguoiID"].ToString() + "</nguoiId> ");
                    // loaiGiayTo is fixed for every paper written, whatever type the source row
                    // records.
                    tw.WriteLine("<loaiGiayTo>CMND</loaiGiayTo> ");
                    tw.WriteLine("<soGiayTo>" + dr["soGiayTo"].ToString() + "</soGiayTo> ");
                    tw.WriteLine("<noiCap>" + dr["NoiCap"].ToString() + "</noiCap> ");
                    // laThongTinCuaChuThe is typed xs:short in the schema, so the source value
                    // must fit in -32768 to 32767 for the file to load.
                    tw.WriteLine("<laThongTinCuaChuThe>" + dr["laThongTinCuaChuThe"].ToString() + "</laThongTinCuaChuThe> ");
                    // laThongTinChinh must also parse as a boolean, or the export stops here.
                    if (Convert.ToBoolean(dr["laThongTinChinh"].ToString()) == true)
                    {
                        tw.WriteLine("<laThongTinChinh>1</laThongTinChinh> ");
                    }
                    else
                    {
                        tw.WriteLine("<laThongTinChinh>0</laThongTinChinh> ");
                    }
                    tw.WriteLine("</ThongTinBoSung>    ");
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }



            //NGUOI rs DON DK
            Strings = " select * from NguoiDonDangKy";
            Strings += " order by  NguoiDonDangKyId";
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    tw.WriteLine("<NguoiDonDangKy> ");
                    // This element name starts with a capital N, matching the schema's
                    // NguoiDonDangKyId exactly. Changing the case would put it in a different
                    // column.
                    tw.WriteLine("<NguoiDonDangKyId>" + dr["NguoiDonDangKyID"].ToString() + "</NguoiDonDangKyId> ");
                    tw.WriteLine("<nguoiId>" + dr["NguoiID"].ToString() + "</nguoiId> ");
                    // donDangKyId is copied from the source row here, unlike the DangKyThua block,
                    // where the same element gets a fixed value.
                    tw.WriteLine("<donDangKyId>" + dr["donDangKyID"].ToString() + "</donDangKyId> ");
                    tw.WriteLine("<trangThai>1</trangThai> ");
                    tw.WriteLine("</NguoiDonDangKy>    ");
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }

            //THua dat
            Strings = " select * from thuaDat";
            Strings += " order by  thuaDatId";
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    tw.WriteLine("<ThuaDat> ");
                    // The thuaDatId written here is the value that DaMucDichSuDung,
                    // NguonGocGiaoDat and DangKyThua rows carry to point at this row.
                    tw.WriteLine("<thuaDatId>" + dr["thuaDatID"].ToString() + "</thuaDatId> ");
                    tw.WriteLine("<maXa>" + Components.GlobalDefining.strMaXa + "</maXa> ");
                    tw.WriteLine("<maThua>" + dr["maThua"].ToString() + "</maThua> ");
                    // The sheet and parcel numbers are read from source columns SH_BD and Ma_Thua,
                    // not from columns named like the elements. This mapping exists only here, so
                    // renaming either source column makes the indexer throw.
                    tw.WriteLine("<soHieuToBanDo>" + dr["SH_BD"].ToString() + "</soHieuToBanDo> ");
                    tw.WriteLine("<soThuTuThua>" + dr["Ma_Thua"].ToString() + "</soThuTuThua> ");
                    // The old sheet and parcel numbers are copied as strings from source columns
                    // of the same names, and the schema types both as strings, so any text in them
                    // loads.
                    tw.WriteLine("<soHieuToBanDoCu>" + dr["soHieuToBanDoCu"].ToString() + "</soHieuToBanDoCu> ");
                    tw.WriteLine("<soThuTuThuaCu>" + dr["soThuTuThuaCu"].ToString() + "</soThuTuThuaCu> ");
                    // dienTich and dienTichPhapLy are xs:float. A value written with a comma as
                    // the decimal mark, as some cultures format it, fails schema typing.
                    tw.WriteLine("<dienTich>" + dr["Dien_Tich"].ToString() + "</dienTich> ");
                    tw.WriteLine("<dienTichPhapLy>" + dr["dienTichPhapLy"].ToString() + "</dienTichPhapLy> ");
                    // khuDanCu is fixed at 0 for every ThuaDat row rather than read from the
                    // source.
                    tw.WriteLine("<khuDanCu>0</khuDanCu> ");
                    // diaChi goes through the same escaping as the person names, so free text in
                    // it that contains ampersands or angle brackets keeps the file well formed.
                    tw.WriteLine("<diaChi>" + System.Security.SecurityElement.Escape(dr["diaChi"].ToString()) + "</diaChi> ");
                    tw.WriteLine("<nguonGocHinhThanh/> ");
                    tw.WriteLine("<trangThai>1</trangThai> ");
                    // dienTichBanDo reuses the row's dienTich value rather than a separate source
                    // column, so both elements always hold the same number.
                    tw.WriteLine("<dienTichBanDo>" + dr["Dien_Tich"].ToString() + "</dienTichBanDo> ");
                    // dienTichDaMucDichSuDung and dienTichChuan come straight from source columns
                    // of the same name and have the same xs:float typing as dienTich.
                    tw.WriteLine("<dienTichDaMucDichSuDung>" + dr["dienTichDaMucDichSuDung"].ToString() + "</dienTichDaMucDichSuDung> ");
                    tw.WriteLine("<dienTichChuan>" + dr["dienTichChuan"].ToString() + "</dienTichChuan> ");
                    tw.WriteLine("</ThuaDat>    ");
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }

            //da muc dich su dung
            Strings = " select * from daMucDichSuDung";
            Strings += " order by  daMucDichSuDungId";
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    // The tags in this block and the ones after it are written without the
                    // trailing spaces of the earlier blocks. That changes only the whitespace
                    // between elements, not what loads.
                    tw.WriteLine("<DaMucDichSuDung>");
                    tw.WriteLine("<daMucDichSuDungId>" + dr["daMucDichSuDungID"].ToString() + "</daMucDichSuDungId>");
                    tw.WriteLine("<thuaDatId>" + dr["thuaDatID"].ToString() + "</thuaDatId>");
                    // The source's ...ID columns are written into the loaiMucDichSuDung and
                    // loaiMucDichSuDungKiemKe elements, which the schema types as strings. The id
                    // text is stored as the code.
                    tw.WriteLine("<loaiMucDichSuDung>" + dr["loaiMucDichSuDungID"].ToString() + "</loaiMucDichSuDung>");
                    tw.WriteLine("<loaiMucDichSuDungKiemKe>" + dr["loaiMucDichSuDungKiemKeID"].ToString() + "</loaiMucDichSuDungKiemKe>");
                    // The element keeps the schema's exact spelling mucDichSudungChiTiet, with a
                    // lower-case d in Sudung, and reads the source column of the same name.
                    tw.WriteLine("<mucDichSudungChiTiet>" + dr["mucDichSudungChiTiet"].ToString() + "</mucDichSudungChiTiet>");
                    // Here soHieuToBanDo and soThuTuThua are xs:int, unlike ThuaDat where they are
                    // strings. Non-numeric sheet or parcel numbers fail to load in this table.
                    tw.WriteLine("<soHieuToBanDo>" + dr["soHieuToBanDo"].ToString() + "</soHieuToBanDo>");
                    tw.WriteLine("<soThuTuThua>" + dr["soThuTuThua"].ToString() + "</soThuTuThua>");
                    // dienTich here is this row's own value, separate from the dienTich of the
                    // ThuaDat row it points to. Both are xs:float.
                    tw.WriteLine("<dienTich>" + dr["dienTich"].ToString() + "</dienTich>");
                    // suDungChung is an xs:int column, but the raw value is written as it is. A
                    // bit column comes out as True or False, not 1 or 0.
                    tw.WriteLine("<suDungChung>" + dr["suDungChung"].ToString() + "</suDungChung>");
                    tw.WriteLine("<thoiHanSuDung/>");
                    tw.WriteLine("<maXa>" + Components.GlobalDefining.strMaXa + "</maXa>");
                    tw.WriteLine("<trangThai>1</trangThai>");
                    tw.WriteLine("</DaMucDichSuDung>   ");
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }

            //NGuon goc giao dat
            Strings = " select * from NguonGocGiaoDat";
            Strings += " order by  NguonGocGiaoDatId";
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    tw.WriteLine("<NguonGocGiaoDat>");
                    // Each NguonGocGiaoDat element carries only its two link ids, chiTiet and
                    // trangThai. The query still orders the rows by NguonGocGiaoDatId, so the file
                    // keeps that order.
                    tw.WriteLine("<thuaDatId>" + dr["thuaDatID"].ToString() + "</thuaDatId>");
                    tw.WriteLine("<daMucDichSuDungId>" + dr["daMucDichSuDungID"].ToString() + "</daMucDichSuDungId>");
                    tw.WriteLine("<chiTiet>" + dr["ChiTiet"].ToString() + "</chiTiet>");
                    tw.WriteLine("<trangThai>1</trangThai>");
                    tw.WriteLine("</NguonGocGiaoDat>    ");
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }

            //Dang ky thua
            Strings = " select * from dangKyThua";
            Strings += " order by  dangKyThuaId";
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    tw.WriteLine("<DangKyThua>");
                    tw.WriteLine("<dangKyThuaId>" + dr["dangKyThuaID"].ToString() + "</dangKyThuaId>");
                    // Every parcel registration row is written with the same fixed donDangKyId,
                    // whatever the source row holds.
                    tw.WriteLine("<donDangKyId>9</donDangKyId>");
                    // nguoiId and daMucDichSuDungId are taken from the source row, so these rows
                    // keep their links to Nguoi and DaMucDichSuDung values even though donDangKyId
                    // is fixed.
                    tw.WriteLine("<nguoiId>" + dr["NguoiID"].ToString() + "</nguoiId>");
                    tw.WriteLine("<daMucDichSuDungId>" + dr["daMucDichSuDungID"].ToString() + "</daMucDichSuDungId>");
                    tw.WriteLine("<maXa>" + Components.GlobalDefining.strMaXa + "</maXa>");
                    // The columns are written in a different order from the schema sequence. A
                    // DataSet reader matches columns by name, so the order does not change what
                    // loads.
                    tw.WriteLine("<thuaDatId>" + dr["thuaDatID"].ToString() + "</thuaDatId>");
                    tw.WriteLine("<trangThai>1</trangThai>");
                    tw.WriteLine("</DangKyThua>    ");
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }
            //Giay chung nhan
            Strings = " select * from GiayChungNhan";
            Strings += " order by  GiayChungNhanId";
            clsMain.ConnectDB(Strings);
            if (clsMain.oDataSet.Tables.Count > 0)
            {
                dt = clsMain.oDataSet.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    tw.WriteLine("<GiayChungNhan>");
                    tw.WriteLine("<giayChungNhanId>" + dr["GiayChungNhanID"].ToString() + "</giayChungNhanId>");
                    tw.WriteLine("<loaiGiayChungNhanId>" + dr["loaiGiayChungNhanId"].ToString() + "</loaiGiayChungNhanId>");
                    // daCongNhanPhapLy is xs:int. As with suDungChung, a bit column would be
                    // written as True or False.
                    tw.WriteLine("<daCongNhanPhapLy>" + dr["daCongNhanPhapLy"].ToString() + "</daCongNhanPhapLy>");
                    tw.WriteLine("<maVach>" + dr["maVach"].ToString() + "</maVach>");
                    tw.WriteLine("<soHieuGiayChungNhan>" + dr["soHieuGiayChungNhan"].ToString() + "</soHieuGiayChungNhan>");
                    tw.WriteLine("<canCuPhapLy/>");
                    // donViCap is fixed at 1 for every certificate and must fit the xs:short type
                    // declared for it.
                    tw.WriteLine("<donViCap>1</donViCap>");
                    tw.WriteLine("<soPhatHanh>" + dr["soPhatHanh"].ToString() + "</soPhatHanh>");
                    // soVaoSo is xs:int, so the source value must be a whole number within Int32
                    // range, such as 1234 but not 12A, for the file to load.
                    tw.WriteLine("<soVaoSo>" + dr["soVaoSo"].ToString() + "</soVaoSo>");
                    tw.WriteLine("<soHoSoGoc>" + dr["soHoSoGoc"].ToString() + "</soHoSoGoc>");
                    tw.WriteLine("<maXa>" + Components.GlobalDefining.strMaXa + "</maXa>");
                    tw.WriteLine("<trangThai>1</trangThai>");
                    // Once the last row element is closed, only the root's closing tag is left to
                    // write.
                    tw.WriteLine("</GiayChungNhan>");
                    if (this.pbrStatusProgress.Value < 1000)
                    {
                        this.pbrStatusProgress.Value++;
                    }
                    else
                        this.pbrStatusProgress.Value = 0;
                }
            }


            //KẾT THÚC
            tw.WriteLine("</gLIS>");
            // Close flushes the buffered text. Until it runs, the file on disk may be incomplete.
            tw.Close();
            // The bar is reset once the file is finished, whatever count it had reached.
            this.pbrStatusProgress.Value = 0;
        }
        #endregion
    }
}
