/*
 * Copies the rows of the loaded Excel table dtExcel into the database for the commune in
 * GlobalDefining.strMaXa. It first makes sure a fixed CHUSD row with Ma_CSD '-1' exists. It then
 * walks the data rows and, for each row whose SH_BD and Ma_Thua numbers are nonzero, builds three
 * INSERT statements by string concatenation: one into CHUSD, one into ThuaDat and one into DangKy,
 * all keyed by the number in column 0. Afterwards it fills Dia_Danh from the stored Dia_DanhO
 * values, calls f_check_Mavach_daotao and runs two UPDATEs on ThuaDat. The fields sql and
 * sqlThuaDat, databaseConnection and progBar are shared by every step, so the steps must run in
 * this order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
using LIS.Extension;
using LIS;

namespace LIS
{
    public partial class frmLayThongTinTuExcel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the whole import synchronously in one call. progBar only moves by one per row and
        /// wraps to 0 after 100, so it shows activity rather than a percentage. Every statement
        /// goes through databaseConnection, text values are quoted by doubling single quotes, and
        /// every row is scoped to GlobalDefining.strMaXa.
        /// </summary>
        private void frmLayThongTinTuExcel_Load()
        {
            // A set grid DataSource is the only precondition checked. The rows themselves are read
            // from dtExcel, so that table must already hold the previewed data. Otherwise only a
            // message is shown and nothing is written.
            if (dataGridView1.DataSource != null)
            {

                progBar.Visible = true;

                // These locals live outside the row loop and are overwritten for each imported row
                // before use. sothu and b6 are reset by TryParse, which writes 0 when parsing
                // fails.
                string loainguondat = "";
                string ngaycap1 = "";
                string sothua = "";
                string soTo = "";
                long b6 = 0;
                string b5 = "";
                long sothu = 0;
                long id = 0;
                long i = 0;
                // Looks up the CHUSD row with Ma_CSD '-1' for this commune, so the insert below
                // only happens once even when the import is run again.
                sql = "SELECT * From CHUSD Where Ma_CSD = '-1' and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                databaseConnection.ConnectDB(sql);
                if (databaseConnection.oDataSet.Tables[0].Rows.Count < 1)
                {
                    // Inserts that fixed owner row with Ma_DTSD '1' and the literal names shown.
                    sql = "Insert into CHUSD(Ma_Xa,  HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "' , '..Thùng rác','..','-1','1') ";
                    bool ok = databaseConnection.DoSQL(sql);
                }
                databaseConnection.CloseDB();
                // Reads every row of dtExcel by position. The column indexes below, up to 93,
                // assume a fixed sheet layout, and indexing a table with fewer columns throws.
                foreach (System.Data.DataRow iRows in dtExcel.Rows)
                {
                    // id counts the rows seen, so the first row (id 0) is never imported because
                    // it is treated as the header. id is incremented at the bottom for every row,
                    // whether imported or not.
                    if (id > 0)
                    {
                        int tbd = 0, to = 0;

                        // Column 0 gives the owner number written as CHUSD Ma_CSD, ThuaDat Ma_CSD
                        // and DangKy MSChu and DonDangKy; an unparsable value becomes 0. Columns
                        // 33 and 34 give the integers for SH_BD and Ma_Thua.
                        bool ok = long.TryParse(iRows[0].ToString().Trim(), out sothu);
                        bool ok1 = int.TryParse(iRows[33].ToString().Trim(), out tbd);
                        bool ok2 = int.TryParse(iRows[34].ToString().Trim(), out to);
                        // A row is imported only when both numbers parse and are nonzero.
                        // Otherwise it is skipped without any message but still advances the
                        // progress bar.
                        if (tbd != 0 && to != 0)
                        {
                            // Splits the full name in column 3 on single spaces. Every word except
                            // the last goes into strHo, with a leading space from the
                            // concatenation, and the last word becomes strTen. Example: 'Nguyen
                            // Van An' gives strHo ' Nguyen Van' and strTen 'An'. A one-word name
                            // leaves strHo empty, and an empty cell leaves both empty.
                            string sName = iRows[3].ToString().Trim();
                            char[] cSplit = { ' ' };
                            string[] sSplits = new string[0];
                            sSplits = sName.Split(cSplit);
                            string strHo = "";
                            string strTen = "";
                            i = 0;
                            for (i = 0; i < sSplits.Length - 1; i++)
                            {
                                strHo = strHo + " " + sSplits[i].ToString().Trim();
                            }
                            strTen = sSplits[sSplits.Length - 1].ToString().Trim();
                            // The length caps run before RemoveSpaceStartandEnd, so the leading
                            // space of strHo counts toward its limit. A strHo of 50 or more
                            // characters is cut to 48, and a strTen of 10 or more is cut to 9.
                            if (strHo.Length >= 50)
                                strHo = strHo.Substring(0, 48);
                            if (strTen.Length >= 10)
                                strTen = strTen.Substring(0, 9);
                            strHo = RemoveSpaceStartandEnd(strHo);
                            strTen = RemoveSpaceStartandEnd(strTen);
                            if (strHo != "")
                                strHo = strHo.convertUnicodeToKoDau();
                            if (strTen != "")
                                strTen = strTen.convertUnicodeToKoDau();
                            // Column 6 equal to '0' makes ctdg false and any other value makes it
                            // true; column 19 equal to '1' makes hogiadinh true. Both are written
                            // later as the bare words True and False: ctdg into Gioi_Tinh and
                            // hogiadinh into DongChuSuDung.
                            bool ctdg = true;
                            bool hogiadinh = false;
                            string ggcn = iRows[6].ToString().Trim();
                            if (ggcn == "0")
                                ctdg = false;
                            ggcn = iRows[19].ToString().Trim();
                            if (ggcn == "1")
                                hogiadinh = true;
                            ggcn = iRows[7].ToString().Trim();
                            // Column 7 becomes the numeric code dt. 'Chăm' maps to 17 and
                            // 'Ra-glai' or 'Raglai' to 21, any other text is taken as is, and an
                            // empty or non-numeric value falls back to 1. Example: '5' stays 5 and
                            // 'abc' becomes 1. dt is inserted unquoted, so this parse check keeps
                            // the SQL value numeric.
                            string dt = "1";
                            string dt2 = "1";
                            if (ggcn == "Chăm")
                                dt = "17";
                            if (ggcn == "Ra-glai" || ggcn == "Raglai")
                                dt = "21";
                            if (dt == "1")
                                dt = iRows[7].ToString().Trim();
                            if (dt == "")
                                dt = "1";
                            long dtSo = 0;
                            if (!long.TryParse(dt, out dtSo))
                                dt = "1";
                            // Column 20 is mapped the same way into dt2 for the second person's
                            // code; dtSo only serves the parse checks.
                            ggcn = iRows[20].ToString().Trim();
                            if (ggcn == "Chăm")
                                dt2 = "17";
                            if (ggcn == "Ra-glai" || ggcn == "Raglai")
                                dt2 = "21";
                            if (dt2 == "1")
                                dt2 = iRows[20].ToString().Trim();
                            if (dt2 == "")
                                dt2 = "1";
                            if (!long.TryParse(dt2, out dtSo))
                                dt2 = "1";
                            // tt and tt1 become the owner's Dia_DanhO and Dia_Chi. When column 15,
                            // trimmed and lower-cased, equals strKoODay after
                            // convertKodauToUnicode, tt is column 14 passed through VNchanged and
                            // convertUnicodeToKoDau, and tt1 stays empty.
                            string tt = VNchanged(iRows[14].ToString().Trim()).convertUnicodeToKoDau();
                            string tt1 = "";
                            string tt2 = "";
                            if (iRows[15].ToString().Trim().ToLower().Trim() == LIS.Components.LIS_Public.convertKodauToUnicode(strKoODay).ToLower().Trim())
                            {
                                tt = VNchanged(iRows[14].ToString().Trim()).convertUnicodeToKoDau();
                            }
                            else
                            {
                                // Otherwise tt is the fixed text 'Xâm canh', which the Dia_Danh
                                // step at the end gives DD_ID 10. tt1 joins the nonempty cells of
                                // columns 14 to 17 with ', ' and skips the empty ones. Columns 14
                                // to 16 go through VNchanged; column 17 does not. Example: 14 'A',
                                // 15 empty, 16 'C', 17 'D' gives 'A, C, D'.
                                tt = "Xâm canh";
                                if (iRows[14].ToString().Trim() != "")
                                {
                                    tt1 = VNchanged(iRows[14].ToString().Trim());
                                    if (iRows[15].ToString().Trim() != "")
                                    {
                                        tt1 = tt1 + ", " + VNchanged(iRows[15].ToString().Trim());
                                    }
                                    if (iRows[16].ToString().Trim() != "")
                                    {
                                        tt1 = tt1 + ", " + VNchanged(iRows[16].ToString().Trim());
                                    }
                                    if (iRows[17].ToString().Trim() != "")
                                    {
                                        tt1 = tt1 + ", " + iRows[17].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    if (iRows[15].ToString().Trim() != "")
                                    {
                                        tt1 = VNchanged(iRows[15].ToString().Trim());
                                        if (iRows[16].ToString().Trim() != "")
                                        {
                                            tt1 = tt1 + ", " + VNchanged(iRows[16].ToString().Trim());
                                        }
                                        if (iRows[17].ToString().Trim() != "")
                                        {
                                            tt1 = tt1 + ", " + iRows[17].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        if (iRows[16].ToString().Trim() != "")
                                        {
                                            tt1 = VNchanged(iRows[16].ToString().Trim());
                                            if (iRows[17].ToString().Trim() != "")
                                            {
                                                tt1 = tt1 + ", " + iRows[17].ToString().Trim();
                                            }
                                        }
                                        else
                                        {
                                            if (iRows[17].ToString().Trim() != "")
                                            {
                                                tt1 = iRows[17].ToString().Trim();
                                            }
                                            else
                                                tt1 = "";
                                        }
                                    }
                                }
                                // Only the joined address is converted here, so tt keeps the exact
                                // 'Xâm canh' text that the Dia_Danh step compares against.
                                tt1 = tt1.convertUnicodeToKoDau();
                            }
                            tt2 = "";
                            // Builds the CHUSD insert. Values are appended in the same order as
                            // the 32 listed columns, so each if/else below must add exactly its
                            // share of values (two for column 2 and two for column 18). Otherwise
                            // every later value shifts into the wrong column.
                            sql = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,  MA_DTSD,TENTC, HO_CSD, TEN_CSD, NAM_SINH, NamMat,Gioi_Tinh, MSDanToc1, LoaiGiayTo1, So_CMND ";
                            sql += " , Ngay_Cap, Cap_Tai,  ";
                            sql += "  [HO_TEN(V/C)],HoTenVoChong, NamSinhVC, NamMatVC, MSDanToc2, LoaiGiayTo2, CMNDVC, NgayCapVC, CapTaiVC, ";
                            sql += "  Dia_DanhO, Dia_Chi, DiaChiVC, SoNha,   ";
                            sql += "  ChuHo, DN, DongChuSuDung,  VoChong, QuocTich )";
                            // Ma_CSD is sothu written as quoted text, and Ma_Xa is the commune
                            // code.
                            sql = sql + " Values( '" + sothu + "', '" + GlobalDefining.strMaXa + "' ";
                            // Column 2 supplies two values. GetGioiTinh of the cell fills MA_DTSD,
                            // and TENTC gets the full name unless the cell is 'GDC', in which case
                            // TENTC is null. An empty column 2 gives MA_DTSD '1' and a null TENTC.
                            if (iRows[2].ToString().Trim() != "")
                            {
                                sql += ",'" + GetGioiTinh(iRows[2].ToString().Trim()) + "'";
                                if (iRows[2].ToString().Trim() != "GDC")
                                {
                                    sql += ",'" + (strHo + " " + strTen).Replace("'", "''") + "'";
                                }
                                else
                                    sql += ", null ";
                            }
                            else
                            {
                                sql += ", '1', null ";
                            }
                            // HO_CSD and TEN_CSD never receive null: an empty name part is written
                            // as '.'.
                            if (strHo != "")
                            {
                                sql += ", '" + strHo.Replace("'", "''") + "'";
                            }
                            else
                            {
                                sql += ",  '.' ";
                            }
                            if (strTen != "")
                            {
                                sql += " ,'" + strTen.Replace("'", "''") + "'";
                            }
                            else
                            {
                                sql += " , '.' ";
                            }
                            // Columns 4 and 5 fill NAM_SINH and NamMat as quoted text, or null
                            // when empty.
                            if (iRows[4].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[4].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            if (iRows[5].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[5].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            // ctdg and dt are appended unquoted: ctdg as True or False into
                            // Gioi_Tinh, and dt as a number into MSDanToc1.
                            sql += " ,   " + ctdg.ToString();
                            sql += " ,   " + dt;
                            // Column 8 gives the document type and defaults to 'CMND' when empty;
                            // columns 9 to 11 follow for So_CMND, Ngay_Cap and Cap_Tai.
                            if (iRows[8].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[8].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  'CMND' ";
                            if (iRows[9].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[9].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            if (iRows[10].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[10].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            if (iRows[11].ToString().Trim() != "")
                            {
                                sql += " ,  '" + RemoveSpaceStartandEnd(iRows[11].ToString().Trim()).convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            // Column 18 is written twice because [HO_TEN(V/C)] and HoTenVoChong
                            // both take the same name. The else branch likewise adds two nulls to
                            // keep the value count.
                            if (iRows[18].ToString().Trim() != "")
                            {
                                sql += " ,  '" + RemoveSpaceStartandEnd(iRows[18].ToString().Trim()).convertUnicodeToKoDau().Replace("'", "''") + "'";
                                sql += " ,  '" + RemoveSpaceStartandEnd(iRows[18].ToString().Trim()).convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                            {
                                sql += " ,  null ";
                                sql += " ,  null ";
                            }
                            // Columns 21 and 22 fill NamSinhVC and NamMatVC, and then dt2 goes
                            // unquoted into MSDanToc2.
                            if (iRows[21].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[21].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            if (iRows[22].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[22].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            sql += " ,   " + dt2;
                            // The second person's document type, number, date and place come from
                            // columns 23 to 26, again with 'CMND' as the default type.
                            if (iRows[23].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[23].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  'CMND' ";
                            if (iRows[24].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[24].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            if (iRows[25].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[25].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            if (iRows[26].ToString().Trim() != "")
                            {
                                sql += " ,  '" + RemoveSpaceStartandEnd(iRows[26].ToString().Trim().convertUnicodeToKoDau()).Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            // tt, tt1 and tt2 fill Dia_DanhO, Dia_Chi and DiaChiVC; an empty
                            // string becomes null.
                            if (tt != "")
                            {
                                sql += ",  '" + tt.Replace("'", "''") + "'";
                            }
                            else
                                sql += ",  null ";
                            if (tt1 != "")
                            {
                                sql += ",  '" + tt1.Replace("'", "''") + "'";
                            }
                            else
                                sql += ",  null ";
                            if (tt2 != "")
                            {
                                sql += ",  '" + tt2.Replace("'", "''") + "'";
                            }
                            else
                                sql += ",  null ";
                            // Column 12 fills SoNha.
                            if (iRows[12].ToString().Trim() != "")
                            {
                                sql += " ,  '" + iRows[12].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sql += " ,  null ";
                            // Columns 62 and 61 become True only when the cell is exactly '1' (for
                            // ChuHo and DN). Any other content, including an empty cell, gives
                            // False.
                            if (iRows[62].ToString().Trim() == "1")
                            {
                                sql += ",True";
                            }
                            else
                                sql += ", False ";
                            if (iRows[61].ToString().Trim() == "1")
                            {
                                sql += ",True";
                            }
                            else
                                sql += ", False ";
                            // The statement ends with DongChuSuDung from hogiadinh, VoChong always
                            // True and QuocTich always 'Việt Nam'.
                            sql += " , " + hogiadinh.ToString();
                            sql += ",True, 'Việt Nam' )";
                            // The row's ThuaDat and DangKy inserts run next whatever DoSQL returns
                            // here.
                            bool ok4 = databaseConnection.DoSQL(sql);
                            string strDoituongdacbiet = "";
                            // Column 72 can carry a prefix that decides NoiCapGCN, leaving a
                            // number for SoGCN. A leading 'T' or 'H' gives 'CT' or 'CH'.
                            // Otherwise, for values longer than two characters, a leading 'CH',
                            // 'CT' or 'CS' is kept as the code. The prefix is removed before
                            // parsing. Examples: 'T123' gives CT and 123, 'CS45' gives CS and 45,
                            // and '7' gives no code and 7.
                            string muc = iRows[72].ToString().Trim();
                            if (iRows[72].ToString().Trim().Length > 1)
                            {
                                b5 = muc.Substring(0, 1);
                                if (b5 == "T" || b5 == "H")
                                {
                                    muc = muc.Substring(1).Trim();
                                    if (b5 == "T")
                                        strDoituongdacbiet = "CT";
                                    if (b5 == "H")
                                        strDoituongdacbiet = "CH";
                                }
                                else
                                {
                                    if (iRows[72].ToString().Trim().Length > 2)
                                    {
                                        b5 = muc.Substring(0, 2);
                                        if (b5 == "CH" || b5 == "CT" || b5 == "CS")
                                        {
                                            muc = muc.Substring(2).Trim();
                                            strDoituongdacbiet = b5;
                                        }
                                    }
                                }
                            }
                            // b6 is 0 when the rest is not a whole number; it is written quoted
                            // into SoGCN.
                            long.TryParse(muc, out b6);
                            // Column 35 holds the area, optionally as two parts joined by '+' or
                            // ';'. The first part goes to dtt2, the second to dtt1 and their sum
                            // to dtt; parts beyond two are ignored. Example: '120.5+30' gives
                            // 120.5, 30 and 150.5. Without a separator dtt takes the whole value
                            // and both parts stay 0. Parsing uses the current culture, so the
                            // accepted decimal separator depends on the machine.
                            string thua = iRows[35].ToString().Trim();
                            double dtt = 0;
                            double dtt1 = 0;
                            double dtt2 = 0;
                            if (thua.Contains('+'))
                            {
                                string[] mathua = thua.Split('+');
                                if (mathua.Length > 1)
                                {
                                    double.TryParse(mathua[0], out dtt2);
                                    double.TryParse(mathua[1], out dtt1);
                                    dtt = dtt2 + dtt1;
                                }
                            }
                            else if (thua.Contains(';'))
                            {
                                string[] mathua = thua.Split(';');
                                if (mathua.Length > 1)
                                {
                                    double.TryParse(mathua[0], out dtt2);
                                    double.TryParse(mathua[1], out dtt1);
                                    dtt = dtt2 + dtt1;
                                }
                            }
                            else
                                double.TryParse(iRows[35].ToString().Trim(), out dtt);

                            // Column 48 is the land-use code. LNC, LNQ and LNK are folded into
                            // CLN, and TSL and TSN into NTS, before the code is written and passed
                            // to convertMDSD_LD and convertMDSD_TT.
                            loainguondat = iRows[48].ToString().Trim();
                            if (loainguondat == "LNC" || loainguondat == "LNQ" || loainguondat == "LNK")
                                loainguondat = "CLN";

                            if (loainguondat == "TSL" || loainguondat == "TSN")
                                loainguondat = "NTS";
                            string hstd = "";
                            string hstd1 = "";
                            // Column 49 may hold two terms joined by '+': the first goes to hstd
                            // for HanSuDungDatO and the second to hstd1 for HanSuDung. Without '+'
                            // both stay empty, and the whole value is used for HanSuDung when the
                            // insert is built.
                            ngaycap1 = iRows[49].ToString().Trim();
                            if (ngaycap1.Contains('+'))
                            {
                                string[] mathua = ngaycap1.Split('+');
                                if (mathua.Length > 1)
                                {
                                    hstd = mathua[0].convertUnicodeToKoDau();
                                    hstd1 = mathua[1].convertUnicodeToKoDau();
                                }
                                else
                                {
                                    hstd = "Lâu dài";
                                    hstd1 = ngaycap1;
                                }
                            }
                            string soPH = "";
                            string soPH1 = "";
                            string soPH2 = "";
                            // Column 50 may likewise hold two codes joined by '+', which are split
                            // into soPH and soPH1.
                            sothua = iRows[50].ToString().Trim();
                            if (sothua.Contains('+'))
                            {
                                string[] mathua = sothua.Split('+');
                                if (mathua.Length > 1)
                                {
                                    soPH = mathua[0];
                                    soPH1 = mathua[1];
                                }
                                else
                                {
                                    soPH = "CNQ-CTT";
                                    soPH1 = mathua[0];
                                }
                            }
                            // soPH2 is the convertSophatHanh text of the single code, or of the
                            // first code followed by '; ' and the text of the second. Example:
                            // 'X+Y' gives convertSophatHanh(X) + '; ' + convertSophatHanh(Y). It
                            // is computed even for an empty cell, but in that case the insert uses
                            // fixed values instead.
                            soPH2 = convertSophatHanh(sothua.Contains('+') ? soPH : sothua);
                            if (soPH1 != "")
                                soPH2 = soPH2 + "; " + convertSophatHanh(soPH1);


                            // Column 55 fills soTo; a value containing '+' is kept unconverted.
                            soTo = iRows[55].ToString().Trim();
                            if (!soTo.Contains('+'))
                                soTo = soTo.convertUnicodeToKoDau();
                            // Column 54 is split only on '+', not on ';'. The first part goes to
                            // dtChitiet2, the second to dtChitiet1 and the sum to dtchitiet. A
                            // value containing ';' is parsed whole, fails, becomes 0 and is
                            // written as null. These figures are not rounded.
                            thua = iRows[54].ToString().Trim();

                            double dtchitiet = 0;
                            double dtChitiet1 = 0;
                            double dtChitiet2 = 0;

                            if (thua.Contains('+'))
                            {
                                string[] mathua = thua.Split('+');
                                if (mathua.Length > 1)
                                {
                                    double.TryParse(mathua[0], out dtChitiet2);
                                    double.TryParse(mathua[1], out dtChitiet1);
                                    dtchitiet = dtChitiet2 + dtChitiet1;
                                }
                            }
                            else
                            {
                                double.TryParse(thua, out dtchitiet);
                            }
                            // Only the column 35 areas are rounded to one decimal, and each is
                            // rounded separately after the sum was taken. Example: '10.04+10.04'
                            // gives parts 10.0 and 10.0 but dtt 20.1. Math.Round rounds midpoints
                            // to even by default.
                            dtt1 = Math.Round(dtt1, 1);
                            dtt2 = Math.Round(dtt2, 1);
                            dtt = Math.Round(dtt, 1);

                            // Builds the ThuaDat insert with 58 columns. As with CHUSD, each
                            // branch below must append exactly as many values as the columns it
                            // covers (three for the land-use code, two for column 49, three for
                            // column 50), because values are matched to columns only by position.
                            sqlThuaDat = "Insert into ThuaDat(Ma_Xa, SH_BD, Ma_Thua, Ma_CSD, Dia_Danh, Dien_Tich, DienTichTho,  ";
                            sqlThuaDat += " Ma_MDSD, Ma_LD, ";
                            sqlThuaDat += " MDSDKiemKe,MDSDChiTiet,  HanSuDungDatO, HanSuDung, QuaTrinhThayDoi,  NguonGocDatO, NguonGocTat, NguonGoc,";
                            sqlThuaDat += " ToCu, ThuaCu, DienTichCu, DienTichThoCu,  MDSDCu, ";
                            sqlThuaDat += " SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu, CoQuanCapCu, DiaChiCu, HanSuDungCu, ";
                            sqlThuaDat += " NguoiSDCu,  SoPhatHanhGCN, CanCuPhapLy, SoGCN, NgayCapGCN, MaVach,";
                            sqlThuaDat += " LoaiDon, MSLoaiGCN ,soHoSoGoc,  LyDo ,  GhiChu  , HanCheQSDD ,HanCheQSDThuaLienKe, ThoiDiemSuDungDat ,  ";
                            sqlThuaDat += " NoiCapGCN ,  GiayToVeNguonGoc , NgayDangKyLanDau , NgayVaoSoDiaChinh ,NghiaVuTaiChinh,  ";
                            sqlThuaDat += " HinhThucSoHuu, NgayGiaoGCN, MaVachCu, DaDangKy, ";
                            sqlThuaDat += " NguoiKyGCN, UyQuyenKy,  MucDichChinh, SuDungChung,   ";
                            sqlThuaDat += " SoHieuBanDoGoc,NguonGocKhac,   DuDieuKienCapGiay )";
                            sqlThuaDat = sqlThuaDat + " Values( '" + GlobalDefining.strMaXa + "'";
                            // SH_BD and Ma_Thua are the parsed integers, written unquoted, and
                            // Ma_CSD links the parcel to the CHUSD row through sothu.
                            sqlThuaDat = sqlThuaDat + ", " + tbd;
                            sqlThuaDat = sqlThuaDat + ", " + to;
                            sqlThuaDat = sqlThuaDat + ",'" + sothu + "'";
                            // Column 42 fills Dia_Danh.
                            if (iRows[42].ToString().Trim() != "")
                            {
                                sqlThuaDat = sqlThuaDat + ",'" + iRows[42].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                            {
                                sqlThuaDat += ", null ";
                            }
                            // Numbers are formatted with InvariantCulture, so the decimal
                            // separator in the SQL text is always '.'. DienTichTho gets the first
                            // area part, or null when that part is 0, which also covers values
                            // without a separator.
                            sqlThuaDat = sqlThuaDat + ", " + dtt.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            if (dtt2 != 0)
                            {
                                sqlThuaDat = sqlThuaDat + ", " + dtt2.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                sqlThuaDat += ", null  ";
                            }
                            // The land-use code fills Ma_MDSD, and its convertMDSD_LD and
                            // convertMDSD_TT results fill Ma_LD and MDSDKiemKe. An empty code
                            // writes 'BCS', '55' and 'BCS'.
                            if (loainguondat != "")
                            {
                                if (loainguondat.Length < 5)
                                {
                                    sqlThuaDat += ",'" + loainguondat.Replace("'", "''") + "','" + convertMDSD_LD(loainguondat).Replace("'", "''") + "','" + convertMDSD_TT(loainguondat).Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sqlThuaDat += ",'" + loainguondat.Replace("'", "''") + "','" + convertMDSD_LD(loainguondat).Replace("'", "''") + "','" + convertMDSD_TT(loainguondat).Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                sqlThuaDat += ", 'BCS', '55','BCS' ";
                            }
                            // Column 45 fills MDSDChiTiet.
                            if (iRows[45].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[45].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            // HanSuDungDatO and HanSuDung come from column 49, and both are null
                            // when the cell is empty. The UPDATE after the loop may fill
                            // HanSuDungDatO later.
                            if (ngaycap1 != "")
                            {
                                if (ngaycap1.Contains('+'))
                                {
                                    sqlThuaDat += ", '" + hstd.convertUnicodeToKoDau().Replace("'", "''") + "', '" + hstd1.convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sqlThuaDat += ", null, '" + ngaycap1.convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }

                            }
                            else
                                sqlThuaDat += ", null, null ";



                            // Column 39 fills QuaTrinhThayDoi.
                            if (iRows[39].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[39].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";



                            // NguonGocDatO, NguonGocTat and NguonGoc come from column 50. With '+'
                            // they get the two codes and soPH2. Without it they get null, the code
                            // and soPH2. When the cell is empty they get null, 'CNQ-KTT' and a
                            // fixed description text.
                            if (sothua != "")
                            {
                                if (sothua.Contains('+'))
                                {
                                    sqlThuaDat += ", '" + soPH.convertUnicodeToKoDau().Replace("'", "''") + "', '" + soPH1.convertUnicodeToKoDau().Replace("'", "''") + "' ";
                                    sqlThuaDat += ", '" + soPH2.Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sqlThuaDat += ", null, '" + sothua.convertUnicodeToKoDau().Replace("'", "''") + "'";
                                    sqlThuaDat += ", '" + soPH2.Replace("'", "''") + "'";
                                }
                            }
                            else
                                sqlThuaDat += ", null,  'CNQ-KTT', 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                            // Columns 52 and 53 fill ToCu and ThuaCu.
                            if (iRows[52].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[52].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";

                            if (iRows[53].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[53].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";

                            // DienTichCu and DienTichThoCu come from column 54, and a 0 in either
                            // is written as null.
                            if (dtchitiet != 0)
                            {
                                sqlThuaDat = sqlThuaDat + ", " + dtchitiet.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                sqlThuaDat += ", null  ";
                            }
                            if (dtChitiet2 != 0)
                            {
                                sqlThuaDat = sqlThuaDat + ", " + dtChitiet2.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                sqlThuaDat += ", null  ";
                            }
                            // soTo fills MDSDCu, the next column in order.
                            if (soTo != "")
                                sqlThuaDat = sqlThuaDat + ", '" + soTo.Replace("'", "''") + "'";
                            else
                                sqlThuaDat += ", null  ";
                            // Columns 79, 82 and 83 fill SoPhatHanhCu, SoVaoSoGCNCu and NgayCapCu,
                            // and the bare null that follows fills CoQuanCapCu.
                            if (iRows[79].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[79].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";

                            if (iRows[82].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[82].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[83].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[83].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            sqlThuaDat += ", null ";

                            // Column 57 fills DiaChiCu; HanSuDungCu and NguoiSDCu are always null.
                            if (iRows[57].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[57].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            sqlThuaDat += ", null ";
                            sqlThuaDat += ", null ";

                            // Column 69 fills SoPhatHanhGCN. Text of 50 characters or more is cut
                            // to its first 48 before conversion.
                            if (iRows[69].ToString().Trim() != "")
                            {
                                if (iRows[69].ToString().Trim().Length < 50)
                                {
                                    sqlThuaDat += ",'" + iRows[69].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sqlThuaDat += ",'" + iRows[69].ToString().Trim().Substring(0, 48).convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }
                            }
                            else
                                sqlThuaDat += ", null ";
                            // Column 87 fills CanCuPhapLy, and b6, quoted, fills SoGCN.
                            if (iRows[87].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[87].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            sqlThuaDat = sqlThuaDat + ",'" + b6 + "'";
                            // Column 73 is used twice: here raw for NgayCapGCN, with 0 when empty,
                            // and again further down, converted, for NgayVaoSoDiaChinh, with null
                            // when empty.
                            if (iRows[73].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[73].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", 0 ";
                            // Column 70 fills MaVach, and column 63 fills LoaiDon, with 0 when
                            // empty.
                            if (iRows[70].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[70].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[63].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[63].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", 0 ";
                            // MSLoaiGCN comes from column 68 and falls back to 11 when the cell is
                            // empty, is not an integer or is 0. Example: 'abc' gives 11 and '3'
                            // gives 3.
                            if (iRows[68].ToString().Trim() != "")
                            {
                                int iloai = 0;
                                bool okk = int.TryParse(iRows[68].ToString().Trim(), out iloai);
                                if (iloai == 0)
                                    iloai = 11;
                                sqlThuaDat += ",'" + iloai + "'";
                            }
                            else
                                sqlThuaDat += ", 11 ";
                            // Column 71 fills soHoSoGoc, followed by a null for LyDo.
                            if (iRows[71].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[71].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            sqlThuaDat += ", null ";
                            // Columns 90, 91 and 92 fill GhiChu, HanCheQSDD and
                            // HanCheQSDThuaLienKe, and column 59 fills ThoiDiemSuDungDat.
                            if (iRows[90].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[90].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[91].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[91].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[92].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[92].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[59].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[59].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            // NoiCapGCN is chosen in priority order. First comes the code from
                            // column 72's prefix. Next is column 85, where 'CS' or '2' gives CS,
                            // 'CT' or '1' gives CT and any other text gives CH. After that comes
                            // column 63, where '0' gives CH and any other value gives CS. CS is
                            // used when column 63 is empty too.
                            string y = iRows[85].ToString().Trim();
                            if (strDoituongdacbiet != "")
                            {
                                sqlThuaDat += ",'" + strDoituongdacbiet + "'";
                            }
                            else
                            {
                                if (y != "")
                                {
                                    if (y == "CS" || y == "2")
                                    {
                                        sqlThuaDat += ",'CS'";
                                    }
                                    else
                                    {
                                        if (y == "CT" || y == "1")
                                        {
                                            sqlThuaDat += ",'CT'";
                                        }
                                        else
                                        {
                                            sqlThuaDat += ",'CH'";
                                        }
                                    }
                                }
                                else
                                {
                                    if (iRows[63].ToString().Trim() != "")
                                    {
                                        if (iRows[63].ToString().Trim() == "0")
                                        {
                                            sqlThuaDat += ",'CH'";
                                        }
                                        else
                                        {
                                            sqlThuaDat += ",'CS'";
                                        }
                                    }
                                    else
                                        sqlThuaDat += ", 'CS' ";
                                }

                            }
                            // Columns 58 and 60 fill GiayToVeNguonGoc and NgayDangKyLanDau.
                            if (iRows[58].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[58].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[60].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[60].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[73].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[73].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";

                            // Column 67 fills NghiaVuTaiChinh, and HinhThucSoHuu is always 5.
                            if (iRows[67].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[67].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";

                            sqlThuaDat += ", 5 ";

                            // Columns 75 and 80 fill NgayGiaoGCN and MaVachCu, and column 61, True
                            // only for '1', fills DaDangKy.
                            if (iRows[75].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[75].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";

                            if (iRows[80].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[80].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[61].ToString().Trim() == "1")
                            {
                                sqlThuaDat += ",True";
                            }
                            else
                                sqlThuaDat += ", False ";
                            // Column 77 fills NguoiKyGCN and is converted only when cbUnicode is
                            // checked; when it is unchecked the text is stored as typed.
                            if (iRows[77].ToString().Trim() != "")
                            {
                                if (cbUnicode.Checked)
                                {
                                    sqlThuaDat += ",'" + iRows[77].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sqlThuaDat += ",'" + iRows[77].ToString().Trim().Replace("'", "''") + "'";
                                };
                            }
                            else
                                sqlThuaDat += ", null ";
                            // Column 86 gives UyQuyenKy, and MucDichChinh and SuDungChung are
                            // always '1' and '0'.
                            if (iRows[86].ToString().Trim() == "1")
                            {
                                sqlThuaDat += ",True";
                            }
                            else
                                sqlThuaDat += ", False ";
                            sqlThuaDat += ",  '1', '0'  ";


                            // Columns 93 and 38 fill SoHieuBanDoGoc and NguonGocKhac. Column 64,
                            // True only for '1', fills DuDieuKienCapGiay and closes the 58 values.
                            if (iRows[93].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[93].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[38].ToString().Trim() != "")
                            {
                                sqlThuaDat += ",'" + iRows[38].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                            }
                            else
                                sqlThuaDat += ", null ";
                            if (iRows[64].ToString().Trim() == "1")
                            {
                                sqlThuaDat += ",True";
                            }
                            else
                                sqlThuaDat += ", False ";
                            sqlThuaDat += " )";
                            bool ok5 = databaseConnection.DoSQL(sqlThuaDat);
                            // Builds the DangKy insert. MSChu and DonDangKy both get sothu, and
                            // SoHieuToBanDo and SoThuTuThua take columns 33 and 34 as trimmed text
                            // rather than as the parsed integers.
                            string sql1 = " INSERT INTO DangKy( MSXa, MSChu, SoHieuToBanDo, SoThuTuThua,   ";
                            sql1 += " SoPhatHanh, MaVach, DonDangKy, DangKy ) ";
                            sql1 = sql1 + " Values ('" + GlobalDefining.strMaXa + "'";
                            sql1 = sql1 + ",'" + sothu + "'";
                            if (iRows[33].ToString().Trim() != "")
                            {
                                sql1 = sql1 + ",'" + iRows[33].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql1 += ", null ";
                            if (iRows[34].ToString().Trim() != "")
                            {
                                sql1 = sql1 + ",'" + iRows[34].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                                sql1 += ", null ";
                            // Column 59 fills SoPhatHanh. Text of 250 characters or more is cut to
                            // 248 before conversion.
                            if (iRows[59].ToString().Trim() != "")
                            {
                                if (iRows[59].ToString().Trim().Length < 250)
                                {
                                    sql1 = sql1 + ",'" + iRows[59].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sql1 = sql1 + ",'" + iRows[59].ToString().Trim().Substring(0, 248).convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                sql1 += ", null ";
                            }
                            // Column 67 fills MaVach here and is converted only when cbUnicode is
                            // checked, whereas the ThuaDat insert always converts it.
                            if (iRows[67].ToString().Trim() != "")
                            {
                                if (cbUnicode.Checked)
                                {
                                    sql1 = sql1 + ",'" + iRows[67].ToString().Trim().convertUnicodeToKoDau().Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sql1 = sql1 + ",'" + iRows[67].ToString().Trim().Replace("'", "''") + "'";
                                }
                            }
                            else
                                sql1 += ", null ";
                            sql1 = sql1 + ",'" + sothu + "'";
                            // DangKy is True only when column 78 is exactly '1'.
                            if (iRows[78].ToString().Trim() == "1")
                            {
                                sql1 += ",True";
                            }
                            else
                                sql1 += ", False ";
                            sql1 += " )";
                            bool ok6 = databaseConnection.DoSQL(sql1);
                        }
                    }
                    // Runs for every row, including the header and skipped rows; the bar counts up
                    // to 100 and then restarts from 0.
                    if (progBar.Value < 100)
                    {
                        progBar.Value = progBar.Value + 1;
                    }
                    else
                        progBar.Value = 0;
                    id = id + 1;
                }
                // i numbers the Dia_Danh entries from 1, keeping 10 free for 'Xâm canh'.
                i = 1;
                // Reads each distinct non-null Dia_DanhO of this commune's owners in sorted order.
                // This includes owners written by earlier imports, not only the rows of this run.
                sql = "Select Dia_DanhO From ChuSD Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                sql += " and Dia_danhO is not null Group by Dia_danhO Order by Dia_DanhO ";
                databaseConnection.ConnectDB(sql);
                if (databaseConnection.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable tb = databaseConnection.oDataSet.Tables[0];

                    foreach (System.Data.DataRow iRows in tb.Rows)
                    {
                        // When the counter reaches 10 it jumps to 11, so a sorted list of names
                        // gets IDs 1 to 9, then 11, 12 and so on. The counter also advances for a
                        // 'Xâm canh' entry, which always takes 10.
                        if (i == 10)
                            i = i + 1;
                        sql = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                        if (iRows["Dia_DanhO"].ToString() == "Xâm canh")
                        {
                            sql = sql + " '" + iRows["Dia_DanhO"].ToString() + "', '10')";
                        }
                        else
                        {
                            if (iRows["Dia_DanhO"].ToString().Trim() != "")
                            {
                                sql = sql + " '" + iRows["Dia_DanhO"].ToString().Trim().Replace("'", "''") + "', '" + i + "')";
                            }
                        }
                        databaseConnection.DoSQL(sql);
                        i = i + 1;

                        if (progBar.Value < 100)
                        {
                            progBar.Value = progBar.Value + 1;
                        }
                        else
                            progBar.Value = 0;
                    }
                    // After the loop, a 'Xâm canh' entry with DD_ID 10 is inserted whether or not
                    // the loop already inserted one.
                    sql = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                    sql += " 'Xâm canh', '10')";
                    databaseConnection.DoSQL(sql);
                }
                // f_check_Mavach_daotao runs after all inserts are done and before the two UPDATEs
                // below.
                f_check_Mavach_daotao();
                progBar.Value = 0;
                // Every parcel in the commune with Ma_MDSD ONT or ODT gets HanSuDung set to the
                // fixed 'Lâu dài' text. This replaces whatever column 49 supplied, including
                // values from earlier imports.
                sql = "Update ThuaDat set HanSuDung = 'Lâu dài' Where (Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT') and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                databaseConnection.DoSQL(sql);
                // Parcels whose Ma_MDSD is longer than five characters and whose HanSuDungDatO is
                // still null get the same text in HanSuDungDatO, so values already read from
                // column 49 are kept.
                sql = "Update ThuaDat set HanSuDungDatO = 'Lâu dài' Where Len(Ma_MDSD) > 5  and HanSuDungDatO is null and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                databaseConnection.DoSQL(sql);
                // Resets and hides the bar, then reports completion; no count of imported or
                // skipped rows is shown.
                progBar.Value = 0;
                progBar.Visible = false;
                MessageBox.Show("Đã lấy xong dữ liệu từ file Excel !");
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }
    }
}
