/*
 * Upgrades an existing land-records database in place by running fixed Access-style SQL through
 * one shared ProcessData object. Each routine builds a statement, sends commands to DoSQL and
 * queries to ConnectDB, then reads the query result from prd.oDataSet.Tables[0] and issues one
 * statement per row. The code reads oDataSet right after each ConnectDB, so a routine must finish
 * with one result set before it runs its next query. A single progress bar moves one step per
 * processed row and wraps to zero after 99, so it shows activity rather than overall completion.
 * The button handler reports the outcome of a compact-and-repair call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using LIS.Components;


namespace UpdateDatabase
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper for all database work: DoSQL runs a command and returns a bool that the
        /// upsert routines use as a success flag, and ConnectDB runs a query whose rows are then
        /// read from oDataSet.
        /// </summary>
        LIS.Components.ProcessData prd;
        LIS.Components.ConvertFont cf;
        /// <summary>
        /// Shared statement buffer that most routines overwrite before each DoSQL or ConnectDB
        /// call; its content only matters between one assignment and the next call.
        /// </summary>
        string str;


        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Configured in the constructor to range 0..100 with step 1; every row loop below steps it
        /// or resets it to 0 once Value exceeds 99.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.TextBox txtEven;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkPhapLy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnConvertFont;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            prd = new ProcessData();
            // The range is set only after InitializeComponent has run. With Maximum 100 and a
            // reset at Value > 99, the bar climbs to 100 and then restarts at 0 on the following
            // row.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            cf = new ConvertFont();
        }

        /// <summary>
        /// Makes a value fit inside a quoted SQL literal by doubling single quotes, e.g. a'b
        /// becomes a''b. A null reference becomes an empty string, and DBNull.Value.ToString() is
        /// also empty, so database nulls are written as '' rather than NULL.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Refreshes TKDatPhiNongNghiep from LoaiDat. It first deletes five fixed codes and then
        /// copies every short code under the '2' group. Each row is inserted, and only when DoSQL
        /// reports failure for the insert is the existing row with that MDSuDung updated instead.
        /// This lets one pass both add new codes and rename existing ones.
        /// </summary>
        private void  updateTKdatPhiNongNghiep()
        {
            
            // The delete runs before the copy. Any of these five codes that is still selected from
            // LoaiDat is therefore recreated from the current LoaiDat row, and the rest stay
            // removed.
            str = "Delete from TKDatPhiNongNghiep Where MDSuDung = 'TTN' or MDSuDung = 'OTC' or MDSuDung = 'SMN' or MDSuDung = 'CTS' or MDSuDung = 'TSK'";
            prd.DoSQL(str);

            // Filters the source rows. left(ThuTu, 1) = '2' keeps entries whose order key starts
            // with 2. len(MDSuDung) < 5 drops combined codes, so "ODT" (3 characters) passes while
            // "ODT+CLN" (7 characters) is skipped.
            str = "SELECT * from LoaiDat Where left(ThuTu, 1) = '2' and len(MDSuDung) < 5 order by ThuTu  ";
            prd.ConnectDB(str);
            // If the query returns no table or no rows, nothing is written. The deletes above
            // still stand.
            if (prd.oDataSet.Tables.Count >0)
            {
                DataTable table = prd.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        str = "Insert into TKDatPhiNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values(";
                        str += "'" + EscapeSql(row["ThuTu"]) + "'";
                        str += ", '" + EscapeSql(row["Ten_LD"]) + "'";
                        str += ", '" + EscapeSql(row["MDSuDung"]) + "')";
                        // When DoSQL returns false, the insert did not take effect, so the row is
                        // rewritten through an UPDATE keyed on MDSuDung.
                        bool b = prd.DoSQL(str);
                        if (!b)
                        {
                            str = "Update TKDatPhiNongNghiep set ThuTu = '" + EscapeSql(row["ThuTu"]) + "'";
                            str += ", TenLoaiDat = '" + EscapeSql(row["Ten_LD"]) + "'";
                            str += " Where  MDSuDung = '" + EscapeSql(row["MDSuDung"]) + "'";
                            prd.DoSQL(str);
                        }
                        // Wraps the bar instead of letting PerformStep go beyond Maximum when
                        // there are more than 100 rows.
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like the non-agricultural refresh but for the '1' group, and it only updates.
        /// Codes missing from TKDatNongNghiep are not added, and the codes deleted first are not
        /// restored by this method.
        /// </summary>
        private void updateTKdatNongNghiep()
        {

            // The delete condition is built across several appended strings. Each piece begins
            // with " or", so the concatenated text stays one valid WHERE clause.
            str = "Delete from TKDatNongNghiep Where MDSuDung = 'LNC' or MDSuDung = 'LNK' or MDSuDung = 'LNQ' or MDSuDung = 'COC' ";
            str += " or MDSuDung = 'RSN' or MDSuDung = 'RST' or MDSuDung = 'RSK' or MDSuDung = 'RSM'  ";
            str += " or MDSuDung = 'RPN' or MDSuDung = 'RPT' or MDSuDung = 'RPK' or MDSuDung = 'RPM'  ";
            str += " or MDSuDung = 'RDN' or MDSuDung = 'RDT' or MDSuDung = 'RDK' or MDSuDung = 'RDM'  ";
            str += " or MDSuDung = 'TSL' or MDSuDung = 'TSN'  ";
            prd.DoSQL(str);

            str = "SELECT * from LoaiDat Where left(ThuTu, 1) = '1' and len(MDSuDung) < 5 order by ThuTu  ";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable table = prd.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                            // An UPDATE whose MDSuDung matches no row in TKDatNongNghiep changes
                            // nothing, and its result is not checked.
                            str = "Update TKDatNongNghiep set ThuTu = '" + EscapeSql(row["ThuTu"]) + "'";
                            str += ", TenLoaiDat = '" + EscapeSql(row["Ten_LD"]) + "'";
                            str += " Where  MDSuDung = '" + EscapeSql(row["MDSuDung"]) + "'";
                            prd.DoSQL(str);
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The same delete-then-upsert pattern for TKDatDai. Its delete list also removes COC, and
        /// the source is limited to ThuTu keys shorter than six characters: a five-character key is
        /// copied, and a key of six or more is skipped.
        /// </summary>
        private void updateTKdatDai()
        {

            str = "Delete from TKDatDai Where MDSuDung = 'TTN' or MDSuDung = 'OTC' or MDSuDung = 'SMN' or MDSuDung = 'CTS' or MDSuDung = 'TSK' or MDSuDung = 'COC' ";
            prd.DoSQL(str);

            str = "SELECT * from LoaiDat Where  left(ThuTu, 1) = '2' and len(MDSuDung) < 5 and len(ThuTu) < 6 order by ThuTu  ";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable table = prd.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        str = "Insert into TKDatDai(ThuTu, TenLoaiDat, MDSuDung) Values(";
                        str += "'" + EscapeSql(row["ThuTu"]) + "'";
                        str += ", '" + EscapeSql(row["Ten_LD"]) + "'";
                        str += ", '" + EscapeSql(row["MDSuDung"]) + "')";
                        bool b = prd.DoSQL(str);
                        if (!b)
                        {
                            str = "Update TKDatDai set ThuTu = '" + EscapeSql(row["ThuTu"]) + "'";
                            str += ", TenLoaiDat = '" + EscapeSql(row["Ten_LD"]) + "'";
                            str += " Where  MDSuDung = '" + EscapeSql(row["MDSuDung"]) + "'";
                            prd.DoSQL(str);
                        }
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Update-only pass over TKDatDai with no group prefix. It refreshes ThuTu and TenLoaiDat
        /// for every short code in LoaiDat that already exists in TKDatDai and inserts nothing.
        /// </summary>
        private void updateTKdatDai2()
        {
            str = "SELECT * from LoaiDat Where  len(MDSuDung) < 5 order by ThuTu  ";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable table = prd.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        str = "Update TKDatDai set ThuTu = '" + EscapeSql(row["ThuTu"]) + "'";
                        str += ", TenLoaiDat = '" + EscapeSql(row["Ten_LD"]) + "'";
                        str += " Where  MDSuDung = '" + EscapeSql(row["MDSuDung"]) + "'";
                        prd.DoSQL(str);
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds the extra land-use columns to ThuaDat and fills them from Ma_MDSD and the existing
        /// area fields. The ALTER statements must come first because the UPDATEs below refer to the
        /// new columns. Each ALTER result is ignored, so the routine goes on to the updates
        /// whatever DoSQL reports for a column.
        /// </summary>
        private void altThuaDat2020()
        {
            str = "ALTER TABLE ThuaDat add MDSD1 Text(250) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add MDSD2 Text(250) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  DienTich3 float Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  DienTich1 float Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add MDSD3 Text(250) Null";
            prd.DoSQL(str);

            str = "alter table ThuaDat add HanSuDung3 Text(250) null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add NguonGocTat3 TEXT(250) null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add MDSDChiTiet3 Text(250) Null";
            prd.DoSQL(str);
            
            str = "ALTER TABLE ThuaDat  add  DienTich4 float Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add MDSD4 Text(250) Null";
            prd.DoSQL(str);

            str = "alter table ThuaDat add HanSuDung4 Text(250) null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add NguonGocTat4 TEXT(250) null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add MDSDChiTiet4 Text(250) Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat  add  DienTich5 float Null";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add MDSD5 Text(250) Null";
            prd.DoSQL(str);

            str = "alter table ThuaDat add HanSuDung5 Text(250) null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add NguonGocTat5 TEXT(250) null ";
            prd.DoSQL(str);

            str = "ALTER TABLE ThuaDat add MDSDChiTiet5 Text(250) Null";
            prd.DoSQL(str);


            // Overwrites MDSD1 on every row with the first three characters of Ma_MDSD, e.g. "ODT"
            // from "ODT+CLN". Unlike the later steps, it does not check whether MDSD1 is already
            // filled.
            str = "Update ThuaDat set MDSD1 = left(Ma_MDSD,3) ";
            prd.DoSQL(str);
            
            // Clears the second and third parts for codes too short to have them: MDSD2 when
            // Ma_MDSD has fewer than 6 characters, and MDSD3 when it has fewer than 9. The later
            // fill steps only write into blank fields, so they do not reuse these values.
            str = " Update ThuaDat set MDSD2 = null Where Len(Ma_MDSD) < 6 ";
            prd.DoSQL(str);

            str = " Update ThuaDat set MDSD3 = null Where Len(Ma_MDSD) < 9 ";
            prd.DoSQL(str);


            // For codes longer than nine characters, left(right(x,3),3) is the same as right(x,3).
            // For "ODT+CLN+LUC" (11 characters), MDSD2 becomes "LUC". This only happens where
            // MDSD2 is empty or null.
            str = "Update ThuaDat set MDSD2 = left(right(Ma_MDSD,3),3) Where Len(Ma_MDSD) > 9 ";
            str += " and (MDSD2 = '' or MDSD2 is null ) ";
            prd.DoSQL(str);
            

            // For codes of six to eight characters, e.g. "ODT+CLN" (length 7), MDSD2 takes the last three,
            // "CLN". A code of exactly nine characters matches neither this step nor the one
            // above.
            str = "Update ThuaDat set MDSD2 = right(Ma_MDSD,3) Where Len(Ma_MDSD) < 9 and Len(Ma_MDSD) >= 6 ";
            str += " and (MDSD2 = '' or MDSD2 is null ) ";
            prd.DoSQL(str);
            
            // MID(x,5,3) takes characters 5 to 7, the middle code. For "ODT+CLN+LUC" that gives
            // "CLN". It only fills a blank MDSD3.
            str = "Update ThuaDat set MDSD3 = MID(Ma_MDSD,5,3) Where Len(Ma_MDSD) > 9 ";
            str += " and (MDSD3 = '' or MDSD3 is null ) ";
            prd.DoSQL(str);


            // Codes under nine characters have at most two parts, so the second area is zeroed for
            // them.
            str = "Update ThuaDat set DienTich2 = 0 Where Len(Ma_MDSD) < 9 ";
            prd.DoSQL(str);

            // For parcels with a positive DienTichTho, DienTich1 is the remainder of the total
            // area. For example, Dien_Tich 300 with DienTichTho 200 gives DienTich1 = 100. Any
            // existing value is overwritten.
            str = "Update ThuaDat set DienTich1 = Dien_Tich - DienTichTho Where DienTichTho > 0  and Len(Ma_MDSD) < 9 ";
            prd.DoSQL(str);

            // Copies the main HanSuDung into HanSuDung2, but only where HanSuDung2 is still empty,
            // so values entered earlier are kept.
            str = "Update ThuaDat set HanSuDung2 = HanSuDung Where DienTichTho > 0  and Len(Ma_MDSD) < 9 ";
            str += " and (HanSuDung2 = '' or HanSuDung2 is null ) ";
            prd.DoSQL(str);


            // Copies NguonGocTat into NguonGocTat2 on the same rows and under the same
            // keep-if-filled rule as the step above.
            str = "Update ThuaDat set NguonGocTat2 = NguonGocTat Where DienTichTho > 0  and Len(Ma_MDSD) < 9 ";
            str += " and (NguonGocTat2 = '' or NguonGocTat2 is null ) ";
            prd.DoSQL(str);

            
            // For three-part codes, the third area is what is left after the first two. Dien_Tich
            // 500, DienTichTho 200 and DienTich2 100 give DienTich3 = 200. Only rows where
            // DienTich3 is 0 or null are set.
            str = "Update ThuaDat set DienTich3 = Dien_Tich - DienTichTho - DienTich2 Where DienTichTho > 0  and Len(Ma_MDSD) > 9  ";
            str += " and (DienTich3 = 0 or DienTich3 is null ) ";
            prd.DoSQL(str);

            // For codes longer than nine characters, these steps copy NguonGocTat and HanSuDung
            // into the third-part fields whatever DienTichTho is, and only where the target is
            // blank.
            str = "Update ThuaDat set NguonGocTat3 = NguonGocTat Where Len(Ma_MDSD) > 9  ";
            str += " and (NguonGocTat3 = '' or NguonGocTat3 is null ) ";
            prd.DoSQL(str);


            str = "Update ThuaDat set HanSUDung3 = HanSuDung Where Len(Ma_MDSD) > 9  ";
            str += " and (HanSUDung3 = '' or HanSUDung3 is null ) ";
            prd.DoSQL(str);

         }

        /// <summary>
        /// Rebuilds the DangKy table and numbers its rows in DonDangKy. Rows that share a
        /// certificate number get one number per (SoPhatHanh, MSXa) pair. Rows without a
        /// certificate number are then numbered one parcel at a time.
        /// </summary>
        private void updateDangKy()
        {

            // The drop must come before SELECT INTO, which creates DangKy. Its result is ignored,
            // so the rebuild goes ahead even if there was no table to drop.
            string query = "Drop Table DangKy";
            prd.DoSQL(query);
            // Builds DangKy from the join of CHUSD and THUADAT on both Ma_CSD and Ma_Xa, renaming
            // the copied columns to the names that the later UPDATEs filter on.
            query = "Select *  into DangKy   From (";
            query += "   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua, SoPhatHanhGCN as SoPhatHanh, MaVach, DN as DangKy  ";
            query += "   From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD ";
            query += "   and a.Ma_Xa = b.Ma_Xa   )";
            prd.DoSQL(query);

            // The added AutoIncrement column becomes the primary key through the constraint below,
            // which gives every copied row a unique MSDangKy.
            query = "ALTER TABLE DangKy add  MSDangKy  AutoIncrement ";
            prd.DoSQL(query);

            query = "ALTER TABLE DangKy add  DonDangKy int  null ";
            prd.DoSQL(query);

            query = "ALTER TABLE DangKy add  GhiChu memo  null ";
            prd.DoSQL(query);

            query = "Alter Table DangKy Add Constraint MSDangKy Primary Key(MSDangKy)";
            prd.DoSQL(query);

            // Groups by Ma_Xa and SoPhatHanhGCN, so each distinct certificate number within a
            // commune key gets one row. Values '0' and null are excluded here and handled by the
            // second pass.
            query = "SELECT  b.Ma_Xa, SoPhatHanhGCN from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";
            query += " and SoPhatHanhGCN <> '0' and SoPhatHanhGCN is not null  Group by b.Ma_Xa, SoPhatHanhGCN ";
            query += " order by SoPhatHanhGCN ";
            prd.ConnectDB(query);

            // k is declared outside both loops because the second pass continues numbering from
            // where the first one stops.
            int k = 1;
            long j;
            
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable table = prd.oDataSet.Tables[0];

                if (table.Rows.Count > 0)
                {
                    k = 1;
                    // k runs from 1 to Rows.Count. After the loop it equals Rows.Count + 1; with
                    // three groups they get 1, 2 and 3, and k ends at 4. If the query returns no
                    // rows, k stays 1.
                    for (; k < table.Rows.Count + 1; k++)
                    {
                        DataRow row = table.Rows[k - 1];
                        query = "Update DangKy set DonDangKy = " + k.ToString();
                        query += " Where SoPhatHanh = '" + EscapeSql(row["SoPhatHanhGCN"]) + "' and MSXa = '" + EscapeSql(row["Ma_Xa"]) + "'";
                        prd.DoSQL(query);

                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }

                    }
                }
                // The table is disposed here, after all its rows have been read and before the
                // next ConnectDB.
                table.Dispose();
            }

             query = "SELECT  b.Ma_Xa, SoPhatHanhGCN, SH_BD, Ma_Thua from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
            query += " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
            query +=" order by SH_BD, Ma_Thua ";


            prd.ConnectDB(query);
            // The second pass starts two above the current k. After three groups, k = 4 and the
            // first parcel without a certificate gets 6. If the first pass found nothing,
            // numbering starts at 3.
            k = k + 2;
            j = 0;

            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable table = prd.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Each parcel in SH_BD, Ma_Thua order gets its own number k + i. Because j
                        // is a long, the number is not shared.
                        j = k + i;
                        query = "Update DangKy set DonDangKy = " + j.ToString();
                        // SH_BD and Ma_Thua are written unquoted, so SoHieuToBanDo and SoThuTuThua
                        // are compared as numbers, while MSXa is compared as an escaped string
                        // literal.
                        query += " Where SoHieuToBanDo = " + row["SH_BD"].ToString() + " and SoThuTuThua = " + row["Ma_Thua"].ToString() + " and MSXa = '" + EscapeSql(row["Ma_Xa"]) + "'";
                        prd.DoSQL(query);

                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }
                }
                table.Dispose();
            }
        }

        /// <summary>
        /// For each distinct MucDichSuDung value, writes MaLoaiDat and MucDichSuDungGCN from the
        /// two helper methods into every row with that value, one UPDATE per distinct value. After
        /// that, rows with zero area are removed.
        /// </summary>
        private void UpdateMucDichSuDung16()
        {
           
            str = "SELECT  Distinct MucDichSuDung from MucDichSuDung ";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable table = prd.oDataSet.Tables[0];
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];

                        // The helper results pass through EscapeSql like the WHERE value, so a
                        // quote in a returned value cannot end the literal early.
                        str = "Update MucDichSuDung set MaLoaiDat = '" + EscapeSql(getMaLoaiDat(row["MucDichSuDung"].ToString())) + "'";
                        str += " , MucDichSuDungGCN = '" + EscapeSql(getMaMucDichSuDungGCN2(row["MucDichSuDung"].ToString())) + "'";
                        str += " Where MucDichSuDung = '" + EscapeSql(row["MucDichSuDung"]) + "'";
                        prd.DoSQL(str);
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }
                }
                table.Dispose();
            }


            // Runs after the update loop, so zero-area rows are updated and then deleted. Rows
            // whose DienTich is null do not satisfy = 0 and are kept.
            prd.DoSQL("Delete from MucDichSuDung Where DienTich = 0");

        }

        #region hoan thien kekhai           

        #region TachThua

   

        /// <summary>
        /// Returns, without running it, a SELECT INTO that creates MucDichSuDung from a UNION of
        /// four SELECTs over CHUSD, THUADAT and LOAIDAT. Each SELECT is joined on Ma_CSD, Ma_Xa and
        /// MA_MDSD = MDSuDung. The branches must keep the same number and order of columns, because
        /// UNION matches them by position and the column names come from the first branch. UNION,
        /// unlike UNION ALL, also drops rows that are identical in every column.
        /// </summary>
        string getStrTachThua()
        {
            string strSQL = "Select *  into MucDichSuDung   From (";
            strSQL += "    SELECT   a.Ma_CSD ,MSCSDSH, HO_CSD,TEN_CSD,GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK,";
            strSQL += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,MA_DTSD AS LoaiDoiTuong, CHUHO ,";
            strSQL += "    SH_BD, Ma_thua,ThuaSo,ToSo, a.Ma_Xa  , Dia_danh, b.Ma_LD, DIEN_TICH, ";
            strSQL += "    HinhThucSuDungChung, HinhThucSuDungRieng, ";
            // In the first branch, each parcel appears once. When it has a positive DienTichTho,
            // its use, plan, inventory, term and origin columns are blanked to " " because the
            // split rows below carry those values.
            strSQL += "    IIF(DienTichTho >0  ,\" \",c.MDSuDung) AS MDSuDung, IIF(DienTichTho >0  ,\" \", MDSDQuyHoach) AS MDSDQuyHoach, ";
            strSQL += "    IIF(DienTichTho >0  ,\" \",b.MDSDKiemKe) AS MDSDKiemKe, IIF(DienTichTho >0  ,\" \",b.MDSDChiTiet) AS MDSDChiTiet, MDSDCu,";
            strSQL += "    IIF(DienTichTho >0 ,\" \",b.HanSuDung ) AS HanSuDung,IIF(DienTichTho >0 ,\" \",c.TH_HAN ) AS ThoiHan,";
            strSQL += "    IIF(DienTichTho >0 ,\" \",NguonGocTat ) AS NguonGoc , NguonGoc As NguonGoc2,  HanCheQSDD, ";
            // cDate turns ThoiDiemHinhThanhTaiSan into a date, and val(SoGCN) below takes the
            // leading numeric part of SoGCN as SoVaoSo. TachThua is 0 in this branch and 1 in the
            // others.
            strSQL += "    ToCu, ThuaCu, DienTichCu, SoVaoSoGCNCu, cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            strSQL += "    DuDieuKienCapGiay,QuaTrinhThayDoi,SoPhatHanhGCN,SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN, SoTrang,QuyenSoDiaChinh,NgayVaoSoDiaChinh,  DN , 0 As TachThua, ChuyenNhuong, LoaiDon,  ";
            strSQL += "    TrangMucKe, QuyenSoMucKe, Ma_DTSD, IIF(trim(a.SoNha) = \"\" or a.SoNha is null ,a.Dia_danho,a.SoNha & \" \" & a.Dia_danho) AS SoNha  ,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, GhiChu, LyDo ";
            strSQL += "    ,IIF(trim(a.SoNha) = \" \" or a.SoNha is null ,a.DIA_CHI,a.SoNha & \", \" & a.DIA_CHI) as sonha2,0 as CotGhiChuMucKe, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSQL += "    From  CHUSD   a, THUADAT b, LOAIDAT c ";
            strSQL += "    Where  a.Ma_CSD = b.Ma_CSD";
            strSQL += "     and a.Ma_Xa = b.Ma_Xa ";
            strSQL += "     and b.MA_MDSD = c.MDSuDung ";
            strSQL += "  Union";
            // The second branch gives one extra row per parcel with DienTichTho > 0. Its area is
            // DienTichTho and its codes are the first three characters. MDSDCu keeps the text
            // before the first '+', so "ODT+CLN" gives "ODT" (Instr = 4, left 3).
            strSQL += "    ( SELECT   a.Ma_CSD ,MSCSDSH, \" \",\" \",GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            strSQL += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,MA_DTSD AS LoaiDoiTuong, CHUHO ,";
            strSQL += "    SH_BD, Ma_thua,ThuaSo, ToSo, a.Ma_Xa  , \" \", right(b.Ma_LD,2)AS Ma_LD, DienTichTho, ";
            strSQL += "    IIF(HinhThucSuDungChung >0  ,DienTichTho, 0) AS HinhThucSuDungChung, HinhThucSuDungRieng, ";
            strSQL += "    left(c.MDSuDung,3) AS MDSuDung,  left(MDSDQuyHoach,3) AS MDSDQuyHoach,  ";
            strSQL += "    left(MDSDKiemKe,3),  IIF(MDSDDatO is not null ,MDSDDatO ,\"\") AS MDSDChiTiet, IIF (Instr (MDSDCu, '+') > 1, left (MDSDCu, Instr (MDSDCu, '+') - 1), MDSDCu) ,";
            strSQL += "    IIF(HanSuDung2 is not null ,b.HanSuDung2, 'L©u dµi' ) AS HanSuDung,  'L©u dµi', NguonGocDatO AS NguonGoc, \" \", \" \", ";
            strSQL += "    ToCu, ThuaCu, DienTichThoCu, \" \", cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            strSQL += "    DuDieuKienCapGiay,QuaTrinhThayDoi,\" \",SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh, NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon, ";
            strSQL += "    TrangMucKe, QuyenSoMucKe  , Ma_DTSD,IIF(trim(a.SoNha) = \"\" or a.SoNha is null  ,a.Dia_danho,a.SoNha & \" \" & a.Dia_danho) AS SoNha,a.VoChong, DongChuSuDung, a.GioiTinhDongSuDung, \" \" , \" \" ";
            strSQL += "    ,IIF(trim(a.SoNha) = \" \" or a.SoNha is null ,a.DIA_CHI,a.SoNha & \",  \" & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSQL += "    From  CHUSD   a, THUADAT b, LOAIDAT c ";
            strSQL += "    Where  a.Ma_CSD = b.Ma_CSD";
            strSQL += "     and a.Ma_Xa = b.Ma_Xa  ";
            strSQL += "     and b.MA_MDSD = c.MDSuDung  and   DienTichTho >0  )";
            strSQL += "  Union";
            // The third branch covers the same parcels. It takes the remaining area, Dien_Tich −
            // DienTichTho − DienTichChuaCapGiay, puts [HO_TEN(V/C)] in the name position and
            // negates GIOI_TINH. MDSDCu keeps the text after the first '+': for "ODT+CLN", Len 7 −
            // Instr 4 gives right 3, "CLN".
            strSQL += "   ( SELECT   a.Ma_CSD ,MSCSDSH, a.[HO_TEN(V/C)],\" \",not GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            strSQL += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,MA_DTSD AS LoaiDoiTuong, CHUHO ,";
            strSQL += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , \"  \", left(b.Ma_LD,2) AS Ma_LD, DIEN_TICH - DienTichTho - DienTichChuaCapGiay , ";
            strSQL += "    IIF(HinhThucSuDungChung >0  ,DIEN_TICH - DienTichTho - DienTichChuaCapGiay, 0) AS HinhThucSuDungChung, HinhThucSuDungRieng, ";
            strSQL += "    left(right(c.MDSuDung,4),3),  left(right(MDSDQuyHoach,4),3), ";
            strSQL += "    left(right(MDSDKiemKe,4),3), b.MDSDChiTiet, IIF (Instr (MDSDCu, '+') > 1, right (MDSDCu, Len (MDSDCu) - Instr (MDSDCu, '+') ), MDSDCu),";
            strSQL += "     HanSuDung, c.TH_HAN  AS ThoiHan, NguonGocTat AS NguonGoc, \" \", HanCheQSDD, ";
            strSQL += "    ToCu, ThuaCu, DienTichCu - DienTichThoCu,\" \", cDate(ThoiDiemHinhThanhTaiSan) as NgayCap,  ";
            strSQL += "    DuDieuKienCapGiay,QuaTrinhThayDoi,\" \",SoGCN,val(SoGCN) as SoVaoSo, NoiCapGCN,  TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, DN , 1 As TachThua, ChuyenNhuong, LoaiDon,  ";
            strSQL += "    TrangMucKe, QuyenSoMucKe , Ma_DTSD , IIF(trim(a.SoNha) = \"\" or a.SoNha is null  ,a.Dia_danho,a.SoNha & \" \" & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, \" \" , \" \" ";
            strSQL += "    ,IIF(trim(a.SoNha) = \" \" or a.SoNha is null ,a.DIA_CHI,a.SoNha & \",  \" & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 ";
            strSQL += "    From  CHUSD   a, THUADAT b, LOAIDAT c ";
            strSQL += "    Where  a.Ma_CSD = b.Ma_CSD";
            strSQL += "     and a.Ma_Xa = b.Ma_Xa ";
            strSQL += "     and b.MA_MDSD = c.MDSuDung  and   DienTichTho >0  )";
            strSQL += "  Union";
            // The fourth branch covers parcels with DienTichChuaCapGiay > 0 and uses that area.
            // The codes come from MID(x,5,3), so "ODT+CLN+LUC" gives "CLN". HanSuDung falls back
            // to the main value when HanSuDung2 is null, and the DN column is set to 0.
            strSQL += "   ( SELECT   a.Ma_CSD ,MSCSDSH, a.[HO_TEN(V/C)],\" \",not GIOI_TINH,SO_CMND,NGAY_CAP,CAP_TAI,NAM_SINH,SO_HOKHAU,NgayCapHK, ";
            strSQL += "    Dia_DanhO,DIA_CHI,a.[HO_TEN(V/C)],NamSinhVC, CMNDVC, NgayCapVC,CapTaiVC, DiaChiVC, TENTC,SO_QDTL,NGAY_QD,MA_DTSD AS LoaiDoiTuong, CHUHO ,";
            strSQL += "    SH_BD, Ma_thua, ThuaSo,ToSo, a.Ma_Xa  , \" \", left(b.Ma_LD,2) AS Ma_LD, DienTichChuaCapGiay , ";
            strSQL += "    IIF(HinhThucSuDungChung >0  ,DienTichChuaCapGiay, 0) AS HinhThucSuDungChung, HinhThucSuDungRieng, ";
            strSQL += "    MID(c.MDSuDung,5,3),  MID(MDSDQuyHoach,5,3), ";
            strSQL += "    MID(MDSDKiemKe,5,3), b.MDSDChiTiet, MDSDCu,";
            strSQL += "     IIF(HanSuDung2 is not null ,b.HanSuDung2, b.HanSuDung ) AS HanSuDung, c.TH_HAN  AS ThoiHan, NguonGocTat2 AS NguonGoc, \" \", HanCheQSDD, ";
            strSQL += "    ToCu, ThuaCu, 0, \" \", cDate(ThoiDiemHinhThanhTaiSan) as NgayCap, ";
            strSQL += "    DuDieuKienCapGiay,QuaTrinhThayDoi,\" \",SoGCN, val(SoGCN) as SoVaoSo, NoiCapGCN, TrangSoGCN,SoTrang, QuyenSoDiaChinh,NgayVaoSoDiaChinh, 0 , 1 As TachThua,ChuyenNhuong, LoaiDon,  ";
            strSQL += "    TrangMucKe, QuyenSoMucKe , Ma_DTSD , IIF(trim(a.SoNha) = \"\" or a.SoNha is null  ,a.Dia_danho,a.SoNha & \" \" & a.Dia_danho) AS SoNha,a.VoChong,DongChuSuDung, a.GioiTinhDongSuDung, \" \" , \" \" ";
            strSQL += "    ,IIF(trim(a.SoNha) = \" \" or a.SoNha is null ,a.DIA_CHI,a.SoNha & \",  \" & a.DIA_CHI) as sonha2,0, codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89  ";
            strSQL += "    From  CHUSD   a, THUADAT b, LOAIDAT c ";
            strSQL += "    Where  a.Ma_CSD = b.Ma_CSD";
            strSQL += "     and a.Ma_Xa = b.Ma_Xa ";
            strSQL += "     and b.MA_MDSD = c.MDSuDung  and   DienTichChuaCapGiay > 0 )";
            // The ORDER BY applies to the whole union. It sorts rows by map sheet and parcel, with
            // the largest area first within each parcel. The closing parenthesis ends the derived
            // table opened by SELECT INTO.
            strSQL += "  order by SH_BD, Ma_Thua, DIEN_TICH DESC,Dia_Danh )";
            
            return strSQL;
        }
        #endregion
        #endregion
        /// <summary>
        /// Adds a ThuTu2 column and numbers TKDatPhiNongNghiep rows in ThuTu order. Any exception
        /// from the ALTER is swallowed, so the numbering also runs when the column already exists.
        /// </summary>
        private void updateTKdatPhiNongNghiep2()
        {
            try
            {
                str = "ALTER TABLE TKDatPhiNongNghiep  add  ThuTu2 int Null";
                prd.DoSQL(str);
            }
            catch
            { }
            
            str = "SELECT * from TKDatPhiNongNghiep  order by ThuTu  ";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                
                DataTable table = prd.oDataSet.Tables[0];
                // Counter for the regular sequence. It only advances for rows other than DRA and
                // DCK.
                int thuTu = 1;
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // DRA and DCK do not use a number from the sequence and always get the
                        // fixed values 37 and 38.
                        if (row["MDSuDung"].ToString() != "DRA" && row["MDSuDung"].ToString() != "DCK")
                        {
                            str = "Update TKDatPhiNongNghiep set ThuTu2 = " + thuTu.ToString() + " Where MDSuDung = '" + EscapeSql(row["MDSuDung"])+ "'";
                            thuTu++;
                            // After DCH, the counter moves three places in total (++ then +2),
                            // leaving two numbers unused. If DCH gets 10, the next row gets 13.
                            if (row["MDSuDung"].ToString() == "DCH")
                            {
                                thuTu = thuTu + 2;
                            }
                        }
                        else
                        {
                            if (row["MDSuDung"].ToString() == "DRA")
                            {
                                str = "Update TKDatPhiNongNghiep set ThuTu2 = 37 Where MDSuDung = 'DRA' ";
                            }
                            else
                            {
                                str = "Update TKDatPhiNongNghiep set ThuTu2  = 38  Where MDSuDung = 'DCK' ";
                            }
                        }
                        // str here is always one of the three UPDATEs built above, so every row,
                        // DRA and DCK included, runs exactly one statement.
                        prd.DoSQL(str);
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                        {
                            prbar.PerformStep();
                        }
                    }
                }
            }
        }
        #region "Control Event"
        /// <summary>
        /// Calls compactDB and shows one of two messages, using GlobalDefining.messCaption as the
        /// caption, depending on the bool it returns.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (compactDB())
            {
                MessageBox.Show("Da sua loi va nen lai Database (Compact and Repair)! \n Ban vui long cap nhat Database.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Chua sua loi va nen lai Database duoc , vui long lam lai !", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
       }
        #endregion
   }
}
