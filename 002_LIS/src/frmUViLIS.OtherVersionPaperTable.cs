/*
 * Creates a per-commune Paper table, then copies scanned-record data for the current commune into
 * it and into the HoSoQuet tables, while writing a SpreadsheetML report beside the program. One
 * query joins HoSoQuet with ThuaDat on map sheet, parcel and commune. Each joined parcel is
 * checked with checkThua, which decides its branch. When checkThua returns empty or "0", new
 * DanhSachHoSoQuet, HoSoQuet and ThongTinHoSoQuet rows are inserted, followed by their Paper rows.
 * When it returns an id, that id is used to insert Paper rows and to write report rows. The form's
 * shared query, Table, data and countProgressShowDataBase fields carry state between steps, and
 * the progress bar advances as rows are handled.
 */
using LIS.Components;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmUViLIS : Form
    {
        /// <summary>
        /// Runs as one pass: it creates the table, writes the workbook header, streams the joined
        /// rows into inserts and report rows, and then closes the workbook. The report file is only
        /// well-formed if the method gets past the closing writer.WriteLine calls and writer.Close
        /// at the end.
        /// </summary>
        private void CreateTablePaper()
        {
            string dt;
            // CosmeticWindows is called before any SQL runs; the string it returns is held in dt.
            dt = CosmeticWindows();
            // The table name is "Paper" followed by GlobalDefining.strMaXa, so each commune code
            // gets its own table; every later insert into "Paper" + strMaXa relies on this same
            // concatenation.
            query = "CREATE TABLE Paper" + GlobalDefining.strMaXa + "( ";
            query += " PaperID bigint IDENTITY(1,1) NOT NULL, ";
            query += " HoSoQuetId bigint NULL,";
            query += " Num int NULL,";
            query += " FileUpload image NULL,";
            query += " FileType int NULL,";
            query += " FileName nvarchar(500)  NULL,";
            query += " GhiChu nvarchar(1500)  NULL,";
            query += " laDVTC int NULL,";
            query += " donViChinhSua int NULL ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
            // Any exception from the CREATE TABLE is swallowed, so a run where the table already
            // exists, or where creation fails, still goes on to the export and inserts below.
            try
            {
                executeSQL(query);
            }
            catch { }
            // strBienNhan is reused for three things: the result of checkThua, then the new
            // HoSoQuet id from getIdHoSoQuet, and then the HoSoQuetID written into Paper rows.
            string strBienNhan = "";
            // soBienNhan holds the MSHoSoQuet of the previous Paper row so that consecutive rows
            // from the same record can be numbered in sequence; it is cleared before each parcel's
            // Paper query.
            string soBienNhan = "";
            // stt is the running row number in the report; it is not reset per parcel, so it
            // counts report rows across the whole commune.
            Int32 stt = 1;
            Int32 n = 1;
            // The report goes to a folder named after the commune code under the program's startup
            // folder; StreamWriter throws if that folder does not exist, and it overwrites an
            // existing file of the same name.
            string s = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\DSHSKhongVaoViLIS.xls";

            StreamWriter writer = new StreamWriter(s);
            // Everything written from here on is Excel XML Spreadsheet markup; a .xls extension on
            // this text lets Excel open it as a workbook.
            writer.WriteLine("<?xml version='1.0'?> ");
            writer.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            writer.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            writer.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            writer.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            writer.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            writer.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            writer.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            writer.WriteLine(" <Author>BinhAn</Author> ");
            writer.WriteLine(" <LastAuthor>BinhAn</LastAuthor> ");
            writer.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
            writer.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
            writer.WriteLine(" <Version>12.00</Version> ");
            writer.WriteLine(" </DocumentProperties> ");
            writer.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            writer.WriteLine(" <WindowHeight>9870</WindowHeight> ");
            writer.WriteLine("  <WindowWidth>15195</WindowWidth> ");
            writer.WriteLine(" <WindowTopX>120</WindowTopX> ");
            writer.WriteLine(" <WindowTopY>60</WindowTopY> ");
            writer.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            writer.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            writer.WriteLine(" </ExcelWorkbook> ");
            // Styles used later: s21 is the bold, centered, wrapped header style; s23 is plain
            // 12-point text; s25 centers it; s27 is the large title. s22 and s26 are declared but
            // not referenced by any cell in this method.
            writer.WriteLine(" <Styles>");
            writer.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            writer.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            writer.WriteLine(" <Borders/>");
            writer.WriteLine(" <Font ss:FontName='Arial'/>");
            writer.WriteLine(" <Interior/>");
            writer.WriteLine(" <NumberFormat/>");
            writer.WriteLine(" <Protection/>");
            writer.WriteLine(" </Style>");
            writer.WriteLine(" <Style ss:ID='s21'>");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            writer.WriteLine(" </Style>");
            writer.WriteLine(" <Style ss:ID='s22'>");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12' ss:Bold='1'/>");
            writer.WriteLine(" </Style>");
            writer.WriteLine(" <Style ss:ID='s23'>");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            writer.WriteLine(" </Style>");
            writer.WriteLine(" <Style ss:ID='s25'>");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            writer.WriteLine(" </Style>");
            writer.WriteLine(" <Style ss:ID='s26'>");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            writer.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'/>");
            writer.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
            writer.WriteLine(" </Style>");
            writer.WriteLine(" <Style ss:ID='s27'>");
            writer.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            writer.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='18' ss:Color='#000080'    ss:Bold='1'/>");
            writer.WriteLine(" </Style>");
            writer.WriteLine(" </Styles>");
            writer.WriteLine(" <Worksheet ss:Name='" + GlobalDefining.strMaXa + "'>");
            // ExpandedColumnCount must cover every column declared below. The 17 Column elements
            // give 18 widths because the one with ss:Span='1' covers two columns, so 16 + 2 = 18.
            writer.WriteLine(" <Table ss:ExpandedColumnCount='18' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1'>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='35.25'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='125.5'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='34.5'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150.5'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='150'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='81'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='68.25'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='59.25'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='43.75'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='74.25'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25' ss:Span='1'/>");
            writer.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='57.25'/>");
            writer.WriteLine(" <Row ss:AutoFitHeight='0'>");
            // The title cell merges across 9 extra columns (10 in total) and down one extra row,
            // which is why the next Row element is left empty.
            writer.WriteLine(" <Cell ss:Index='1' ss:MergeAcross='9' ss:MergeDown='1' ss:StyleID='s27'><Data  ss:Type='String'>Danh sách file Hồ sơ quét không chuyển vào phần mềm được</Data></Cell>");
            writer.WriteLine(" </Row>");
            // This empty row is the second row taken by the title's MergeDown='1'; omitting it
            // would shift the header up into the merged area.
            writer.WriteLine(" <Row ss:AutoFitHeight='0'/>");
            writer.WriteLine(" <Row ss:Height='16.75'>");
            // Each header cell has MergeDown='1', so the header occupies two rows and the empty
            // Row that follows stands for the second one. Ten header cells are written here,
            // several with empty captions.
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>STT</Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Thửa số</Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Tên file </Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'>Chi tiết file</Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
            writer.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s21'><Data ss:Type='String'></Data></Cell>");
            writer.WriteLine(" </Row>");
            writer.WriteLine(" <Row ss:Height='15.75'>");
            writer.WriteLine(" </Row>");
            // The join matches HoSoQuet to ThuaDat on map sheet number, parcel number and commune
            // code, and it is limited to the current commune. The GROUP BY lists every selected
            // column, so identical joined rows collapse into one parcel entry.
            query = " select SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach, SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
            query += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu, SoHieuToBanDo , SoThuTuThua, SoHieuToBanDoCu,SoThuTuThuaCu  ";
            query += " from HoSoQuet a, ThuaDat b Where  a.SoHieuToBanDo = b.SH_BD and a.SoThuTuThua = b.Ma_Thua and a.MSXa = b.Ma_Xa ";
            query += " and MSXa = '" + GlobalDefining.strMaXa + "' ";
            query += " group by SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach,  SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
            query += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu, SoHieuToBanDo , SoThuTuThua, SoHieuToBanDoCu, SoThuTuThuaCu ";
            // ConnectDB fills data.oDataSet, and the first table of that set becomes the form's
            // Table field that drives the outer loop.
            data.ConnectDB(query);
            
            if (data.oDataSet.Tables.Count > 0)
            {
                Table = data.oDataSet.Tables[0];
                if (Table.Rows.Count > 0)
                {
                    foreach (DataRow row in Table.Rows)
                    {
                        // checkThua is given the map sheet and parcel number of this row. Its
                        // result picks the branch: empty or "0" leads to creating new records, and
                        // any other value is used directly as the existing HoSoQuetID in the else
                        // branch.
                        strBienNhan = checkThua(row["SoHieuToBanDo"].ToString(), row["SoThuTuThua"].ToString());

                        if (strBienNhan == "0" || strBienNhan == "")
                        {
                            // The DanhSachHoSoQuet row is inserted before the HoSoQuet insert is
                            // built, because that insert's DanhSachHoSoQuetID value comes from
                            // getIdDanhSachHoSoQuet at the end of its values list.
                            query = "Insert into DanhSachHoSoQuet(TrangThai) values( 1 )";
                            executeSQL(query);
                            string SoGiayChungNhan = "";
                            string SoBN = "";
                            SoGiayChungNhan = row["SoGiayChungNhan"].ToString();
                            // Only the first certificate number is kept. The code splits on '+',
                            // and if that yields fewer than two parts it splits on ';' instead.
                            // For example, "A1+B2" gives "A1" and "A1;B2" gives "A1". An empty
                            // value splits to one empty element, so Vars[0] is always present.
                            string[] Vars = row["SoGiayChungNhan"].ToString().Split(new char[] { '+' });
                            if (Vars.Length < 2)
                                Vars = row["SoGiayChungNhan"].ToString().Split(new char[] { ';' });
                            if (Vars.Length > 0)
                                SoGiayChungNhan = Vars[0];
                            SoBN = row["SoVaoSo"].ToString();
                            // The register number goes through the same rule, first on '+' and
                            // then on ';'. SoBN then feeds both the SoBienNhan fallback and the
                            // SoVaoSo value below.
                            Vars = row["SoVaoSo"].ToString().Split(new char[] { '+' });
                            if (Vars.Length < 2)
                                Vars = row["SoVaoSo"].ToString().Split(new char[] { ';' });
                            if (Vars.Length > 0)
                                SoBN = Vars[0];

                            // The limits check "greater than" but cut to a shorter length. A
                            // 30-character certificate number becomes 24 characters, while exactly
                            // 25 characters is kept. A 60-character SoBN becomes 48, while exactly
                            // 50 passes here unchanged.
                            if (SoGiayChungNhan.Length > 25)
                                SoGiayChungNhan = SoGiayChungNhan.Substring(0, 24);
                            if (SoBN.Length > 50)
                                SoBN = SoBN.Substring(0, 48);

                            
                            // The column list names 17 columns: XaID through TrangThai. Every
                            // branch below appends exactly one value in this column order, so
                            // adding or removing a column means changing both the list and exactly
                            // one value step.
                            query = "Insert into HoSoQuet(XaID, nenBanDo, SoHoSo, SoHoSoGoc, SoBienNhan, SoVaoSo, loaiGiay, SoGiayChungNhan, SoSerialGCN, NgayCap, ";
                            // XaID comes from maxaPhuong, not from GlobalDefining.strMaXa, and
                            // nenBanDo is always 0.
                            query = query + " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu, DanhSachHoSoQuetID, giayMoiNhat,  TrangThai) values('" +maxaPhuong + "' ";
                            query += ", 0";
                            if (row["SoHoSo"].ToString() != "")
                            {
                                query = query + ", N'" + row["SoHoSo"].ToString().Replace("'", "''") + "'";
                            }
                            else
                            {
                                query += ", null ";
                            }
                            // SoHoSoGoc falls back in order: the joined ThuaDat value if it is
                            // non-empty and not "0", then MaVach formatted by createFormatMaVach
                            // if that is non-empty and not "0", and otherwise the string '0'.
                            if (row["SoHoSoGoc"].ToString() != "" && row["SoHoSoGoc"].ToString() != "0")
                            {
                                query = query + ", N'" + row["SoHoSoGoc"].ToString().Replace("'", "''") + "'";
                            }
                            else
                            {
                                if (row["MaVach"].ToString() != "" && row["MaVach"].ToString() != "0")
                                {
                                    query = query + ", N'" + createFormatMaVach(row["MaVach"].ToString()).Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ", '0' ";
                                }
                            }
                            // SoBienNhan is kept when it is under 25 characters and is otherwise
                            // cut to its first 24. When it is empty, the already split and trimmed
                            // SoBN is used under the same 24-character cut, and '0' is used when
                            // SoVaoSo is empty.
                            if (row["SoBienNhan"].ToString() != "")
                            {
                                if (row["SoBienNhan"].ToString().Length < 25)
                                {
                                    query = query + ", N'" + row["SoBienNhan"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query = query + ", N'" + row["SoBienNhan"].ToString().Substring(0, 24).Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                if (row["SoVaoSo"].ToString() != "")
                                {
                                    if (SoBN.Length < 25)
                                    {
                                        query = query + ", N'" + SoBN.Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        query = query + ", N'" + SoBN.Substring(0, 24).Replace("'", "''") + "'";
                                    }
                                }
                                else
                                {
                                    query += ", '0' ";
                                }
                            }
                            // The emptiness test reads the raw SoVaoSo column, but the stored
                            // value is the split SoBN. Because SoBN was earlier cut only when it
                            // exceeded 50, a 50-character value reaches this step and is cut to
                            // 48.
                            if (row["SoVaoSo"].ToString() != "")
                            {
                                if (SoBN.Length < 50)
                                {
                                    query = query + ", N'" + SoBN.Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query = query + ", N'" + SoBN.Substring(0, 48).Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                query += ", null ";
                            }

                            // When parsing fails, TryParse sets iNum to 0, overwriting the initial
                            // 11, so a non-numeric loaiGiay is stored as 0. The values 8, 9 and 10
                            // are stored as 11, other numbers pass through unchanged, and an empty
                            // column gives 11.
                            if (row["loaiGiay"].ToString() != "")
                            {
                                int iNum = 11;
                                bool result = Int32.TryParse(row["loaiGiay"].ToString(), out iNum);
                                switch (iNum)
                                {
                                    case 8:
                                    case 9:
                                    case 10:
                                        iNum = 11;
                                        break;
                                    default:
                                        break;
                                }
                                query += ", " + iNum;
                            }
                            else
                            {
                                query += ", 11 ";
                            }

                            // The same first certificate number fills both SoGiayChungNhan and, in
                            // the next step, SoSerialGCN.
                            if (row["SoGiayChungNhan"].ToString() != "")
                            {
                                query = query + ", N'" + SoGiayChungNhan.Replace("'", "''") + "'";
                            }
                            else
                            {
                                query += ", null ";
                            }

                            if (row["SoGiayChungNhan"].ToString() != "")
                            {
                                query = query + ", N'" + SoGiayChungNhan.Replace("'", "''") + "'";
                            }
                            else
                            {
                                query += ", null ";
                            }

                            // Dates go through formatDateFiles before being quoted, and this
                            // applies to NgayCap here and to NgayVaoSoCu below.
                            if (row["NgayCap"].ToString() != "")
                            {
                                query = query + ", N'" + formatDateFiles(row["NgayCap"].ToString()) + "'";
                            }
                            else
                            {
                                query += ", null ";
                            }
                            if (row["HoTen"].ToString() != "")
                            {
                                query = query + ", N'" + row["HoTen"].ToString().Replace("'", "''") + "'";
                            }
                            else
                            {
                                query += ", null ";
                            }
                            if (row["SoCMND"].ToString() != "")
                            {
                                query = query + ", N'" + row["SoCMND"].ToString().Replace("'", "''") + "'";
                            }
                            else
                            {
                                query += ", null ";
                            }
                            // SoVaoSoCu uses the raw column value without splitting: under 50
                            // characters it is kept, and otherwise its first 48 are used.
                            if (row["SoVaoSoCu"].ToString() != "")
                            {
                                if (row["SoVaoSoCu"].ToString().Length < 50)
                                {
                                    query = query + ", N'" + row["SoVaoSoCu"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query = query + ", N'" + row["SoVaoSoCu"].ToString().Substring(0, 48).Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                query += ", null ";
                            }
                            if (row["NgayVaoSoCu"].ToString() != "")
                            {
                                query = query + ", N'" + formatDateFiles(row["NgayVaoSoCu"].ToString()) + "' ";
                            }
                            else
                            {
                                query += ", null ";
                            }
                            query = query + ", " + getIdDanhSachHoSoQuet();
                            // The last two values fill giayMoiNhat and TrangThai, and both are
                            // always 1 for records created here.
                            query += ", 1 , 1) ";
                            executeSQL(query);
                            // getIdHoSoQuet is read right after the insert, and the follow-up rows
                            // are written only when it returns something other than empty or "0".
                            strBienNhan = getIdHoSoQuet();
                            if (strBienNhan != "" && strBienNhan != "0")
                            {
                                // The current map sheet and parcel numbers are written unquoted as
                                // numbers. The old map sheet and old parcel values are written as
                                // quoted Unicode strings, and the last two values are the new
                                // HoSoQuet id and a TrangThai of 1.
                                query = "Insert into ThongTinHoSoQuet(SoHieuToBanDo, SoThuTuThua, SoHieuToBanDoCu, SoThuTuThuaCu, ";
                                query += " HoSoQuetID, TrangThai) values(";
                                if (row["SoHieuToBanDo"].ToString() != "")
                                {
                                    query += row["SoHieuToBanDo"].ToString();
                                }
                                else
                                {
                                    query += ", null ";
                                }
                                if (row["SoThuTuThua"].ToString() != "")
                                {
                                    query = query + ", " + row["SoThuTuThua"].ToString();
                                }
                                else
                                {
                                    query += ", null ";
                                }
                                if (row["SoHieuToBanDoCu"].ToString() != "")
                                {
                                    query = query + ", N'" + row["SoHieuToBanDoCu"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ", null ";
                                }
                                if (row["SoThuTuThuaCu"].ToString() != "")
                                {
                                    query = query + ", N'" + row["SoThuTuThuaCu"].ToString().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    query += ", null ";
                                }
                                query = query + ", " + strBienNhan + " , 1) ";
                                executeSQL(query);
                                // This lookup finds the existing Paper rows for the same parcel in
                                // the current commune by joining on MSHoSoQuet and MSXa. The order
                                // by SoGiayChungNhan and then FileName sets the order in which Num
                                // values are handed out below.
                                string queryPaper = " select Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, a.MSHoSoQuet from Paper a, HoSoQuet b Where    ";
                                queryPaper += " a.MSHoSoQuet = b.MSHoSoQuet and a.MSXa = b.MSXa ";
                                queryPaper = queryPaper + " and a.MSXa ='" + GlobalDefining.strMaXa + "' ";
                                queryPaper = queryPaper + " and b.SoHieuToBanDo = " + row["SoHieuToBanDo"].ToString() + " and b.SoThuTuThua = " + row["SoThuTuThua"].ToString();
                                queryPaper += "   Group by Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, a.MSHoSoQuet ";
                                queryPaper += " order by  SoGiayChungNhan, FileName  ";
                                soBienNhan = "";
                                n = 1;
                                // This ConnectDB call loads the file list for this parcel, which
                                // is then read from data.oDataSet as Table2.
                                data.ConnectDB(queryPaper);
                                if (data.oDataSet.Tables.Count > 0)
                                {
                                    DataTable Table2 = data.oDataSet.Tables[0];
                                    if (Table.Rows.Count > 0)
                                    {
                                        foreach (DataRow Row2 in Table2.Rows)
                                        {
                                            // Num numbering: consecutive rows with the same
                                            // MSHoSoQuet count up from the previous value. When
                                            // MSHoSoQuet changes, the number restarts at 1 if the
                                            // lowercase file name contains "gcn", or contains "g"
                                            // but not "gt", and otherwise at 2. For example,
                                            // "gcn01.pdf" gives 1, "trang_gt.pdf" gives 2, and the
                                            // next file of the same record gives 3.
                                            if (soBienNhan == Row2["MSHoSoQuet"].ToString())
                                            {
                                                n = n + 1;
                                            }
                                            else
                                            {
                                                if (Row2["FileName"].ToString().ToLower().Contains("gcn") || (Row2["FileName"].ToString().ToLower().Contains("g") && !Row2["FileName"].ToString().ToLower().Contains("gt")))
                                                {
                                                    n = 1;
                                                }
                                                else
                                                {
                                                    n = 2;
                                                }
                                            }
                                            // A Paper row is inserted only when checkHSQ returns
                                            // false for this HoSoQuet id and file name. The
                                            // numbering above still advances for files that are
                                            // skipped.
                                            if (!checkHSQ(strBienNhan, Row2["FileName"].ToString()))
                                            {
                                                // In this branch the values fill Num, FileName,
                                                // GhiChu, laDVTC, FileType and HoSoQuetID. FilePath
                                                // is stored in GhiChu, laDVTC is 1, and FileType is
                                                // 0.
                                                query = "Insert into Paper" + GlobalDefining.strMaXa + "(Num, FileName, GhiChu, laDVTC,FileType , ";
                                                query += " HoSoQuetID) values( ";
                                                query += n;
                                                if (Row2["FileName"].ToString() != "")
                                                {
                                                    // File names under 50 characters are kept and longer
                                                    // ones are cut to their first 48. For example, a
                                                    // 70-character name is stored as 48 characters,
                                                    // though the column allows 500.
                                                    if (Row2["FileName"].ToString().Length < 50)
                                                    {
                                                        query = query + ", N'" + Row2["FileName"].ToString().Replace("'", "''") + "'";
                                                    }
                                                    else
                                                    {
                                                        query = query + ", N'" + Row2["FileName"].ToString().Substring(0, 48).Replace("'", "''") + "'";
                                                    }
                                                }
                                                else
                                                {
                                                    query += ", null ";
                                                }
                                                if (Row2["FilePath"].ToString() != "")
                                                {
                                                    query = query + ", N'" + Row2["FilePath"].ToString().Replace("'", "''") + "'";
                                                }
                                                else
                                                {
                                                    query += ", null ";
                                                }
                                                query = query + " , 1 , 0,  " + strBienNhan;
                                                query += " )";
                                                executeSQL(query);
                                            }
                                            // Remembering this row's MSHoSoQuet is what lets the
                                            // next row either continue the count or restart it.
                                            soBienNhan = Row2["MSHoSoQuet"].ToString();
                                            // countProgressShowDataBase is a form-level counter
                                            // shared with other loops. After it passes 1000 (on
                                            // the 1001st increment), both it and the progress bar
                                            // are reset to 0, so the bar wraps instead of
                                            // overflowing its range.
                                            countProgressShowDataBase++;
                                            if (countProgressShowDataBase > 1000)
                                            {
                                                countProgressShowDataBase = 0;
                                                progCap.Value = 0;
                                            }
                                            progCap.PerformStep();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is the existing-record branch: the same Paper lookup runs, but
                            // strBienNhan still holds the id returned by checkThua, and that id is
                            // used as HoSoQuetID.
                            string queryPaper = " select Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, a.MSHoSoQuet from Paper a, HoSoQuet b Where    ";
                            queryPaper += " a.MSHoSoQuet = b.MSHoSoQuet and a.MSXa = b.MSXa ";
                            queryPaper = queryPaper + " and a.MSXa ='" + GlobalDefining.strMaXa + "' ";
                            queryPaper = queryPaper + " and b.SoHieuToBanDo = " + row["SoHieuToBanDo"].ToString() + " and b.SoThuTuThua = " + row["SoThuTuThua"].ToString();
                            queryPaper += "   Group by Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, a.MSHoSoQuet ";
                            queryPaper += " order by  SoGiayChungNhan, FileName  ";
                            soBienNhan = "";
                            n = 1;
                            data.ConnectDB(queryPaper);
                            if (data.oDataSet.Tables.Count > 0)
                            {
                                DataTable Table2 = data.oDataSet.Tables[0];
                                if (Table.Rows.Count > 0)
                                {
                                    foreach (DataRow Row2 in Table2.Rows)
                                    {
                                        if (soBienNhan == Row2["MSHoSoQuet"].ToString())
                                        {
                                            n = n + 1;
                                        }
                                        else
                                        {
                                            // The restart rule here differs from the new-record
                                            // branch because it excludes names containing "gc"
                                            // rather than "gt". For example, "gc1.pdf" gets 2
                                            // here, while "gcn1.pdf" still gets 1 through the
                                            // "gcn" test.
                                            if (Row2["FileName"].ToString().ToLower().Contains("gcn") || (Row2["FileName"].ToString().ToLower().Contains("g") && !Row2["FileName"].ToString().ToLower().Contains("gc")))
                                            {
                                                n = 1;
                                            }
                                            else
                                            {
                                                n = 2;
                                            }
                                        }
                                        if (!checkHSQ(strBienNhan, Row2["FileName"].ToString()))
                                        {
                                            // This insert names only Num, FileName, GhiChu and
                                            // HoSoQuetID, so laDVTC and FileType are left NULL for
                                            // rows added in this branch.
                                            query = "Insert into Paper" + GlobalDefining.strMaXa + "(Num, FileName, GhiChu, ";
                                            query += " HoSoQuetID) values( ";
                                            query += n;
                                            if (Row2["FileName"].ToString() != "")
                                            {
                                                if (Row2["FileName"].ToString().Length < 50)
                                                {
                                                    query = query + ", N'" + Row2["FileName"].ToString().Replace("'", "''") + "'";
                                                }
                                                else
                                                {
                                                    query = query + ", N'" + Row2["FileName"].ToString().Substring(0, 48).Replace("'", "''") + "'";
                                                }
                                            }
                                            else
                                            {
                                                query += ", null ";
                                            }
                                            if (Row2["FilePath"].ToString() != "")
                                            {
                                                query = query + ", N'" + Row2["FilePath"].ToString().Replace("'", "''") + "'";
                                            }
                                            else
                                            {
                                                query += ", null ";
                                            }
                                            query = query + ", " + strBienNhan;
                                            query += " )";
                                            executeSQL(query);
                                        }
                                        soBienNhan = Row2["MSHoSoQuet"].ToString();

                                        // Report rows are written only in this branch, one per
                                        // Paper row found, whether or not checkHSQ allowed the
                                        // insert. Each row has nine cells that follow the header's
                                        // column order.
                                        writer.WriteLine(" <Row ss:Height='16.75'> ");
                                        writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + stt + "</Data></Cell>");
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + row["SoHieuToBanDo"].ToString() + "</Data></Cell>");
                                        writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'>" + row["SoThuTuThua"].ToString() + "</Data></Cell>");
                                        writer.WriteLine(" <Cell ss:StyleID='s25'><Data ss:Type='String'></Data></Cell>");
                                        // SecurityElement.Escape replaces XML special characters
                                        // in file names and paths so they cannot break the markup.
                                        // The map sheet and parcel numbers above are written as
                                        // they are.
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(Row2["FileName"].ToString()) + "</Data></Cell>");
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(Row2["FilePath"].ToString()) + "</Data></Cell>");
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'></Data></Cell>");
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'></Data></Cell>");
                                        writer.WriteLine(" <Cell ss:StyleID='s23'><Data ss:Type='String'></Data></Cell>");
                                        writer.WriteLine(" </Row>");
                                        stt = stt + 1;
                                        countProgressShowDataBase++;
                                        if (countProgressShowDataBase > 1000)
                                        {
                                            countProgressShowDataBase = 0;
                                            progCap.Value = 0;
                                        }
                                        progCap.PerformStep();
                                    }
                                }
                            }

                        }
                        // The outer loop advances the progress bar once per joined parcel, on top
                        // of the per-file steps taken inside either branch, using the same
                        // reset-after-1000 rule.
                        countProgressShowDataBase++;
                        if (countProgressShowDataBase > 1000)
                        {
                            countProgressShowDataBase = 0;
                            progCap.Value = 0;
                        }
                        progCap.PerformStep();
                    }
                }
            }
            // This closes the data table and adds print and pane settings for the report sheet,
            // with the active cell set to row 4, column 2 of pane 3.
            writer.WriteLine(" </Table>");
            writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            writer.WriteLine(" <Print>");
            writer.WriteLine(" <ValidPrinterInfo/>");
            writer.WriteLine(" <HorizontalResolution>1200</HorizontalResolution>");
            writer.WriteLine(" <VerticalResolution>1200</VerticalResolution>");
            writer.WriteLine(" </Print>");
            writer.WriteLine(" <Selected/>");
            writer.WriteLine(" <Panes>");
            writer.WriteLine(" <Pane>");
            writer.WriteLine(" <Number>3</Number>");
            writer.WriteLine(" <ActiveRow>4</ActiveRow>");
            writer.WriteLine(" <ActiveCol>2</ActiveCol>");
            writer.WriteLine(" </Pane>");
            writer.WriteLine(" </Panes>");
            writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            writer.WriteLine(" </WorksheetOptions>");
            writer.WriteLine(" </Worksheet>");
            // Two empty worksheets named Sheet2 and Sheet3 follow, each with a one-cell table,
            // before the workbook element is closed.
            writer.WriteLine(" <Worksheet ss:Name='Sheet2'>");
            writer.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");

            writer.WriteLine(" </Table>");
            writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            writer.WriteLine(" </WorksheetOptions>");
            writer.WriteLine(" </Worksheet>");
            writer.WriteLine(" <Worksheet ss:Name='Sheet3'>");
            writer.WriteLine(" <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1'   x:FullRows='1'>");

            writer.WriteLine(" </Table>");
            writer.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            writer.WriteLine(" <ProtectObjects>False</ProtectObjects>");
            writer.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
            writer.WriteLine(" </WorksheetOptions>");
            writer.WriteLine(" </Worksheet>");
            writer.WriteLine(" </Workbook>");
            // Close flushes the buffered markup and releases the file, and it must come last so
            // that the file ends with the closing Workbook tag.
            writer.Close();
        }
    }
}
