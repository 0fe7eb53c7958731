/*
 * Builds and fills database tables for the land registry form from several sources. cnMaBDinh
 * rebuilds the DangKy table from owners joined to parcels and gives each certificate or parcel a
 * running DonDangKy number. cnSoDienTu copies SoDiaChinh rows into the electronic register tables,
 * and thamdoGiapranh links survey documents to parcels by map sheet. The two button handlers
 * resolve strIDXa and open oSqlConnection before deleting or exporting scanned-dossier data. All
 * SQL is built by concatenation: text values have their apostrophes doubled, and numbers pass
 * through sqlNumber so that unparsable input becomes SQL null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using LIS.Components;
using System.Linq;

namespace LIS
{
    public partial class frmViLis: System.Windows.Forms.Form
    {
		/// <summary>
		/// Rebuilds DangKy from CHUSD and THUADAT, then numbers DonDangKy in passes that share one
		/// counter. Rows with a certificate issue number are numbered first, then rows without one,
		/// in a different way for province "68". The progress bar steps once per updated group or
		/// row.
		/// </summary>
		private void cnMaBDinh()
        {
            // DangKy is dropped so that SELECT INTO can create it again. The result of the drop is
            // not checked, so a missing table does not stop the rebuild.
            string strDele = "Drop " + "Table " + "DangKy";
            oProcessDB.DoSQL(strDele);
            string strUpdate = "Select *  into DangKy   From (";
            // Grouping on every selected column turns identical owner–parcel rows from the join
            // into one row. The aliases give DangKy its column names, such as SoPhatHanh and
            // SoHieuToBanDo, which the later updates match on.
            strUpdate += "   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua, SoPhatHanhGCN as SoPhatHanh, MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu,  DN as DangKy  ";
            strUpdate += "   From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD ";
            strUpdate += "   and a.Ma_Xa = b.Ma_Xa  ";
            strUpdate += " Group by b.Ma_Xa ,  a.Ma_CSD , SH_BD , Ma_Thua , SoPhatHanhGCN , MaVach, SoPhatHanhCu, HanCheQSDD, GhiChu, DN ";
            strUpdate += " )";   

            oProcessDB.DoSQL(strUpdate);

            // Bo sung so tu bi tri so phat hanh GCN


            strUpdate = "ALTER TABLE DangKy add  MSDangKy  AutoIncrement ";
            // The new rows get a generated key, MSDangKy, which is made the primary key below.
            // DonDangKy starts as null and is filled by the numbering passes.
            bool b = oProcessDB.DoSQL(strUpdate);
            strUpdate = "ALTER TABLE DangKy add  DonDangKy int  null ";
            oProcessDB.DoSQL(strUpdate);
            strUpdate = "Alter Table DangKy Add Constraint MSDangKy Primary Key(MSDangKy)";
            oProcessDB.DoSQL(strUpdate);

            // The first pass takes each distinct pair of commune and issue number, skipping '0'
            // and null, sorted by issue number.
            strUpdate = "SELECT  b.Ma_Xa, SoPhatHanhGCN from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";
            strUpdate += " and SoPhatHanhGCN <> '0' and SoPhatHanhGCN is not null  Group by b.Ma_Xa, SoPhatHanhGCN ";
            strUpdate += " order by SoPhatHanhGCN ";
            oProcessDB.ConnectDB(strUpdate);
            // l is the running register number and is never reset, so each later pass continues
            // from where the previous one stopped. For example, three issued certificates take 1–3
            // and the first parcel without one gets 4.
            int i = 1;
            long l = 1;
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable myData = oProcessDB.oDataSet.Tables[0];
                if (myData.Rows.Count > 0)
                {
                    // i runs from 1 to Count, so the row index is i - 1.
                    for (i = 1; i < myData.Rows.Count + 1; i++)
                    {
                        System.Data.DataRow myRow = myData.Rows[i - 1];
                        // The update matches every DangKy row with this issue number in this
                        // commune, so all rows that share a certificate get the same number.
                        strUpdate = "Update DangKy set DonDangKy = " + l;
                        strUpdate += " Where SoPhatHanh = '" + myRow["SoPhatHanhGCN"].ToString().Replace("'", "''") + "' and MSXa = '" + myRow["Ma_Xa"].ToString().Replace("'", "''") + "'";
                        oProcessDB.DoSQL(strUpdate);
                        l++;

                        // Once the bar value passes 999 it is set back to 0 instead of stepped, so
                        // the bar wraps during long runs.
                        if (prbThucHien.Value > 999)
                        {
                            prbThucHien.Value = 0;
                        }
                        else
                        {
                            prbThucHien.PerformStep();
                        }
                    }
                }
                myData.Dispose();
            }
            // Province code "68" gets a different second stage that first numbers by old issue
            // number (SoPhatHanhCu). Every other province goes straight to numbering by parcel.
            if (GlobalDefining.strMaTinh != "68")
            {
                // These rows are not grouped. If one parcel appears in several joined rows, each
                // row uses up a number, and the parcel keeps the one written last.
                strUpdate = "SELECT  b.Ma_Xa, SoPhatHanhGCN, SH_BD, Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                strUpdate += " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
                strUpdate += " order by SH_BD, Ma_Thua ";
                oProcessDB.ConnectDB(strUpdate);
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable myData = oProcessDB.oDataSet.Tables[0];
                    if (myData.Rows.Count > 0)
                    {
                        for (i = 1; i < myData.Rows.Count + 1; i++)
                        {
                            System.Data.DataRow myRow = myData.Rows[i - 1];
                            strUpdate = "Update DangKy set DonDangKy = " + l;
                            // sqlNumber turns a sheet or parcel value that does not parse into the
                            // literal null. The comparison "= null" then matches no row, and that
                            // DonDangKy stays unset.
                            strUpdate += " Where SoHieuToBanDo = " + sqlNumber(myRow["SH_BD"]) + " and SoThuTuThua = " + sqlNumber(myRow["Ma_Thua"]) + " and MSXa = '" + myRow["Ma_Xa"].ToString().Replace("'", "''") + "'";
                            l++;
                            oProcessDB.DoSQL(strUpdate);

                            if (prbThucHien.Value > 999)
                            {
                                prbThucHien.Value = 0;
                            }
                            else
                            {
                                prbThucHien.PerformStep();
                            }
                        }
                    }
                    myData.Dispose();
                }
            }
            else
            {
                //Cap nhat GCN bo
                strUpdate = "SELECT  b.Ma_Xa, SoPhatHanhCu from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";
                strUpdate += " and SoPhatHanhCu <> '0' and SoPhatHanhCu is not null and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
                strUpdate += "  Group by b.Ma_Xa, SoPhatHanhCu ";
                strUpdate += " order by SoPhatHanhCu ";
                oProcessDB.ConnectDB(strUpdate);
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable myData = oProcessDB.oDataSet.Tables[0];
                    if (myData.Rows.Count > 0)
                    {
                        for (i = 1; i < myData.Rows.Count + 1; i++)
                        {
                            System.Data.DataRow myRow = myData.Rows[i - 1];
                            strUpdate = "Update DangKy set DonDangKy = " + l;
                            // The match is on SoPhatHanhCu, which DangKy kept unchanged from the
                            // source join, together with the commune code.
                            strUpdate += " Where SoPhatHanhCu = '" + myRow["SoPhatHanhCu"].ToString().Replace("'", "''") + "' and MSXa = '" + myRow["Ma_Xa"].ToString().Replace("'", "''") + "'";
                            l++;
                            oProcessDB.DoSQL(strUpdate);

                            if (prbThucHien.Value > 999)
                            {
                                prbThucHien.Value = 0;
                            }
                            else
                            {
                                prbThucHien.PerformStep();
                            }
                        }
                    }
                    myData.Dispose();
                }

                //Cap nhat so tu bi


                strUpdate = "SELECT  b.Ma_Xa, SoPhatHanhGCN, SH_BD, Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
                strUpdate += " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
                strUpdate += " and  (SoPhatHanhCu = '0' or SoPhatHanhCu is null) ";
                strUpdate += " order by SH_BD, Ma_Thua ";
                oProcessDB.ConnectDB(strUpdate);
                i += 2;
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable myData = oProcessDB.oDataSet.Tables[0];
                    if (myData.Rows.Count > 0)
                    {
                        // This loop is zero-based and indexes Rows[i] directly.
                        for (i = 0; i < myData.Rows.Count; i++)
                        {
                            System.Data.DataRow myRow = myData.Rows[i];
                            strUpdate = "Update DangKy set DonDangKy = " + l;
                            strUpdate += " Where SoHieuToBanDo = " + sqlNumber(myRow["SH_BD"]) + " and SoThuTuThua = " + sqlNumber(myRow["Ma_Thua"]) + " and MSXa = '" + myRow["Ma_Xa"].ToString().Replace("'", "''") + "'";
                            oProcessDB.DoSQL(strUpdate);
                            l++;

                            // In this pass the bar wraps once its value passes 99, not 999.
                            if (prbThucHien.Value > 99)
                            {
                                prbThucHien.Value = 0;
                            }
                            else
                            {
                                prbThucHien.PerformStep();
                            }
                        }
                    }
                    myData.Dispose();
                }
            }
        }
        /// <summary>
        /// Formats a value as a SQL numeric literal. Null, DBNull, or text that does not parse as a
        /// decimal returns the bare word null.
        /// </summary>
        private static string sqlNumber(object value)
        {
            decimal d;
            // The value is converted and parsed with the invariant culture, after trimming.
            // NumberStyles.Float accepts a sign, a decimal point and an exponent, but no thousands
            // separator. For example, " 12.50 " gives "12.50", "1e2" gives "100", and "1,234"
            // gives null.
            if (value != null && value != DBNull.Value && decimal.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
            {
                return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "null";
        }
        /// <summary>
        /// Adds a register header for the commune held in strIDXa. Then,
        /// for each SoDiaChinh row of the current commune, it writes one SoDienTu entry, the first
        /// owner and, when present, a second owner. Rows are read in map sheet and parcel order.
        /// </summary>
        private void cnSoDienTu()
        {
            // strIDXa is placed unquoted, so it must already hold numeric text. The handlers in
            // this file set it through getsPaperId.
            strQuery = "Insert into quanLySoDienTu( XaID, TrangThai) ";
            strQuery = strQuery + " Values( " + strIDXa + ", 1)";
            bool b1 = ExeSIP(strQuery);

            // If getPaperID still returns "0" after the first insert, the same header insert is
            // tried once more.
            if (getPaperID() == "0") {
                strQuery = "Insert into quanLySoDienTu( XaID, TrangThai) ";
                strQuery = strQuery + " Values( " + strIDXa + ", 1)";
                b1 = ExeSIP(strQuery);
            }

            // A null commune code becomes an empty string, so the query runs and returns no rows
            // instead of throwing.
            strQuery = "Select * from SoDiaChinh where MSXa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' order by soToBanDo, soThua ";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                this.dtKetQua = oProcessDB.oDataSet.Tables[0];
                foreach (System.Data.DataRow dr in this.dtKetQua.Rows)
                {
                    // The stored area is DIENTICH + dienTichDatO + dienTich2. A field that fails
                    // to parse adds 0, because TryParse sets dienTich to 0 on failure and the
                    // previous value is not carried over. Parsing uses the current culture.
                    double madat = 0;
                    double dienTich = 0;
                    bool b2 = double.TryParse(dr["DIENTICH"].ToString(), out madat);
                    double.TryParse(dr["dienTichDatO"].ToString(), out dienTich);
                    madat = madat + dienTich;
                    double.TryParse(dr["dienTich2"].ToString(), out dienTich);
                    madat = madat + dienTich;
                    // Math.Round rounds to even at a midpoint. For example, 100 + 50.25 + empty
                    // gives 150.25, which rounds to 150.2. The result is then written with the
                    // invariant culture, so the decimal mark is a dot.
                    madat = System.Math.Round(madat, 1);
                    
                    string sql = "Insert into SoDienTu(quanLySoDienTuId, thuaDatId, SoToBanDo, SoThua,  dienTich, diaChiThuaDat,  hinhThucSuDung ";
                    sql = sql + " , taiLieuDoDacSuDung, loaiDat, thoiHanSuDung,  nguonGocSuDung, maNguonGocSuDung, hanCheSuDung , nghiaVuTaiChinh ";
                    sql = sql + ", quyenSuDungHanCheThuaDatLienKe, thoiDiemKy   ";
                    sql = sql + ",  fileName,  filePath, TrangThai )  ";
                    // The values must follow the 19-column list in order: two IDs, sheet, parcel,
                    // area, thirteen text fields, then TrangThai 1.
                    sql = sql + " Values(" + getPaperID() + ", " + getThuaDatID( dr["soToBanDo"].ToString(), dr["soThua"].ToString());
                    sql = sql + ", " + sqlNumber(dr["soToBanDo"]) + ", " + sqlNumber(dr["soThua"]);
                    sql = sql + " ," + madat.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // Each text field follows the same rule. A non-empty value is written as an
                    // N'' Unicode literal with its quotes doubled, and an empty value is written
                    // as null. DBNull also counts as empty, because its ToString is "".
                    if( dr["diaChiThuaDat"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["diaChiThuaDat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["hinhThucSuDung"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["hinhThucSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["taiLieuDoDacSuDung"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["taiLieuDoDacSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["loaiDat"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["loaiDat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["thoiHanSuDung"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["thoiHanSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["nguonGocSuDung"].ToString() != "")
                    {
                        // The text is cut to 250 characters before its quotes are doubled.
                        if (dr["nguonGocSuDung"].ToString().Length > 250)
                        {
                            sql = sql + " ,N'" + dr["nguonGocSuDung"].ToString().Substring(0, 250).Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql = sql + " ,N'" + dr["nguonGocSuDung"].ToString().Replace("'", "''") + "'";
                        }
                        
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["maNguonGocSuDung"].ToString() != "")
                    {
                        // The code is trimmed first, and only a code of 48 or more characters is
                        // cut. For example, a 60-character code keeps its first 48. A value that
                        // is only spaces passes the outer check and is written as N''.
                        if (dr["maNguonGocSuDung"].ToString().Trim().Length < 48)
                        {
                            sql = sql + " ,N'" + dr["maNguonGocSuDung"].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql = sql + " ,N'" + dr["maNguonGocSuDung"].ToString().Trim().Substring(0, 48).Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["hanCheSuDung"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["hanCheSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["nghiaVuTaiChinh"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["nghiaVuTaiChinh"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["quyenSuDungHanCheThuaDatLienKe"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["quyenSuDungHanCheThuaDatLienKe"].ToString().Replace("'","''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["thoiDiemKy"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["thoiDiemKy"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["fileName"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["fileName"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["filePath"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["filePath"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    sql += "  ,1 )";
                    b1 = ExeSIP(sql);

                    // Ca nhan nha dat
                    string paperId = getSoDienTuID();
                    string puppilId = getSoThua(dr["soToBanDo"].ToString(), dr["soThua"].ToString());
                    sql = "Insert into SoDienTuNguoi(SoDienTuId, NguoiId, Ten, GiayTo, diaChi ";
                    sql = sql + " , ThuTu, TrangThai )  ";
                    sql = sql + " Values( " + paperId + ", " + puppilId;
                    // The first owner always gets a row, with ThuTu 1, even when every field is
                    // empty.
                    if (dr["HoTen"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["HoTen"].ToString().Replace("'","''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["SoCMND"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["SoCMND"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["DiaChi"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["DiaChi"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    sql += " , 1 ,1 )";
                    ExeSIP(sql);
                    // A second owner row, with ThuTu 2, is written only when HoTen2 holds more
                    // than spaces. HoTen2 is trimmed, but SoCMND2 and DiaChi2 are not.
                    if (dr["HoTen2"].ToString().Trim() != "")
                    {
                        sql = "Insert into SoDienTuNguoi(SoDienTuId, NguoiId, Ten, GiayTo, diaChi ";
                        sql = sql + " , ThuTu,  TrangThai )  ";
                        sql = sql + " Values( " + paperId + ", " + puppilId;
                        if (dr["HoTen2"].ToString() != "")
                        {
                            sql = sql + " ,N'" + dr["HoTen2"].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql += ", null";
                        }
                        if (dr["SoCMND2"].ToString() != "")
                        {
                            sql = sql + " ,N'" + dr["SoCMND2"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql += ", null";
                        }
                        if (dr["DiaChi2"].ToString() != "")
                        {
                            sql = sql + " ,N'" + dr["DiaChi2"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql += ", null";
                        }
                        sql += " , 2 ,1 )";
                        ExeSIP(sql);
                    }
                    
                    // bien dong
                    string sqlBienDong = "Insert into soDienTuQuaTrinhThayDoi(SoDienTuId, bienDongId, thoiDiemDangKy, noiDungThayDoi ";
                    sqlBienDong = sqlBienDong + " , TrangThai )  ";
                    sqlBienDong = sqlBienDong + " Values( " + paperId + ", " + puppilId;
                    if (dr["HoTen"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["HoTen"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["SoCMND"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["SoCMND"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    if (dr["DiaChi"].ToString() != "")
                    {
                        sql = sql + " ,N'" + dr["DiaChi"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", null";
                    }
                    sql += "  ,1 )";
                    
                    // intDemTienTrinh is a form field that thamdoGiapranh also uses. After 1000
                    // rows both it and the bar go back to 0, then the bar steps.
                    this.intDemTienTrinh++;
                    if (this.intDemTienTrinh > 1000)
                    {
                        this.intDemTienTrinh = 0; this.prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
            
        } 
        /// <summary>
        /// Runs only after the user confirms. It drops the Paper table for the current commune and
        /// deletes the resolved commune's HoSoQuet rows with their ThongTinHoSoQuet rows and the
        /// DanhSachHoSoQuet lists no dossier refers to any more. Scanned files on disk are not touched. Any exception inside
        /// the try, even one after the connection has opened, shows the connection error message.
        /// </summary>
        private void cmdDel_Click(System.Object sender, System.EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes. The message warns that the scanned
            // files stay on disk.
            if (System.Windows.Forms.MessageBox.Show("Bạn muốn xóa hồ sơ quét không?\nNếu bạn xoá thì các file hồ sơ quét vẫn còn nhưng dữ liệu hồ sơ quét của ViLIS sẽ mất! ", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                prbThucHien.Visible = true;
                // The connection string must be in strChuoiKetNoi before the SqlConnection below
                // is built from it.
                strChuoiKetNoi = GetConnectString();
                mdbConnectString();
                try
                {
                    oSqlConnection = new System.Data.SqlClient.SqlConnection(strChuoiKetNoi);
                    oSqlConnection.Open();
                    // A commune code typed into txtNhapMaXa takes precedence over the global code
                    // when strIDXa is resolved.
                    if (txtNhapMaXa.Text != "") 
                    {
                        strIDXa = getsPaperId(txtNhapMaXa.Text);
                    }
                    else
                    {
                        strIDXa = getsPaperId(GlobalDefining.strMaXa);
                    }
                    // The Paper table name always comes from GlobalDefining.strMaXa, even when a
                    // different code was typed.
                    strQuery = "Drop " + "Table " + "Paper" + GlobalDefining.strMaXa;
                    bool b1 = ExeSIP(strQuery);

                    // ThongTinHoSoQuet is cleared first because its subquery finds the commune's
                    // dossiers through HoSoQuet. Deleting HoSoQuet first would leave those detail
                    // rows behind.
                    strQuery = "Delete from ThongTinHoSoQuet Where HoSoQuetID in (Select HoSoQuetID from HoSoQuet Where XaID = " + strIDXa + ")";
                    bool b = ExeSIP(strQuery);
                    strQuery = "Delete from HoSoQuet  Where XaID = " + strIDXa;
                    bool b2 = ExeSIP(strQuery);
                    // The subquery excludes nulls because NOT IN against a list that contains a
                    // NULL matches no row. Without that filter, no list would be deleted.
                    strQuery = "Delete from DanhSachHoSoQuet Where DanhSachHoSoQuetID not in (Select DanhSachHoSoQuetID from HoSoQuet Where DanhSachHoSoQuetID is not null)";
                    bool b4 = ExeSIP(strQuery);
                    prbThucHien.Value = 0;
                    DialogResult myResult = System.Windows.Forms.MessageBox.Show("Đã xóa thông tin Hồ sơ quét Vilis.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The connection is closed only on the success path. After an exception it
                    // stays open.
                    oSqlConnection.Close();
                }
                catch
                {
                    // Every exception from the try block, including a failed delete, ends up in
                    // this one connection message.
                    System.Windows.Forms.MessageBox.Show("Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                prbThucHien.Visible = false;
            }
        }
        /// <summary>
        /// Exports scanned-dossier data for the resolved commune. It first tries to add the
        /// KhoHoSo2 and DayHoSo2 columns to HoSoQuet, then opens oSqlConnection and resolves
        /// strIDXa the same way cmdDel_Click does. Province "91" uses cnHoSoQuet91 and every other
        /// province uses cnHoSoQuet. Any exception during the export shows the connection error
        /// message.
        /// </summary>
        private void cmdExp_Click(System.Object sender, System.EventArgs e)
        {
            prbThucHien.Visible = true;
            strChuoiKetNoi = GetConnectString();
            try
            {
                // The empty catch lets the export continue even when these ALTERs throw, for
                // example because the columns already exist. Their results are not checked.
                strQuery = "ALTER TABLE HoSoQuet add  KhoHoSo2 nvarchar(50) Null ";
                bool b0 = ExeSIP(strQuery);
                strQuery = "ALTER TABLE HoSoQuet add  DayHoSo2 nvarchar(50) Null ";
                ExeSIP(strQuery);
            }
            catch
            {
            }
            // These calls run after the schema step and before the connection is opened.
            mdbConnectString();
            getPaperPath();
            try
            {
                oSqlConnection = new System.Data.SqlClient.SqlConnection(strChuoiKetNoi);
                oSqlConnection.Open();
                if (txtNhapMaXa.Text != "")
                {
                    strIDXa = getsPaperId(txtNhapMaXa.Text);
                }
                else
                {
                    strIDXa = getsPaperId(GlobalDefining.strMaXa);
                }
                // The province code picks the export routine. strIDXa must be set before either
                // runs.
                if (GlobalDefining.strMaTinh != "91") 
                {
                    cnHoSoQuet();
                }
                else 
                {
                    cnHoSoQuet91();
                }
                
                prbThucHien.Value = 0;
                DialogResult myResult = System.Windows.Forms.MessageBox.Show("Đã chuyển xong thông tin Hồ sơ quét sang Vilis 2.0 \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // As in cmdDel_Click, the connection is closed only when no exception occurred.
                oSqlConnection.Close();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            prbThucHien.Visible = false;
        }

		/// <summary>
		/// Uses ketCauHem as a marker for the current commune. Survey documents marked with strMaXa
		/// are linked to its parcels by map sheet number, and the marker is cleared afterwards. The
		/// clear must come last, because clearing first would leave the select with no rows.
		/// </summary>
		private void thamdoGiapranh()
		{
			// Each distinct pair of sheet number and document ID from documents marked with the
			// current commune code becomes one row.
			this.strQuery = " select Distinct SoBanVe,taiLieuDoDacId   ";
			this.strQuery += " from TaiLieuDoDac Where ketCauHem = N'" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
			// sqlFillData fills dsKetQua, which is read right after.
			this.sqlFillData(strQuery);
            if (dsKetQua.Tables.Count > 0)
			{
                this.dtKetQua = dsKetQua.Tables[0];
                foreach (System.Data.DataRow dr in this.dtKetQua.Rows)
                {
                    // Rows with a blank document ID or sheet number are skipped, but they still
                    // advance the progress count. The column is looked up as TaiLieuDoDacID, which
                    // finds taiLieuDoDacId because DataRow falls back to a case-insensitive name
                    // match.
                    if (dr["TaiLieuDoDacID"].ToString().Trim() != "" && dr["SoBanVe"].ToString().Trim() != "") 
                    {
                        strQuery = "Update ThuaDat set TaiLieuDoDacID = " + sqlNumber(dr["TaiLieuDoDacID"]);
                        strQuery = strQuery + " Where SoHieuToBanDo = " + sqlNumber(dr["SoBanVe"]) + " and XaID = " + strIDXa;
                        // Only parcels that have no document yet (null or 0) are updated. If a
                        // sheet has two documents, the first pair processed wins. With no ORDER
                        // BY, which one comes first is not fixed.
                        strQuery += " and (TaiLieuDoDacID is null or TaiLieuDoDacID = 0) ";
                        ExeSIP(strQuery);
                    }
                    this.intDemTienTrinh++;
                    if (this.intDemTienTrinh > 1000)
                    {
                        this.intDemTienTrinh = 0; this.prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
            try
            {
                // The marker is cleared inside an empty catch, so a failure here leaves the marks
                // in place without any message.
                ExeSIP("update TaiLieuDoDac set ketCauHem = null Where ketCauHem = N'" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'");
            }
            catch { }
		}
	}
}
