/*
 * Copies parcel data from the ChuSD and THUADAT source tables into ThuaDat, HopThua,
 * NguonGocGiaoDat and daMucDichSuDung by building each SQL statement as text in the shared sqlStr
 * field and running it through SQLString, ConnectDB or DoSQL. button1_Click opens a SqlConnection,
 * resolves the commune id into the strSQL field, tries to add columns and the HopThua table, then
 * calls GetCSD, ProcessThua and ProcessDuLieuKhac in that order. Every row loop shares the
 * recordNumber counter and the Process progress bar. Because sqlStr, strSQL and dData are fields,
 * each method overwrites what the previous one left there, and ProcessThua and ProcessThua_VC
 * depend on strSQL already holding the commune id.
 */
namespace LIS

{
    using System;


    using System.Data;

    using System.Web;

    using System.Data.SqlClient;



    using System.Windows.Forms;




    using System.Data.OleDb;

    using System.Linq;


    using System.Security.Cryptography;

    using LIS.Components;

    using System.Data.SQLite;

    using System.Globalization;

    public partial class frmViLis : System.Windows.Forms.Form

    {

        /// <summary>
        /// Reports whether a NguoiDung row with TenDangNhap 'admin2' exists, read through GetData
        /// into oDataSet. The result is false when the query yields no table or a table with no
        /// rows.
        /// </summary>
        private bool LisInTheToPublish()

        {

            bool lisInToThePublish = false;

            sqlStr = "Select  *   From NguoiDung  Where  TenDangNhap = N'admin2'";

            this.GetData(sqlStr);

            //Neu Query,Excute True

            if (oDataSet.Tables.Count > 0)

            {

                DataTable data = oDataSet.Tables[0];

                if (data.Rows.Count > 0)

                {

                    lisInToThePublish = true;

                }

                data.Dispose();

            }

            return lisInToThePublish;

        }

        /// <summary>
        /// Adds the land-use type coded NTS(LUK) only if no row with that code exists, so calling
        /// it again adds no second row. The ALTER runs before the insert so that kyHieuMucDich is
        /// nvarchar(9) when the eight-character code is written. The new row gets chaId 184 and
        /// sort key '1.3.1'.
        /// </summary>
        private void Custom_D186()

        {

            bool isExsitsMDSD = false;

            sqlStr = "Select * from LoaiMucDichSuDung Where kyHieuMucDich = N'NTS(LUK)' ";

            oProcessData.ConnectDB(sqlStr);

            if (oProcessData.oDataSet.Tables.Count > 0)

            {

                DataTable tbl = oProcessData.oDataSet.Tables[0];

                if (tbl.Rows.Count > 0)

                {

                    isExsitsMDSD = true;

                }

                tbl.Dispose();

            }

            if (!isExsitsMDSD)

            {

                sqlStr = "ALTER TABLE LoaiMucDichSuDung  ALTER COLUMN  kyHieuMucDich nvarchar(9) Null";

                oProcessData.DoSQL(sqlStr);

                sqlStr = "Insert LoaiMucDichSuDung(chaId, thuTuSapXep, kyHieuMucDich,  tenMucDich, tenDayDu, thoiHan, chiTiet,bCapGiay,  loaiMoi , TrangThai ) ";

                sqlStr += "values (184, N'1.3.1', N'NTS(LUK)', N'Đất nuôi trồng thuỷ sản - Đất trồng lúa nước còn lại', ";

                sqlStr += "  N'Đất nuôi trồng thuỷ sản - Đất trồng lúa nước còn lại', 50, 1, 1, 1, 1)";

                oProcessData.DoSQL(sqlStr);

            }

        }

        /// <summary>
        /// Deletes every ONT(LUK) row on each call, with no existence check. It then follows the
        /// same check, widen and insert steps as Custom_D186 for the code LUK(NTS), with chaId 154
        /// and sort key '1.1.1.1.4'.
        /// </summary>
        private void Custom_Nam_2020()

        {

            bool isExsitsMDSD = false;

            sqlStr = "Delete from LoaiMucDichSuDung  Where  kyHieuMucDich = N'ONT(LUK)'";

            oProcessData.DoSQL(sqlStr);

            sqlStr = "Select * from LoaiMucDichSuDung Where kyHieuMucDich = N'LUK(NTS)' ";

            oProcessData.ConnectDB(sqlStr);

            if (oProcessData.oDataSet.Tables.Count > 0)

            {

                DataTable tbl = oProcessData.oDataSet.Tables[0];

                if (tbl.Rows.Count > 0)

                {

                    isExsitsMDSD = true;

                }

                tbl.Dispose();

            }

            if (!isExsitsMDSD)

            {

                sqlStr = "ALTER TABLE LoaiMucDichSuDung  ALTER COLUMN  kyHieuMucDich nvarchar(9) Null";

                oProcessData.DoSQL(sqlStr);

                sqlStr = "Insert LoaiMucDichSuDung(chaId, thuTuSapXep, kyHieuMucDich,  tenMucDich, tenDayDu, thoiHan, chiTiet,bCapGiay,  loaiMoi , TrangThai ) ";

                sqlStr += "values (154, N'1.1.1.1.4', N'LUK(NTS)', N'Đất trồng lúa nước còn lại - Đất nuôi trồng thuỷ sản', ";

                sqlStr += "  N'Đất trồng lúa nước còn lại - Đất nuôi trồng thuỷ sản', 50, 1, 1, 1, 1)";

                oProcessData.DoSQL(sqlStr);

            }

        }

        private void button2_Click(object sender, System.EventArgs e)

        {

        }

        /// <summary>
        /// Turns a cell value into SQL text: a number is returned bare and anything else becomes an
        /// N'...' literal with its quotes doubled. Examples: "12" gives 12; " -3.5 " and "1e3" are
        /// returned unchanged; "12,5" does not parse, because thousands separators are not allowed
        /// under the invariant culture, and gives N'12,5'; "O'Brien" gives N'O''Brien'. A DBNull
        /// cell converts to the empty string, which is returned unchanged.
        /// </summary>
        private static string SqlNumber(object value)

        {

            string text = value.ToString();

            double number;

            if (text.Length == 0 || double.TryParse(text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out number))

            {

                return text;

            }

            return "N'" + text.Replace("'", "''") + "'";

        }

        /// <summary>
        /// Reads every source parcel of the commune in GlobalDefining.strMaXa, joined to its owner
        /// row for the DN flag and sorted by map sheet and parcel number. Each row overwrites the
        /// ThuaDat parcel with the same soHieuToBanDo and soThuTuThua under XaID strSQL. After
        /// that, blank MaMDSD values are filled in and the HopThua rows are copied.
        /// </summary>
        private void ProcessThua()

        {

            sqlStr = " select a.DN, b.*  from ChuSD a, THUADAT b  Where a.Ma_CSD = b.Ma_CSD  ";

            sqlStr += " and ";

            // Doubling the quotes keeps a commune code that contains an apostrophe inside the
            // string literal.
            sqlStr = sqlStr + " b.Ma_Xa ='" + GlobalDefining.strMaXa.Replace("'", "''") + "'";

            sqlStr += " order by  SH_BD, Ma_Thua";

            this.oProcessData.ConnectDB(sqlStr);

            if (this.oProcessData.oDataSet.Tables.Count > 0)

            {

                // dData keeps this result only until the HopThua pass below replaces it.
                this.dData = this.oProcessData.oDataSet.Tables[0];

                foreach (DataRow dr in this.dData.Rows)

                {

                    sqlStr = " Update ThuaDat set LoaiDon = " + SqlNumber(dr["LoaiDon"]);

                    sqlStr = sqlStr + " , GhiChu = N'" + dr["GhiChu"].ToString().Replace("'", "''") + "'";

                    // The same Ma_MDSD value is written to both mucDichSuDungGhep and MaMDSD.
                    sqlStr = sqlStr + " , mucDichSuDungGhep = N'" + dr["Ma_MDSD"].ToString().Replace("'", "''") + "' ";

                    sqlStr = sqlStr + " , MaMDSD = N'" + dr["Ma_MDSD"].ToString().Replace("'", "''") + "' ";

                    sqlStr = sqlStr + " , MaLoaiDat = N'" + dr["Ma_LD"].ToString().Replace("'", "''") + "' ";

                    sqlStr = sqlStr + " , DienTich = N'" + Convert.ToString(dr["Dien_Tich"], CultureInfo.InvariantCulture).Replace("'", "''") + "'";

                    sqlStr = sqlStr + " ,  ThoiDiemSuDungDat = N'" + dr["ThoiDiemSuDungDat"].ToString().Replace("'", "''") + "'  ";

                    // Optional columns are set only when the source cell is non-empty, so a blank
                    // source keeps the existing ThuaDat value. Columns such as DiaChiChuCu,
                    // HanCheQSDD, LyDo and NguonGoc are always written, and a blank source sets
                    // them to the empty string.
                    if (dr["MDSDCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + ",  MDSDCu = N'" + dr["MDSDCu"].ToString().Replace("'", "''") + "'";

                    }

                    // The flag counts as true for "-1", "1" or "True", the text of a boolean true.
                    // Any other text, including "False", "0" or a blank cell, writes 0.
                    if (dr["DN"].ToString() == "-1" || dr["DN"].ToString() == "1" || dr["DN"].ToString() == "True")

                    {

                        sqlStr += ", DangKy = 1 ";

                    }

                    else

                    {

                        sqlStr += ", DangKy = 0 ";

                    }

                    if (dr["DuDieuKienCapGiay"].ToString() == "-1" || dr["DuDieuKienCapGiay"].ToString() == "1" || dr["DuDieuKienCapGiay"].ToString() == "True")

                    {

                        sqlStr += ", DuDieuKienCapGiay = 1 ";

                    }

                    else

                    {

                        sqlStr += ", DuDieuKienCapGiay = 0 ";

                    }

                    if (dr["SoPhatHanhCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , SoPhatHanhCu = N'" + dr["SoPhatHanhCu"].ToString().Replace("'", "''") + "'";

                    }

                    if (dr["SoVaoSoGCNCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , SoVaoSoGCNCu = N'" + dr["SoVaoSoGCNCu"].ToString().Replace("'", "''") + "'";

                    }

                    if (dr["ToCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , soHieuToBanDoCu = N'" + dr["ToCu"].ToString().Replace("'", "''") + "'";

                    }

                    if (dr["ThuaCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , soThuTuThuaCu = N'" + dr["ThuaCu"].ToString().Replace("'", "''") + "'";

                    }

                    if (dr["DiaChiCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , DiaChiCu = N'" + dr["DiaChiCu"].ToString().Replace("'", "''") + "'";

                    }

                    sqlStr = sqlStr + " , DiaChiChuCu = N'" + dr["DiaChiChuCu"].ToString().Replace("'", "''") + "'";

                    if (dr["DienTichCu"].ToString() != "")

                    {

                        // The old areas are written as plain quoted text, without the N prefix, in
                        // the invariant format, so a fraction always uses a dot.
                        sqlStr = sqlStr + " , DienTichCu = '" + Convert.ToString(dr["DienTichCu"], CultureInfo.InvariantCulture).Replace("'", "''") + "'";

                    }

                    if (dr["DienTichThoCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , DienTichThoCu = '" + Convert.ToString(dr["DienTichThoCu"], CultureInfo.InvariantCulture).Replace("'", "''") + "'";

                    }

                    sqlStr = sqlStr + " , HanCheQSDD = N'" + dr["HanCheQSDD"].ToString().Replace("'", "''") + "'";

                    sqlStr = sqlStr + " , LyDo = N'" + dr["LyDo"].ToString().Replace("'", "''") + "'";

                    sqlStr = sqlStr + " , NguoiSDCu = N'" + dr["NguoiSDCu"].ToString().Replace("'", "''") + "'";

                    if (dr["HanSuDungCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , HanSuDungCu = N'" + dr["HanSuDungCu"].ToString().Replace("'", "''") + "'";

                    }

                    sqlStr = sqlStr + " , NguonGoc = N'" + dr["NguonGoc"].ToString().Replace("'", "''") + "'";

                    sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                    sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                    // XaID comes from the strSQL field, not from the row, so every row targets the
                    // commune that button1_Click resolved.
                    sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL);

                    // A failing update is swallowed here, and the loop still counts and steps the
                    // progress bar for that row.
                    try

                    {

                        bool flag = this.SQLString(sqlStr);

                    }

                    catch

                    {

                    }

                    // recordNumber is a field that is not reset between loops. When it exceeds
                    // 1000 it and the bar go back to 0 before the step, so the bar wraps rather
                    // than filling.
                    recordNumber++;

                    if (recordNumber > 1000)

                    {

                        recordNumber = 0;

                        this.Process.Value = 0;

                    }

                    this.Process.PerformStep();

                }

            }

            // This statement has no XaID filter, so it fills MaMDSD from mucDichSuDungGhep on
            // every ThuaDat row where it is null, not only on rows of this commune.
            sqlStr = " Update ThuaDat set MaMDSD = mucDichSuDungGhep ";

            sqlStr += " Where MaMDSD  is null ";

            this.SQLString(sqlStr);

            try

            {

                // Each row read through oProcessData from HopThua is inserted through SQLString
                // into HopThua under XaID strSQL, and every blank source column becomes SQL null.
                sqlStr = "Select * from HopThua ";

                this.oProcessData.ConnectDB(sqlStr);

                if (this.oProcessData.oDataSet.Tables.Count > 0)

                {

                    this.dData = this.oProcessData.oDataSet.Tables[0];

                    foreach (DataRow dr in this.dData.Rows)

                    {

                        sqlStr = " Insert into HopThua( XaID, ToBanDo,ThuaSo,ToCu, ThuaCu,DienTich, DiaChi, SoPhatHanh, NgayCap,HanSuDungCu,MDSDCu, ";

                        sqlStr += " CoQuanCapCu,SoVaoSo )";

                        sqlStr = sqlStr + " Values (" + SqlNumber(strSQL);

                        // Each value adds its own trailing comma and SoVaoSo adds none, so the 13
                        // values line up with the 13 listed columns.
                        if (dr["ToBanDo"].ToString() != "")

                        {

                            sqlStr = sqlStr + ", '" + dr["ToBanDo"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += ", null,";

                        }

                        if (dr["ThuaSo"].ToString() != "")

                        {

                            sqlStr = sqlStr + " '" + dr["ThuaSo"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["ToCu"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["ToCu"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["ThuaCu"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["ThuaCu"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        // DienTich is formatted with the invariant culture, so a fractional area
                        // such as 12.5 keeps its dot.
                        if (dr["DienTich"].ToString() != "")

                        {

                            sqlStr = sqlStr + " '" + Convert.ToString(dr["DienTich"], CultureInfo.InvariantCulture).Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["DiaChi"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["DiaChi"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["SoPhatHanh"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["SoPhatHanh"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["NgayCap"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["NgayCap"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["HanSuDungCu"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["HanSuDungCu"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["MDSDCu"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["MDSDCu"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["CoQuanCapCu"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["CoQuanCapCu"].ToString().Replace("'", "''") + "',";

                        }

                        else

                        {

                            sqlStr += " null,";

                        }

                        if (dr["SoVaoSo"].ToString() != "")

                        {

                            sqlStr = sqlStr + " N'" + dr["SoVaoSo"].ToString().Replace("'", "''") + "'";

                        }

                        else

                        {

                            sqlStr += " null ";

                        }

                        sqlStr += " ) ";

                        // Inserts have no try of their own, so an exception here jumps to the
                        // outer catch and the remaining HopThua rows are not inserted.
                        bool flag = this.SQLString(sqlStr);

                        recordNumber++;

                        if (recordNumber > 1000)

                        {

                            recordNumber = 0;

                            this.Process.Value = 0;

                        }

                        this.Process.PerformStep();

                    }

                }

            }

            catch

            {

            }

        }

        /// <summary>
        /// Reads the same source parcels as ProcessThua, without the owner flag. It rewrites term,
        /// area, residential area and origin fields on ThuaDat, then updates the origin type in
        /// NguonGocGiaoDat and the area in daMucDichSuDung through their daMucDichSuDungID links. A
        /// Ma_MDSD of fewer than 5 characters updates every linked row alike. A longer code splits
        /// the rows: those with loaiMucDichSuDungId 191 or 192 get one value, and all other rows
        /// get another.
        /// </summary>
        private void ProcessThua_VC()

        {

            sqlStr = " select b.*  from ChuSD a, THUADAT b  Where a.Ma_CSD = b.Ma_CSD  ";

            sqlStr += " and ";

            sqlStr = sqlStr + " b.Ma_Xa ='" + GlobalDefining.strMaXa.Replace("'", "''") + "'";

            sqlStr += " order by  SH_BD, Ma_Thua";

            this.oProcessData.ConnectDB(sqlStr);

            if (this.oProcessData.oDataSet.Tables.Count > 0)

            {

                this.dData = this.oProcessData.oDataSet.Tables[0];

                foreach (DataRow dr in this.dData.Rows)

                {

                    sqlStr = " Update ThuaDat set ";

                    sqlStr = sqlStr + "  HanSuDung = N'" + dr["HanSuDung"].ToString().Replace("'", "''") + "' ";

                    sqlStr = sqlStr + " , DienTich = '" + Convert.ToString(dr["Dien_Tich"], CultureInfo.InvariantCulture).Replace("'", "''") + "'";

                    sqlStr = sqlStr + " , DienTichTho = '" + Convert.ToString(dr["DienTichTho"], CultureInfo.InvariantCulture).Replace("'", "''") + "'";

                    if (dr["HanSuDungCu"].ToString() != "")

                    {

                        sqlStr = sqlStr + " , HanSuDungCu = N'" + dr["HanSuDungCu"].ToString().Replace("'", "''") + "'";

                    }

                    sqlStr = sqlStr + " , NguonGoc = N'" + dr["NguonGoc"].ToString().Replace("'", "''") + "'";

                    sqlStr = sqlStr + " , NguonGocTat = N'" + dr["NguonGocTat"].ToString().Replace("'", "''") + "'";

                    sqlStr = sqlStr + " , NguonGocDatO = N'" + dr["NguonGocDatO"].ToString().Replace("'", "''") + "'";

                    sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                    sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                    // The WHERE clause matches rows by map sheet, parcel number and XaID strSQL,
                    // as ProcessThua does.
                    sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL);

                    try

                    {

                        bool flag = this.SQLString(sqlStr);

                    }

                    catch

                    {

                    }

                    sqlStr = "Update NguonGocGiaoDat set ";

                    // The id from GetLoaiNguonGocSuDungDatId is appended as returned, so it must
                    // already be valid SQL text.
                    if (dr["Ma_MDSD"].ToString().Length < 5)

                    {

                        // The subquery picks every daMucDichSuDung row of this parcel in this
                        // commune, and all their origin rows get the id for NguonGocTat.
                        sqlStr = sqlStr + " loaiNguonGocSuDungDatId = " + GetLoaiNguonGocSuDungDatId(dr["NguonGocTat"].ToString());

                        sqlStr += " Where daMucDichSuDungID in (Select Distinct daMucDichSuDungID from daMucDichSuDung ";

                        sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                        sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                        sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL) + " )";

                        try

                        {

                            bool flag = this.SQLString(sqlStr);

                        }

                        catch

                        { }

                    }

                    else

                    {

                        sqlStr = "Update NguonGocGiaoDat set ";

                        sqlStr = sqlStr + " loaiNguonGocSuDungDatId = " + GetLoaiNguonGocSuDungDatId(dr["NguonGocTat"].ToString());

                        sqlStr += " Where daMucDichSuDungID in (Select Distinct daMucDichSuDungID from daMucDichSuDung ";

                        sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                        sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                        // When the code is split, rows other than types 191 and 192 take their
                        // origin id from NguonGocTat.
                        sqlStr += " and loaiMucDichSuDungId <> 191 and loaiMucDichSuDungId <> 192 ";

                        sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL) + " )";

                        try

                        {

                            bool flag = this.SQLString(sqlStr);

                        }

                        catch

                        { }

                        sqlStr = "Update NguonGocGiaoDat set ";

                        // Rows of types 191 and 192 take their origin id from NguonGocDatO
                        // instead.
                        sqlStr = sqlStr + " loaiNguonGocSuDungDatId = " + GetLoaiNguonGocSuDungDatId(dr["NguonGocDatO"].ToString());

                        sqlStr += " Where daMucDichSuDungID in (Select Distinct daMucDichSuDungID from daMucDichSuDung ";

                        sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                        sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                        sqlStr += " and (loaiMucDichSuDungId = 191 or loaiMucDichSuDungId = 192) ";

                        sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL) + " )";

                        try

                        {

                            bool flag = this.SQLString(sqlStr);

                        }

                        catch

                        { }

                    }

                    double s = 0;

                    double st = 0;

                    // Both areas are parsed with the thread's current culture. A cell that does
                    // not parse leaves 0, so a blank DienTichTho gives st = 0 and s keeps the full
                    // area.
                    double.TryParse(dr["Dien_Tich"].ToString(), out s);

                    double.TryParse(dr["DienTichTho"].ToString(), out st);

                    // s becomes the area outside types 191 and 192. For example, Dien_Tich 300 and
                    // DienTichTho 100 give s = 200 for the other rows and st = 100 for the 191 and
                    // 192 rows.
                    s = s - st;

                    sqlStr = "Update daMucDichSuDung set ";

                    if (dr["Ma_MDSD"].ToString().Length < 5)

                    {

                        // With a short code, every linked row gets the whole parcel area.
                        sqlStr = sqlStr + "  DienTich = '" + Convert.ToString(dr["Dien_Tich"], CultureInfo.InvariantCulture).Replace("'", "''") + "'";

                        sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                        sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                        sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL) + " ";

                        try

                        {

                            bool flag = this.SQLString(sqlStr);

                        }

                        catch

                        { }

                    }

                    else

                    {

                        sqlStr = "Update daMucDichSuDung set ";

                        // s is written with the invariant number format, so a fractional value
                        // always uses a dot as the decimal separator.
                        sqlStr = sqlStr + "  DienTich = '" + s.ToString(CultureInfo.InvariantCulture) + "'";

                        sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                        sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                        sqlStr += " and loaiMucDichSuDungId <> 191 and loaiMucDichSuDungId <> 192 ";

                        sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL) + " ";

                        try

                        {

                            bool flag = this.SQLString(sqlStr);

                        }

                        catch

                        { }

                        sqlStr = "Update daMucDichSuDung set ";

                        // Rows of types 191 and 192 get st, the residential part, written in the
                        // invariant format.
                        sqlStr = sqlStr + "  DienTich = '" + st.ToString(CultureInfo.InvariantCulture) + "'";

                        sqlStr = sqlStr + " Where soHieuToBanDo = " + SqlNumber(dr["SH_BD"]);

                        sqlStr = sqlStr + " and soThuTuThua = " + SqlNumber(dr["Ma_Thua"]);

                        sqlStr += " and (loaiMucDichSuDungId = 191 or loaiMucDichSuDungId = 192) ";

                        sqlStr = sqlStr + " and XaID = " + SqlNumber(strSQL) + "  ";

                        try

                        {

                            bool flag = this.SQLString(sqlStr);

                        }

                        catch

                        { }

                    }

                    // This loop shares recordNumber with ProcessThua, so its count carries on from
                    // there and the bar wraps after more than 1000 rows.
                    recordNumber++;

                    if (recordNumber > 1000)

                    {

                        recordNumber = 0;

                        this.Process.Value = 0;

                    }

                    this.Process.PerformStep();

                }

            }

        }

        /// <summary>
        /// Runs the whole transfer. It shows the progress bar, opens a SqlConnection from
        /// GetConnection in oConnection and resolves XaID into strSQL. It then tries the schema
        /// changes, runs the three processing steps, reports completion and closes the connection.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)

        {

            Process.Visible = true;

            this.strConnection = this.GetConnection();

            this.oConnection = new SqlConnection(this.strConnection);

            this.oConnection.Open();

            // A code typed in txtMaXa sets only the target XaID. ProcessThua still selects its
            // source rows by GlobalDefining.strMaXa.
            if (txtMaXa.Text != "")

            {

                strSQL = GetXaID(txtMaXa.Text);

            }

            else

            {

                strSQL = GetXaID(GlobalDefining.strMaXa);

            }

            // Each schema change has its own empty catch, so an error such as the column already
            // existing does not stop the later steps.
            try

            {

                sqlStr =

                    "ALTER TABLE ThuaDat add  ThoiDiemSuDungDat nvarchar(250) Null";

                this.SQLString(sqlStr);

            }

            catch

            {

            }

            try

            {

                sqlStr =

                    "ALTER TABLE ThuaDat add  NguonGoc nvarchar(2000) Null";

                bool flag = this.SQLString(sqlStr);

            }

            catch

            {

            }

            try

            {

                // HopThua gets an identity key, MSHopThua. Its columns cover everything the
                // HopThua insert in ProcessThua writes, along with further columns that insert
                // leaves empty.
                sqlStr = " CREATE TABLE HopThua( ";

                sqlStr += " MSHopThua int PRIMARY KEY IDENTITY(1, 1) NOT NULL,  XaID int  NULL, ";

                sqlStr += " ToBanDo int  NULL, ThuaSo int  NULL, ToCu nvarchar(50)  NULL, ";

                sqlStr += " ThuaCu nvarchar(50)  NULL, DienTich float NULL, DienTichThoCu float NULL, DiaChi    nvarchar(250)  NULL, ";

                sqlStr += " SoPhatHanh nvarchar(150)  NULL, SoVaoSo nvarchar(150), NgayCap nvarchar(50),  HanSuDungCu nvarchar(250)  NULL, ";

                sqlStr += " MDSDCu nvarchar(150)  NULL, CoQuanCapCu nvarchar(150), NamThanhLapBDCu nvarchar(250)  NULL, ";

                sqlStr += " MaVachCu nvarchar(150)  NULL, NguoiSDCu nvarchar(150), DiaChiChuCu nvarchar(250)  NULL)		";

                bool flag = this.SQLString(sqlStr);

            }

            catch

            {

            }

            // strSQL has been set by this point, and ProcessThua needs it for every WHERE clause
            // and insert.
            this.GetCSD();

            this.ProcessThua();

            this.ProcessDuLieuKhac();

            // The message appears only after all three steps have returned, and the button it
            // returns does not change what happens next.
            System.Windows.Forms.DialogResult dlr =

                MessageBox.Show("Da cập nhật xong du lieu sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // This closes the connection opened above and then hides the progress bar again.
            this.oConnection.Close();

            Process.Visible = false;

        }

    }

}
