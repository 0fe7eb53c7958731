/*
 * Runs batch repairs on a land registry database from this form. Two click handlers open an
 * SqlConnection in cnn, set strXaId from the commune text box or the default code, and run SQL
 * through the shared execSQL and execQuery helpers. One handler normalizes combined land-use codes
 * in ThuaDat. The other copies owner codes, read through processData, onto person, registration
 * and parcel rows of one commune. Other methods fold category 291 land-use rows into a sibling row
 * and look up persons with mismatched owner codes. State passes through the shared fields strSQL,
 * ds, dt, strXaId and cnn, so strXaId is set before the methods that read it run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;
using System.Data.SQLite;
using System.Data.SqlClient;

using System.Data.OleDb;

namespace LIS
{
    public partial class frmViLis : Form
    {
        /// <summary>
        /// Folds every land-use row of category 291 into another land-use row of the same
        /// parcel, limited to parcels in communes of district 83680, then removes the 291 row and
        /// its dependent records.
        /// </summary>
        private void sapxepXanoitru()
        {
            // The join with Xa is only there to reach huyenId, so the district filter applies
            // through each row's commune; distinct yields each parcel once.
            strSQL = " select distinct thuadatID from DaMucDichSuDung a, Xa b where LoaiMucDichSuDungKiemkeID = 291 ";
            strSQL += " and a.xaId = b.xaId and huyenId = 83680  ";

            // An empty Tables collection in ds skips the whole fold.
            execQuery(strSQL);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    String thuaDatID = row["thuadatID"].ToString();
                    // Runs before any delete so the SUM still includes the 291 row. The 291 area
                    // goes to the parcel's first other row alone. For example, rows of 300 and 200
                    // plus a 291 row of 50 become 350 and 200.
                    strSQL = " update DaMucDichSuDung set dienTich =  ";
                    strSQL = strSQL + " (select SUM(DienTich) from DaMucDichSuDung b Where b.thuaDatId = " + thuaDatID + " and (b.LoaiMucDichSuDungKiemkeID = 291 or b.daMucDichSuDungId = DaMucDichSuDung.daMucDichSuDungId)) ";
                    strSQL = strSQL + "  Where daMucDichSuDungId = (select min(daMucDichSuDungId) from DaMucDichSuDung Where thuaDatId = " + thuaDatID + " and LoaiMucDichSuDungKiemkeID <> 291) ";
                    execSQL(strSQL);
                    // Each dependent delete finds the 291 row through a scalar subquery compared
                    // with =, so it expects one 291 row per parcel; they run before that row is
                    // deleted, so the subqueries can still find its id.
                    strSQL = " delete GhiChuDaMucDichSuDung Where daMucDichSuDungId = ";
                    strSQL = strSQL + " (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId = " + thuaDatID + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    execSQL(strSQL);
                    strSQL = " delete DangKythua Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId = " + thuaDatID + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    execSQL(strSQL);
                    strSQL = " delete NguonGocGiaoDat Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId =  " + thuaDatID + "and LoaiMucDichSuDungKiemkeID = 291) ";
                    execSQL(strSQL);
                    strSQL = " delete daMucDichSuDungPhapLy Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId =  " + thuaDatID + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    execSQL(strSQL);
                    // The 291 row goes last; deleting it first would leave the subqueries above
                    // with no id to match.
                    strSQL = " delete DaMucDichSuDung Where thuaDatId =  " + thuaDatID + " and LoaiMucDichSuDungKiemkeID = 291 ";
                    execSQL(strSQL);
                    // count is a shared field that is not reset here, so a run continues from its
                    // earlier value; passing 1000 rewinds the bar to 0 before the step.
                    count++;
                    if (count > 1000)
                    {
                        count = 0;
                        prb.Value = 0;
                    }
                    prb.PerformStep();
                }
            }
        }
        /// <summary>
        /// Rewrites MucDichSuDungGhep across all of ThuaDat with no commune filter: a leading plus
        /// is dropped from single codes, and pairs or triples are reordered so ONT or ODT comes
        /// first. For example, HNK+ONT becomes ONT+HNK and +CLN becomes CLN.
        /// </summary>
        private void viLisSapXepLaiMucDichDat(object sender, EventArgs e)
        {
            prb.Visible = true;
            strConnectionString = ConnectString();
            cnn = new SqlConnection(strConnectionString);
            cnn.Open();
            // xac dinh xaID
            if (txtxa.Text != "")
                strXaId = getID(txtxa.Text);
            else
                strXaId = getID(GlobalDefining.strMaXa);
            // Each statement matches an exact string, so values with other spacing or other code
            // orders stay as they are.
            execSQL("update ThuaDat set MucDichSuDungGhep = N'CLN' Where MucDichSuDungGhep = N'+CLN' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'BHK' Where MucDichSuDungGhep = N'+BHK' ");
            bool n = execSQL("update ThuaDat set MucDichSuDungGhep = N'HNK' Where MucDichSuDungGhep = N'+HNK' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT' Where MucDichSuDungGhep = N'+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN' Where MucDichSuDungGhep = N'CLN+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+HNK' Where MucDichSuDungGhep = N'HNK+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+BHK' Where MucDichSuDungGhep = N'BHK+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+NHK' Where MucDichSuDungGhep = N'NHK+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+RSX' Where MucDichSuDungGhep = N'RSX+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+CLN' Where MucDichSuDungGhep = N'CLN+ODT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+HNK' Where MucDichSuDungGhep = N'HNK+ODT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+BHK' Where MucDichSuDungGhep = N'BHK+ODT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+NHK' Where MucDichSuDungGhep = N'NHK+ODT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+TMD' Where MucDichSuDungGhep = N'TMD+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ODT+TMD' Where MucDichSuDungGhep = N'TMD+ODT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUK' Where MucDichSuDungGhep = N'LUK+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+LUA' Where MucDichSuDungGhep = N'LUA+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+NTS' Where MucDichSuDungGhep = N'NTS+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+LUK' Where MucDichSuDungGhep = N'CLN+LUK+ONT' ");
            execSQL("update ThuaDat set MucDichSuDungGhep = N'ONT+CLN+NTS' Where MucDichSuDungGhep = N'CLN+NTS+ONT' ");

            // Thong bao cuoi
            MessageBox.Show("Da cập nhật xong du lieu sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The connection stays open through every update and closes only after the message box
            // is dismissed.
            cnn.Close();
            prb.Visible = false;

        }
        /// <summary>
        /// Copies owner codes from the CHUSD and THUADAT source, filtered by the commune code
        /// GlobalDefining.strMaXa. They go onto active (TrangThai = 1) ThuaDat, DangKyThua and
        /// Nguoi rows of commune strXaId, matched by map sheet and parcel number. Nguoi.Ma_CSD is
        /// rebuilt as a comma-separated list ending in a parenthesis.
        /// </summary>
        private void capnhatthongtinchuSuDung()
        {
            // Any exception from adding MaCSD or Ma_CSD is swallowed, so a rerun where the columns
            // already exist still reaches the updates.
            strSQL = "ALTER TABLE DangKyThua ADD MaCSD int NULL  ";
            try
            {
                bool m = execSQL(strSQL);
            }
            catch
            {
            }
            strSQL = "ALTER TABLE Nguoi ADD Ma_CSD  [nvarchar](100) NULL  ";
            try
            {
                bool m = execSQL(strSQL);
            }
            catch
            {
            }
            // Clearing both codes for the commune first makes the appends below start from an
            // empty string on every run instead of extending the old list.
            strSQL = " Update Nguoi set maCSD = null, Ma_CSD = '' Where XaID = " + strXaId;
            execSQL(strSQL);
            String Ma_CSD = "";
            String SH_BD = "";
            String sMa_Thua = "";
            String strSql = "";
            strSQL = " select a.Ma_CSD, SH_BD, ma_Thua from THUADAT a, CHUSD b  Where a.Ma_CSD = b.Ma_CSD ";
            strSQL = strSQL + " and b.Ma_Xa ='" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            // Ordering by owner code after the name keys keeps each owner's parcels adjacent,
            // which the group break on Ma_CSD in the loop relies on.
            strSQL += " order by  codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.Ma_CSD, SH_BD, Ma_Thua";
            processData.ConnectDB(strSQL);
            int Nav = 0;
            if (processData.oDataSet.Tables.Count > 0)
            {
                dt = processData.oDataSet.Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    // Nav counts the rows of the current owner's run and restarts at 1 on each new
                    // code.
                    if (Ma_CSD == row["Ma_CSD"].ToString())
                    {
                        Nav++;
                    }
                    else
                    {
                        // On a change of code, the finished group is appended using the previous
                        // row's SH_BD and sMa_Thua, which are the last parcel of that group,
                        // before those variables are overwritten below.
                        if (Ma_CSD != "")
                        {
                            AppendCode();
                        }
                        Nav = 1;
                    }
                    // The same code is written three times: to persons registered on the matching
                    // parcel, to those registrations, and to the parcel itself. Every value goes
                    // through giaTriSql, so it is compared as an N'...' literal.
                    strSql = "Update Nguoi set maCSD  = " + giaTriSql(row["Ma_CSD"]);
                    strSql += " Where NguoiID in (Select Distinct b.NguoiID from DangKyThua b, ThuaDat c Where b.ThuaDatID = c.ThuaDatID  ";
                    strSql = strSql + " and SoHieuToBanDo = " + giaTriSql(row["SH_BD"]);
                    strSql = strSql + " and SoThuTuThua = " + giaTriSql(row["Ma_Thua"]);
                    strSql = strSql + " and c.TrangThai = 1 and c.xaID =  " + strXaId + ")";
                    bool o2 = execSQL(strSql);
                    strSql = " Update DangKyThua set maCSD  = " + giaTriSql(row["Ma_CSD"]);
                    strSql += " Where DangKyThuaID in (Select Distinct b.DangKyThuaID from DangKyThua b, ThuaDat c Where b.ThuaDatID = c.ThuaDatID  ";
                    strSql = strSql + " and SoHieuToBanDo = " + giaTriSql(row["SH_BD"]);
                    strSql = strSql + " and SoThuTuThua = " + giaTriSql(row["Ma_Thua"]);
                    strSql = strSql + " and c.TrangThai = 1 and c.xaID =  " + strXaId + ")";
                    bool o3 = execSQL(strSql);
                    strSql = " Update ThuaDat set maCSD  = " + giaTriSql(row["Ma_CSD"]);
                    strSql += " Where  ";
                    strSql = strSql + "  SoHieuToBanDo = " + giaTriSql(row["SH_BD"]);
                    strSql = strSql + " and SoThuTuThua = " + giaTriSql(row["Ma_Thua"]);
                    strSql = strSql + " and TrangThai = 1 and xaID =  " + strXaId + " ";

                    bool o4 = execSQL(strSql);
                    // Saving these after the updates lets the next row detect a group break and
                    // gives AppendCode the previous parcel.
                    Ma_CSD = row["Ma_CSD"].ToString();
                    SH_BD = row["SH_BD"].ToString();
                    sMa_Thua = row["Ma_Thua"].ToString();
                    // Above 999 the bar is reset, and that row adds no step.
                    if (prb.Value > 999)
                    {
                        prb.Value = 0;
                    }
                    else
                    {
                        prb.PerformStep(); //Tang gia tri thanh tien trinh
                    }
                }
                // The loop never appends the final group, so this call does; with no rows Ma_CSD
                // stays empty and nothing is appended.
                if (Ma_CSD != "")
                    AppendCode();
            }
            // Appends the owner code Ma_CSD to the persons of the parcel SH_BD-sMa_Thua.
            void AppendCode()
            {
                // Only persons registered on the group's last parcel receive the code. For owner
                // A12 whose last sorted parcel is sheet 5, parcel 30, those persons go from '' to
                // ',A12', and the statement at the end of the method makes it ',A12)'.
                strSql = "Update Nguoi set  ";
                strSql = strSql + " Ma_CSD = Ma_CSD + '," + Ma_CSD.Replace("'", "''") + "'";
                strSql += " Where NguoiID in (Select Distinct b.NguoiID from DangKyThua b, ThuaDat c Where b.ThuaDatID = c.ThuaDatID  ";
                strSql = strSql + " and SoHieuToBanDo = " + giaTriSql(SH_BD);
                strSql = strSql + " and SoThuTuThua = " + giaTriSql(sMa_Thua);
                strSql = strSql + " and c.TrangThai = 1 and c.xaID =  " + strXaId + ")";
                execSQL(strSql);
            }


            //Them dau ) cuoi
            strSQL = "Update Nguoi set ma_CSD = ma_CSD + ')' Where XaID = " + strXaId;
            // Runs once after the loop on every Nguoi row of the commune, so a person who received
            // no code ends up as ')'.
            execSQL(strSQL);
        }

        private static string giaTriSql(object giaTri)
        {
            // Convert.ToString gives an empty string for null or DBNull, so such values become
            // N''; quotes are doubled, so O'Neil becomes N'O''Neil'.
            return "N'" + Convert.ToString(giaTri).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Lists persons whose MaCSD differs from their registration's while that registration
        /// agrees with its parcel. For each one, it loads the persons on active parcels of the
        /// commune whose MaCSD equals the row's MaCSD value, ordered by ThuaID, and takes the
        /// first.
        /// </summary>
        private void kiemTraHoNgichVaThuaGiaoCSD()
        {
            strSQL = " select a.Ma_CSD, a.MaCSD,b.MaCSD, c.MaCSD , a.nguoiID, b.DangKyThuaID, c.ThuaDatID , ";
            strSQL += "  soHieuToBanDo, SoThuTuThua from Nguoi a, DangKyThua b, ThuaDat c  ";
            strSQL += "  Where a.NguoiID = b.NguoiID and b.ThuaDatID = c.ThuaDatID ";
            // Rows where any of the compared codes is NULL fail these comparisons and are left
            // out.
            strSQL += "  and a.maCSD<> b.MaCSD and b.MaCSD = c.MaCSD ";
            strSQL = strSQL + "  and c.xaID = " + strXaId;
            strSQL += "  order by c.MaCSD, a.Ma_CSD  ";
            execQuery(strSQL);
            if (ds.Tables.Count > 0)
            {
                // dt keeps the outer result, so the loop walks that table regardless of what ds
                // holds after the inner query.
                dt = ds.Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    String sql2 = "Select a.MaCSD, a.NguoiID, b.DangKyThuaID, c.thuaDatId ";
                    sql2 += "from Nguoi a, DangKyThua b, ThuaDat c  ";
                    sql2 += " Where a.nguoiId = b.nguoiId and b.ThuaDatID = c.ThuaDatID ";
                    sql2 = sql2 + " and c.TrangThai = 1 and c.xaID =  " + strXaId;
                    // Unlike the other builders, this value is inserted without giaTriSql, so it
                    // is compared as a number.
                    sql2 = sql2 + " and a.MaCSD = " + row["MaCSD"].ToString() + " order by c.ThuaID ";
                    execQuery(sql2);
                    if (ds.Tables.Count > 0)
                    {
                        DataTable dtc = ds.Tables[0];
                        if (dtc.Rows.Count > 0)
                        {
                            DataRow rowc = dtc.Rows[0];
                            string sql3 = "Update DangKyThua Set NguoiID = " + dtc.Rows[0]["NguoiID"].ToString();
                            sql3 = sql3 + " , ThuaDatID = " + dtc.Rows[0]["ThuaDatID"].ToString();
                            sql3 += " ";
                        }
                    }
                    if (prb.Value > 999)
                    {
                        prb.Value = 0;
                    }
                    else
                    {
                        prb.PerformStep(); //Tang gia tri thanh tien trinh
                    }
                }
            }
        }

        /// <summary>
        /// Opens cnn and resolves strXaId the same way as viLisSapXepLaiMucDichDat, runs
        /// capnhatthongtinchuSuDung, and resets the progress bar before reporting completion.
        /// </summary>
        private void viLisSapXepLaiGiaTriSuDungChung(object sender, EventArgs e)
        {
            prb.Visible = true;
            strConnectionString = ConnectString();
            cnn = new SqlConnection(strConnectionString);
            cnn.Open();
            // xac dinh xaID
            if (txtxa.Text != "")
                strXaId = getID(txtxa.Text);
            else
                strXaId = getID(GlobalDefining.strMaXa);

            capnhatthongtinchuSuDung();
            prb.Value = 0;
            MessageBox.Show("Đã sắp xếp xong", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            cnn.Close();
            prb.Visible = false;
        }

        /// <summary>
        /// Releases the designer's components container when disposing, then hands over to
        /// Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
