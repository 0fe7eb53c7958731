/*
 * Writes land-parcel data into the ThuaDat and ChuSD tables for the current commune,
 * GlobalDefining.strMaXa. Some of the data comes from the previewed Excel table dtDuLieuExcel, and
 * some is read back from the database. Each handler builds SQL text in the shared strQuery field
 * by concatenation. It passes text values through SqlText and key values through SqlNumber, then
 * runs one UPDATE per row through oProcessDB.DoSQL and ignores the boolean result. Lookups go
 * through oProcessDB.ConnectDB and read oProcessDB.oDataSet.Tables[0]. The Excel-driven handlers
 * refuse to run until dgvXemExcel has a DataSource, so the preview step must come first.
 */
namespace LIS
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using LIS.Components;

    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// a'b becomes a''b. A null input is returned as null, and string concatenation then turns
        /// it into an empty literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Lets a key through unchanged only if it is a plain decimal number; anything else is
        /// replaced by the SQL keyword null.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // Only a leading sign and a decimal point are allowed, and the invariant culture is
            // used. So "12" and "-3.5" pass, while "12,5", "1 000", " 12" and the empty string
            // (which is also what a DBNull cell gives) all fail.
            if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            // A failed key makes the WHERE clause read "SH_BD = null". In standard SQL that
            // comparison is unknown, so the UPDATE matches no rows instead of failing.
            return "null";
        }

        /// <summary>
        /// Copies certificate fields from the previewed Excel rows into ThuaDat. Columns 10, 9 and
        /// 11 go to SoPhatHanhGCN, SoGCN and MaVach, and the parcel is matched on columns 5 (SH_BD)
        /// and 6 (Ma_Thua) within the current commune.
        /// </summary>
        private void cmdApp_Click(object sender, EventArgs e)
        {
            // A null DataSource means no file has been previewed yet, so nothing is written and
            // the user is asked to preview first.
            if (dgvXemExcel.DataSource != null)
            {
                prbThucHien.Visible = true;
                int r = 0;
                string soPhatHanhGCN = "";
                foreach (DataRow row in dtDuLieuExcel.Rows)
                {
                    // SoPhatHanhGCN is always the first SET item, either a value or null. That is
                    // why the optional items after it can always start with a comma.
                    strQuery = "Update ThuaDat Set ";
                    if (row[10].ToString().Trim() != "")
                    {
                        // The cell is converted from TCVN3 to Unicode and all spaces are removed,
                        // so "AB 123" is stored as "AB123". A blank cell clears the column to
                        // null.
                        soPhatHanhGCN = clsChuyenFont.TCVN3ToUnicode(row[10].ToString().Trim());
                        if (soPhatHanhGCN.Contains(' '))
                        {
                            soPhatHanhGCN = soPhatHanhGCN.Replace(" ", "");
                        }
                        strQuery = strQuery + " SoPhatHanhGCN = '" + SqlText(soPhatHanhGCN) + "'";
                    }
                    else
                    {
                        strQuery = strQuery + " SoPhatHanhGCN =  null ";
                    }
                    // SoGCN and MaVach are only set when their cells are non-blank. A blank cell
                    // leaves the stored value unchanged instead of clearing it.
                    if (row[9].ToString().Trim() != "")
                    {
                        strQuery = strQuery + " , SoGCN = '" + SqlText(clsChuyenFont.TCVN3ToUnicode(row[9].ToString().Trim())) + "'";
                    }
                    if (row[11].ToString().Trim() != "")
                    {
                        strQuery = strQuery + " , MaVach = '" + SqlText(clsChuyenFont.TCVN3ToUnicode(row[11].ToString().Trim())) + "'";
                    }
                    // The key cells are trimmed before SqlNumber, so surrounding spaces in Excel
                    // do not turn the key into null.
                    strQuery = strQuery + " Where SH_BD = " + SqlNumber(row[5].ToString().Trim()) + " and Ma_Thua = " + SqlNumber(row[6].ToString().Trim());
                    strQuery = strQuery + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                    bool bl = this.oProcessDB.DoSQL(this.strQuery);
                    // The bar counts one step per row and wraps to 0 after reaching 100. With 250
                    // rows it ends at 47 (100 steps, a wrap to 0, 100 more, another wrap, then
                    // 47). The check against 100 depends on the bar's Maximum being at least 100,
                    // since setting Value above Maximum throws.
                    if (prbThucHien.Value < 100)
                    {
                        prbThucHien.Value++;
                    }
                    else
                    {
                        prbThucHien.Value = 0;
                    }
                    r++;
                }
                MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                prbThucHien.Value = 0;
                prbThucHien.Visible = false;
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Reads every parcel of the commune and, depending on two checkboxes, applies up to two
        /// independent updates per parcel. One strips spaces from SoPhatHanhGCN, and the other
        /// derives the land-origin fields from Ma_MDSD.
        /// </summary>
        private void cmdLayThongTinMDSD_ODT_ONT_TUPHANMEMKHAC_Click(object sender, EventArgs e)
        {
            prbThucHien.Visible = true; ;
            string so = "";
            string ma_mdsd = "";
            string nguongoctat = "";
            string nguongocdato = "";
            string nguongoc = "";
            string ykienvanphong = "";
            // The ordering by SH_BD and Ma_Thua only affects the order of the updates and the
            // progress display.
            strQuery = "SELECT * from THUADAT Where  Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' order by SH_BD,Ma_Thua";
            this.oProcessDB.ConnectDB(this.strQuery);
            if (this.oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable ThuaDat = this.oProcessDB.oDataSet.Tables[0];
                if (ThuaDat.Rows.Count > 0)
                {
                    foreach (DataRow row in ThuaDat.Rows)
                    {
                        // An update is issued only for rows whose number actually contains a
                        // space. Rows without spaces cost no database call.
                        if (chkXoaKhoangTrangSoPH.Checked)
                        {
                            if (row["SoPhatHanhGCN"].ToString().Trim() != string.Empty)
                            {
                                so = row["SoPhatHanhGCN"].ToString().Trim();
                                if (so.Contains(' '))
                                {
                                    so = so.Replace(" ", "");
                                    strQuery = "Update ThuaDat set ";
                                    strQuery = strQuery + " SoPhatHanhGCN = '" + SqlText(so) + "'";
                                    strQuery = strQuery + " Where SH_BD = " + SqlNumber(row["SH_BD"].ToString()) + " and Ma_Thua = " + SqlNumber(row["Ma_Thua"].ToString()) + " And Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
                                    bool bl = this.oProcessDB.DoSQL(this.strQuery);
                                }
                            }
                        }
                        if (chkCapNhatNguonGocVietTat.Checked)
                        {
                            if (row["Ma_MDSD"].ToString().Trim() != string.Empty)
                            {
                                ma_mdsd = row["Ma_MDSD"].ToString().Trim();
                                strQuery = "Update ThuaDat set ";
                                // A Ma_MDSD longer than three characters takes this branch. It
                                // sets both NguonGocTat and NguonGocDatO, and sets NguonGoc and
                                // YKienCuaVPDKQSDD only when the detail checkbox is ticked.
                                // Otherwise those two columns keep their stored values.
                                if (ma_mdsd.Length > 3)
                                {
                                    nguongoctat = "CN-KTT";
                                    nguongocdato = "CN-CTT";
                                    ykienvanphong = "";
                                    nguongoc = "";
                                    strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                    strQuery = strQuery + " , NguonGocDatO = '" + nguongocdato + "'";

                                    // The detail texts are fixed literals without quotes, so they
                                    // are concatenated without SqlText.
                                    if (chkCapNhatNguonGocChiTiet.Checked)
                                    {
                                        nguongoc = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
                                        ykienvanphong = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
                                        strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                        strQuery = strQuery + " , YKienCuaVPDKQSDD = '" + ykienvanphong + "'";
                                    }
                                    
                                }
                                else
                                {
                                    // ONT and ODT get identical updates, and NguonGoc is written
                                    // even when the detail checkbox is unticked. This differs from
                                    // the other branches, where NguonGoc depends on that checkbox.
                                    if (ma_mdsd == "ONT")
                                    {
                                        nguongoctat = "CN-CTT";
                                        nguongoc = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
                                        nguongocdato = "";
                                        strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                        strQuery = strQuery + " , NguonGocDatO =  null ";
                                        strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                    }
                                    else if (ma_mdsd == "ODT")
                                    {
                                        nguongoctat = "CN-CTT";
                                        nguongoc = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
                                        nguongocdato = "";
                                        strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                        strQuery = strQuery + " , NguonGocDatO =  null ";
                                        strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                    }
                                    else
                                    {
                                        // Any other code of three characters or fewer is handled
                                        // here. NguonGocDatO is cleared, and NguonGoc plus
                                        // YKienCuaVPDKQSDD are touched only with the detail
                                        // checkbox, in which case the latter is set to null.
                                        nguongoctat = "CN-KTT";
                                        nguongoc = "";
                                        nguongocdato = "";
                                        strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                        strQuery = strQuery + " , NguonGocDatO =  null ";

                                        if (chkCapNhatNguonGocChiTiet.Checked)
                                        {
                                            nguongoc = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
                                            strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                            strQuery = strQuery + " , YKienCuaVPDKQSDD =  null ";
                                        }
                                    }
                                }
                                // The keys come straight from the database row and are not
                                // trimmed. Any surrounding whitespace would therefore make
                                // SqlNumber return null and skip the row.
                                strQuery = strQuery + " Where SH_BD = " + SqlNumber(row["SH_BD"].ToString()) + " and Ma_Thua = " + SqlNumber(row["Ma_Thua"].ToString()) + " And Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
                                bool bl = this.oProcessDB.DoSQL(this.strQuery);
                            }
                        }
                        //Update Progressbar
                        if (this.prbThucHien.Value < 100)
                        {
                            this.prbThucHien.Value++;
                        }
                        else
                        {
                            this.prbThucHien.Value = 0;
                        }
                    }
                }
                // The table is disposed, the bar hidden and the message shown only when the SELECT
                // returned a table at all.
                ThuaDat.Dispose();
                prbThucHien.Visible = false;
                MessageBox.Show("Đã Cập nhật xong dữ liệu MELLAZA!", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// For each Excel row, looks up the parcel named by columns 1 (SH_BD) and 2 (Ma_Thua). It
        /// then rewrites that parcel's origin fields from its stored Ma_MDSD, applying the detailed
        /// texts with no dependence on the checkboxes.
        /// </summary>
        private void cmdUpdateApp_Click(object sender, EventArgs e)
        {
            if (dgvXemExcel.DataSource != null)
            {
                prbThucHien.Visible = true;
                int r = 0;
                string somaviet = "";
                string sobieu = "";
                string ma_nvcs = "";
                string nguongoctat = "";
                string nguongocdato = "";
                string ykienvanphong = "";
                string nguongoc = "";
                foreach (DataRow row in dtDuLieuExcel.Rows)
                {
                    // Rows with a blank column 1 issue no SQL but still advance the progress bar
                    // below.
                    if (row[1].ToString().Trim() != "")
                    {
                        somaviet = clsChuyenFont.TCVN3ToUnicode(row[1].ToString().Trim());
                        sobieu = clsChuyenFont.TCVN3ToUnicode(row[2].ToString().Trim());
                        strQuery = "SELECT * from thuadat ";
                        // The lookup uses the raw trimmed cells through SqlNumber, so a
                        // non-numeric key finds no parcel and nothing is updated.
                        strQuery = strQuery + " Where SH_BD = " + SqlNumber(row[1].ToString().Trim()) + " and Ma_Thua = " + SqlNumber(row[2].ToString().Trim());
                        strQuery = strQuery + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        this.oProcessDB.ConnectDB(this.strQuery);
                        if (this.oProcessDB.oDataSet.Tables.Count > 0)
                        {
                            DataTable ThuaDat = this.oProcessDB.oDataSet.Tables[0];
                            if (ThuaDat.Rows.Count > 0)
                            {
                                foreach (DataRow row1 in ThuaDat.Rows)
                                {
                                    if (row1["Ma_MDSD"].ToString().Trim() != string.Empty)
                                    {
                                        ma_nvcs = row1["Ma_MDSD"].ToString().Trim();
                                        strQuery = "Update ThuaDat set ";
                                        // These rules mirror the MDSD handler above, except that
                                        // NguonGoc and, where set, YKienCuaVPDKQSDD are always
                                        // written. For example, a code longer than three
                                        // characters gets all four columns filled.
                                        if (ma_nvcs.Length > 3)
                                        {
                                            nguongoctat = "CN-KTT";
                                            nguongoc = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
                                            nguongocdato = "CN-CTT";
                                            ykienvanphong = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
                                            strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                            strQuery = strQuery + " , NguonGocDatO = '" + nguongocdato + "'";
                                            strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                            strQuery = strQuery + " , YKienCuaVPDKQSDD = '" + ykienvanphong + "'";

                                        }
                                        else
                                        {
                                            if (ma_nvcs == "ONT")
                                            {
                                                nguongoctat = "CN-CTT";
                                                nguongoc = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
                                                nguongocdato = "";
                                                ykienvanphong = "";
                                                strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                                strQuery = strQuery + " , NguonGocDatO =  null ";
                                                strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                                strQuery = strQuery + " , YKienCuaVPDKQSDD =  null ";
                                            }
                                            else if (ma_nvcs == "ODT")
                                            {
                                                // Unlike the ONT branch, ODT leaves YKienCuaVPDKQSDD
                                                // unchanged instead of setting it to null.
                                                nguongoctat = "CN-CTT";
                                                nguongoc = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
                                                nguongocdato = "";
                                                strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                                strQuery = strQuery + " , NguonGocDatO =  null ";
                                                strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                            }
                                            else
                                            {
                                                nguongoctat = "CN-KTT";
                                                nguongoc = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
                                                nguongocdato = "";
                                                strQuery = strQuery + " NguonGocTat = '" + nguongoctat + "'";
                                                strQuery = strQuery + " , NguonGocDatO =  null ";
                                                strQuery = strQuery + " , NguonGoc = '" + nguongoc + "'";
                                                strQuery = strQuery + " , YKienCuaVPDKQSDD =  null ";
                                            }
                                        }
                                        strQuery = strQuery + " Where SH_BD = " + SqlNumber(row1["SH_BD"].ToString()) + " and Ma_Thua = " + SqlNumber(row1["Ma_Thua"].ToString()) + " And Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
                                        bool bl = this.oProcessDB.DoSQL(this.strQuery);
                                    }
                                }
                            }
                            ThuaDat.Dispose();
                        }
                    }
                    // The step is per Excel row, not per updated parcel. The same wrap at 100
                    // applies.
                    if (prbThucHien.Value < 100)
                    {
                        prbThucHien.Value ++;
                    }
                    else
                    {
                        prbThucHien.Value = 0;
                    }
                    r++;
                }
                DialogResult rs = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                prbThucHien.Value = 0;
                prbThucHien.Visible = false;
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Copies origin data directly from Excel columns 5 to 8 into NguonGocTat, NguonGoc,
        /// NguonGocDatO and YKienCuaVPDKQSDD. The parcel is matched on columns 1 and 2. Unlike the
        /// other Excel handler, no TCVN3 conversion is applied.
        /// </summary>
        private void cmdNguonGoc_TU_FileExcel_Click(object sender, EventArgs e)
        {
            if (dgvXemExcel.DataSource != null)
            {
                prbThucHien.Visible = true;
                int r = 0;
                string somaviet = "";
                string sobieu = "";
                string nguongoctat = "";
                string nguongoc = "";
                string nguongocdato = "";
                string ykienvanphong = "";
                foreach (DataRow row in dtDuLieuExcel.Rows)
                {
                    if (row[1].ToString().Trim() != "")
                    {
                        somaviet = row[1].ToString().Trim();
                        sobieu = row[2].ToString().Trim();
                        // All four columns are always written, and a blank cell becomes null.
                        // Because NguonGocTat is always first, the remaining items can each start
                        // with a comma.
                        strQuery = "Update ThuaDat set ";
                        if (row[5].ToString().Trim() != "" )
                        {
                            nguongoctat = row[5].ToString().Trim();
                            strQuery = strQuery + " NguonGocTat = '" + SqlText(nguongoctat) + "'";
                        }
                        else
                        {
                            strQuery = strQuery + " NguonGocTat =  null ";
                        }
                        if (row[6].ToString().Trim() != "")
                        {
                            nguongoc = row[6].ToString().Trim();
                            strQuery = strQuery + " , NguonGoc = '" + SqlText(nguongoc) + "'";
                        }
                        else
                        {
                            strQuery = strQuery + " , NguonGoc =  null ";
                        }
                        if (row[7].ToString().Trim() != "")
                        {
                            nguongocdato = row[7].ToString().Trim();
                            strQuery = strQuery + " , NguonGocDatO = '" + SqlText(nguongocdato) + "'";
                        }
                        else
                        {
                            strQuery = strQuery + " , NguonGocDatO =  null ";
                        }
                        if (row[8].ToString().Trim() != "")
                        {
                            ykienvanphong = row[8].ToString().Trim();
                            strQuery = strQuery + " , YKienCuaVPDKQSDD = '" + SqlText(ykienvanphong) + "'";
                        }
                        else
                        {
                            strQuery = strQuery + " , YKienCuaVPDKQSDD =  null ";
                        }
                        // Rows whose column 2 is blank or non-numeric get "Ma_Thua = null" and so
                        // update nothing.
                        strQuery = strQuery + " Where SH_BD = " + SqlNumber(row[1].ToString().Trim()) + " and Ma_Thua = " + SqlNumber(row[2].ToString().Trim()) + " And Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' ";
                        bool bl = this.oProcessDB.DoSQL(this.strQuery);
                    }
                    if (prbThucHien.Value < 100)
                    {
                        prbThucHien.Value++;
                    }
                    else
                    {
                        prbThucHien.Value = 0;
                    }
                    r++;
                }
                DialogResult rs = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                prbThucHien.Value = 0;
                prbThucHien.Visible = false;
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Sets each land user's Ma_DTSD from the Ma_MDSD of their parcels in the commune.
        /// </summary>
        private void cmdLayTHongTinDoiTuongSD_Click(object sender, EventArgs e)
        {
            prbThucHien.Visible = true;
            string nguongoctat = "1";
            // Joins each owner in ChuSD to their parcels in ThuaDat through Ma_CSD, limited to the
            // commune and to parcels with a non-null Ma_MDSD. An owner with several parcels
            // therefore appears once per parcel.
            strQuery = "SELECT  SH_BD, Ma_Thua, Ma_DTSD, a.Ma_CSD,Ma_MDSD ";
            strQuery += " FROM ChuSD AS a, ThuaDat AS b";
            strQuery += " WHERE a.Ma_CSD = b.Ma_CSD  and Ma_MDSD is not null and a.Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' and b.Ma_Xa = a.Ma_Xa ";
            strQuery += " ORDER BY  SH_BD, Ma_Thua ";
            this.oProcessDB.ConnectDB(strQuery);
            if (this.oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable cbl_table = this.oProcessDB.oDataSet.Tables[0];
                if (cbl_table.Rows.Count > 0)
                {
                    for (int i = 0; i < cbl_table.Rows.Count; i++)
                    {
                        DataRow row1 = cbl_table.Rows[i];

                        // Null codes are already filtered out by the query. An empty-string code
                        // falls back to "1" instead of going through Chuyendoi.
                        if (row1["Ma_MDSD"].ToString() != "")
                        {
                            nguongoctat = Chuyendoi(row1["Ma_MDSD"].ToString());
                        }
                        else
                        {
                            nguongoctat = "1";
                        }

                        // The owner is updated once per joined parcel, so the last parcel in
                        // SH_BD, Ma_Thua order decides the final value. For example, an owner with
                        // parcels (1,5) and (2,3) ends with the value derived from parcel (2,3).
                        strQuery = "Update ChuSD set Ma_DTSD = '" + SqlText(nguongoctat) + "'";
                        strQuery = strQuery + " Where  Ma_CSD = '" + SqlText(row1["Ma_CSD"].ToString()) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        this.oProcessDB.DoSQL(this.strQuery);
                        //Update Progressbar
                        if (this.prbThucHien.Value < 100)
                        {
                            this.prbThucHien.Value++;
                        }
                        else
                        {
                            this.prbThucHien.Value = 0;
                        }
                    }
                }
            }
            // Unlike the MDSD handler, the message and bar reset run even when the query returned
            // no table.
            MessageBox.Show("Đã cập nhật xong dữ liệu Đối tượng sd đất!");
            prbThucHien.Value = 0;
            prbThucHien.Visible = false;
        }
    }
}
