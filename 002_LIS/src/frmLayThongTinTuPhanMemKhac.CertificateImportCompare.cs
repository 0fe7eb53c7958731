/*
 * Imports certificate data and builds a parcel comparison between an external Access database and
 * the program's own ThuaDat and ChuSD tables, always scoped to the commune in
 * GlobalDefining.strMaXa. btnSelectFile_Click stores a Jet connection string for the chosen .mdb
 * file. btnTaoSoSanh_Click rebuilds SoSanhDuLieuBanDo, copies external owner and parcel values
 * into ThuaDat, adds external parcels, then adds local parcels that no external row reached.
 * btnServeAcceptNo_Click clears certificate fields for the commune and rewrites them from the rows
 * of dtbMDB. All SQL is built as text in the shared mySQL field, so each statement overwrites the
 * previous one, and TryFormatNumber turns parcel keys into culture-neutral numeric literals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using LIS.Components;

namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        #region events

        /// <summary>
        /// Writes certificate number, issue number, issue date and application type from each
        /// dtbMDB row onto the parcel matched by map sheet and parcel number. It first wipes those
        /// fields for the whole commune, so a parcel that matches no row ends with no certificate
        /// and DuDieuKienCapGiay false.
        /// </summary>
        private void btnServeAcceptNo_Click(object sender, EventArgs e)
        {
            // The guard checks the preview grid, while the loop below reads dtbMDB, so the two are
            // expected to hold the same previewed data.
            if (dgvPreview.DataSource != null)
            {
                proMain.Visible = true;
                int rowForCommit = 0;
                // This clear must run before the loop. A parcel whose row is skipped (a bad
                // number) or absent keeps these nulls rather than stale values.
                mySQL = "UPDATE  thuadat SET SoPhatHanhGCN=NULL,SoGCN=NULL,NgayCapGCN = NULL,DuDieuKienCapGiay=false WHERE Ma_Xa ='" + GlobalDefining.strMaXa + "'";
                myLIS.DoSQL(mySQL);

                // Column positions are fixed: 11 issue date, 12 application type, 4 issue number,
                // 5 certificate number, 6 map sheet, 7 parcel number.
                foreach (DataRow row in dtbMDB.Rows)
                {
                    mySQL = "Update ThuaDat Set ";
                    bool bHopLe = true;

                    if (row[11].ToString().Trim() != "")
                    {
                        DateTime dt;
                        // An unparsable date is written as null.
                        bool bDateTime = DateTime.TryParse(row[11].ToString().Trim(), out dt);
                        // In a .NET custom format "/" is the culture's date separator, so a parsed
                        // 7 March 2015 gives 07/03/2015 only where that separator is a slash.
                        string a = dt.ToString("dd/MM/yyyy");
                        mySQL = mySQL + (bDateTime ? " NgayCapGCN = '" + a + "'" : " NgayCapGCN = null ");
                    }
                    else
                    {
                        mySQL = mySQL + " NgayCapGCN =  null ";
                    }
                    if (row[12].ToString().Trim() != "")
                    {
                        string loaiDon;
                        // A failed parse sets bHopLe to false and leaves loaiDon null. The
                        // half-built statement is therefore never sent.
                        bHopLe &= TryFormatNumber(row[12].ToString().Trim(), out loaiDon);
                        mySQL = mySQL + " , LoaiDon = " + loaiDon;
                    }
                    else
                    {
                        // An empty cell becomes application type 0, not null, unlike the text and
                        // date fields.
                        mySQL = mySQL + " , LoaiDon =  0 ";
                    }
                    if (row[4].ToString().Trim() != "")
                    {
                        // Stored as written, as every other screen reads it.
                        mySQL = mySQL + " , SoPhatHanhGCN = '" + row[4].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + " ,  SoPhatHanhGCN =  null ";
                    }
                    if (row[5].ToString().Trim() != "")
                    {
                        // Quotes are doubled so a number containing an apostrophe stays inside the
                        // SQL string literal.
                        mySQL = mySQL + " , SoGCN = '" + row[5].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + " ,  SoGCN =  null ";
                    }
                    // Only rows that reach DoSQL set the flag back to true after the clear above.
                    mySQL = mySQL + " ,  DuDieuKienCapGiay =  true ";

                    string soToBanDo, soThua;
                    // Both keys go through TryFormatNumber, so text such as "045" is sent as the
                    // number 45 and an empty or non-numeric key blocks the row.
                    bHopLe &= TryFormatNumber(row[6].ToString().Trim(), out soToBanDo);
                    bHopLe &= TryFormatNumber(row[7].ToString().Trim(), out soThua);
                    // For sheet "12" and parcel "045" this appends "Where SH_BD = 12 and Ma_Thua =
                    // 45", restricted below to the current commune.
                    mySQL = mySQL + " Where SH_BD = " + soToBanDo + " and Ma_Thua = " + soThua;
                    mySQL = mySQL + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                    // Because && short-circuits, DoSQL runs only when the date-independent numeric
                    // fields all parsed.
                    bool bUpdateStatusThuaDat = bHopLe && myLIS.DoSQL(mySQL);

                    // The bar climbs one step per row up to 100 and then restarts at 0, so it
                    // shows activity rather than overall progress.
                    if (proMain.Value < 100)
                    {
                        proMain.Value = proMain.Value + 1;
                    }
                    else
                    {
                        proMain.Value = 0;
                    }
                    rowForCommit++;
                }
                // Runs once after every row has been written, before the bar is hidden.
                UpdateThuaDatTableWithCSDOldInTiengGiang();
                MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                proMain.Value = 0;
                proMain.Visible = false;
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Lets the user pick an .mdb file and keeps a Jet 4.0 OLE DB connection string for it in
        /// strConStr. The chosen path is also shown in txtPhanMemCu.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileFix = new OpenFileDialog();
            fileFix.Filter = "Aceess files | *.mdb";
            fileFix.InitialDirectory = Application.ExecutablePath;
            if (fileFix.ShowDialog() == DialogResult.OK)
            {
                // CheckFileExists is the dialog's own option, not a test of this file, so this
                // branch depends on that setting.
                if ((fileFix.FileName != null) && (fileFix.CheckFileExists))
                {
                    this.txtPhanMemCu.Text = fileFix.FileName;
                    strConStr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileFix.FileName + "; ";
                }
                else
                {
                    // An empty string marks that no usable file was chosen.
                    strConStr = "";
                }
            }
        }

        /// <summary>
        /// Builds the comparison table for the commune in order: schema, registration and snapshot
        /// columns on ThuaDat, a pass over external parcels, then a pass over local parcels the
        /// first pass did not reach. Each DoSQL result is ignored, so later steps still run when an
        /// earlier one reports failure.
        /// </summary>
        private void btnTaoSoSanh_Click(object sender, EventArgs e)
        {
            proMain.Visible = true;
            String LST = "";
            String LTD = "";
            int Dem;

            // Dropping removes comparison rows for every commune, not just this one. On a first
            // run the table does not exist and the result in b is not checked.
            mySQL = "DROP TABLE SoSanhDuLieuBanDo ";
            bool b = myLIS.DoSQL(mySQL);

            mySQL = "CREATE TABLE  SoSanhDuLieuBanDo (MSSoSanh COUNTER,ToBanDo int,ThuaSo int, DienTich float,HoVaTenCSD text(250),MaMDSD text(100),Ma_Xa text(20),LoaiDuLieu text(250))";
            myLIS.DoSQL(mySQL);

            // The extra columns are added one ALTER at a time after CREATE. Both inserts below
            // name some of them.
            mySQL = "alter table SoSanhDuLieuBanDo add DiaChiDat text(250) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add HoCSD text(150) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add TenCSD text(150) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add NamSinh text(150) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add SoCMND text(150) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add DaDK YesNo Null";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add DuDKCG YesNo Null";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add SoVaoSoGCN text(250) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add SoPhatHanhGCN text(250) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add DiaDanhO text(250) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add DiaChiChuSD text(250) NULL";
            myLIS.DoSQL(mySQL);

            mySQL = "alter table SoSanhDuLieuBanDo add MaDTSD text(250) NULL";
            myLIS.DoSQL(mySQL);
            
            // These columns are added to ThuaDat on every run. Once they exist the ALTER has
            // nothing to add and its result is ignored.
            mySQL = "ALTER TABLE ThuaDat add  DuDKCG YesNo Null";
            myLIS.DoSQL(mySQL);

            mySQL = "ALTER TABLE ThuaDat add  DienTichTruocCapNhapBD Double Null";
            myLIS.DoSQL(mySQL);

            mySQL = "ALTER TABLE ThuaDat add  DienTichBanDo Double Null";
            myLIS.DoSQL(mySQL);

            // This resets DaDangKy for the commune before UpdateDaDangKy sets it again from ChuSD.
            mySQL = "update ThuaDat set DaDangKy = false Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            myLIS.DoSQL(mySQL);

            // Only sets DaDangKy to true, so the reset just above is what clears parcels whose
            // owners no longer qualify.
            UpdateDaDangKy();

            // Copies the current eligibility flag and area into side columns before the import
            // changes anything, keeping the pre-import values for comparison.
            mySQL = "Update thuadat set DuDKCG = DuDieuKienCapGiay Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            myLIS.DoSQL(mySQL);

            // DienTichBanDo is later filled with the external area, so the local area before the
            // import and the external area sit side by side on the same row.
            mySQL = "Update thuadat set DienTichTruocCapNhapBD = Dien_Tich Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            myLIS.DoSQL(mySQL);

            // The "Cu" columns are emptied in every row of the commune. A parcel that stays null in
            // DienTichXayDungCu after the loop had no match in the external file, and the second
            // query below relies on this.
            mySQL = "Update thuadat set DienTichXayDungCu = null, DienTichSanCu = null, TenCongTrinhCu = null, ThoiHanSoHuuCu = null, HinhThucSoHuuChungCu = null, KetCauCu = null Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            myLIS.DoSQL(mySQL);

            // Right after a successful rebuild this table is empty. The delete only matters if the
            // drop or create did not take effect.
            mySQL = "Delete From SoSanhDuLieuBanDo Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            myLIS.DoSQL(mySQL);

            // Reads owners joined to parcels from the external file through ConnectMDB, ordered by
            // map sheet and parcel number. Results land in oDataSetMDB.
            mySQL = "SELECT  Ho_CSD, Ten_CSD,NAM_SINH,SO_CMND,Dia_danho,DIA_CHI,MA_DTSD,b.* from CHUSD a, THUADAT b   ";
            mySQL = mySQL + " Where a.Ma_CSD = b.Ma_CSD  And b.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            mySQL = mySQL + " order by SH_BD, Ma_Thua ";
            ConnectMDB(mySQL);

            if (oDataSetMDB.Tables.Count > 0)
            {
                dtbCSDOld = oDataSetMDB.Tables[0];

                foreach (DataRow rowCSDOld in dtbCSDOld.Rows)
                {
                    mySQL = "Update ThuaDat set ";
                    // TEN_CSD is not trimmed before joining, but the whole name is trimmed below.
                    // An owner with blank family and given names gives " ", which becomes null.
                    string HoVaTenCu = rowCSDOld["HO_CSD"].ToString().Trim() + " " + rowCSDOld["TEN_CSD"].ToString();
                    if (HoVaTenCu.Trim() != string.Empty)
                    {
                        mySQL = mySQL + " TenCongTrinhCu = '" + HoVaTenCu.Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + " TenCongTrinhCu = null ";
                    }
                    if (rowCSDOld["Ma_MDSD"].ToString().Trim() != string.Empty)
                    {
                        mySQL = mySQL + ", ThoiHanSoHuuCu = '" + rowCSDOld["Ma_MDSD"].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + ", ThoiHanSoHuuCu = null ";
                    }

                    // Writing the external map sheet here is what marks a parcel as reached. The
                    // second query selects parcels where this column is still null.
                    if (rowCSDOld["SH_BD"].ToString().Trim() != string.Empty)
                    {
                        mySQL = mySQL + ", DienTichXayDungCu = '" + rowCSDOld["SH_BD"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + ", DienTichXayDungCu = null ";
                    }

                    if (rowCSDOld["Ma_Thua"].ToString().Trim() != string.Empty)
                    {
                        mySQL = mySQL + ", DienTichSanCu = '" + rowCSDOld["Ma_Thua"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + ", DienTichSanCu = null ";
                    }

                    // The same external Dien_Tich is written into two columns. DienTichBanDo is
                    // the one added above for area comparison.
                    if (rowCSDOld["Dien_Tich"].ToString().Trim() != string.Empty)
                    {
                        mySQL = mySQL + ", HinhThucSoHuuChungCu = '" + rowCSDOld["Dien_Tich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + ", HinhThucSoHuuChungCu = null ";
                    }

                    if (rowCSDOld["Dien_Tich"].ToString().Trim() != string.Empty)
                    {
                        mySQL = mySQL + ", DienTichBanDo = '" + rowCSDOld["Dien_Tich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mySQL = mySQL + ", DienTichBanDo = null ";
                    }

                    // Only the text before the first comma is kept. "Ap 3, Xa B" becomes "Ap 3",
                    // and a value that starts with a comma becomes an empty string, not null.
                    if (rowCSDOld["Dia_Danh"].ToString().Trim() != string.Empty)
                    {
                        LST = rowCSDOld["Dia_Danh"].ToString().Trim();
                        LTD = rowCSDOld["Dia_Danh"].ToString().Trim();
                        if (LST.Contains(','))
                        {
                            Dem = LTD.IndexOf(',');
                            if (Dem > 0)
                            {
                                LTD = LTD.Substring(0, Dem);
                            }
                            string[] StrTemp = LST.Split(',');
                            LST = StrTemp[0];

                            mySQL = mySQL + ", NamHoanThanhXayDungCu = '" + LST.Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            mySQL = mySQL + ", NamHoanThanhXayDungCu = '" + rowCSDOld["Dia_Danh"].ToString().Trim().Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        mySQL = mySQL + ", NamHoanThanhXayDungCu = null ";
                    }

                    string soToBanDo, soThua;
                    // The WHERE keys are rebuilt as numbers from the same fields. An external row
                    // whose sheet or parcel number does not parse updates nothing, and its parcel
                    // stays unreached.
                    bool bHopLe = TryFormatNumber(rowCSDOld["SH_BD"].ToString().Trim(), out soToBanDo);
                    bHopLe &= TryFormatNumber(rowCSDOld["Ma_Thua"].ToString().Trim(), out soThua);
                    mySQL = mySQL + " Where SH_BD = " + soToBanDo + " and Ma_Thua = " + soThua;
                    mySQL = mySQL + " And Ma_Xa = '" + GlobalDefining.strMaXa + "' ";

                    bool bUpdateStatusThuaDat = bHopLe && myLIS.DoSQL(mySQL);

                    // The insert is driven by KiemTraTonTaiInsert with the trimmed sheet and
                    // parcel numbers. It runs whether or not the update above was sent.
                    if (!KiemTraTonTaiInsert(rowCSDOld["SH_BD"].ToString().Trim(), rowCSDOld["Ma_Thua"].ToString().Trim()))
                    {
                        mySQL = " INSERT INTO SoSanhDuLieuBanDo(Ma_Xa, ToBanDo,  ThuaSo, HoVaTenCSD,  DienTich, MaMDSD,DiaChiDat,HoCSD,TenCSD,DiaDanhO,DiaChiChuSD,MaDTSD,LoaiDuLieu)";
                        mySQL = mySQL + " Values( '" + GlobalDefining.strMaXa + "'";

                        // This check does not trim, so a value of spaces is inserted as quoted
                        // spaces instead of null.
                        if (rowCSDOld["SH_BD"].ToString() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["SH_BD"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["Ma_Thua"].ToString() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Ma_Thua"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (HoVaTenCu.Trim() != string.Empty)
                        {
                            mySQL = mySQL + ",'" + HoVaTenCu.Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["Dien_Tich"].ToString().Trim() != string.Empty)
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Dien_Tich"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["Ma_MDSD"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Ma_MDSD"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        // The place name is cut at the first comma, as in the update above, but
                        // only when the comma is not the first character. ",abc" is inserted
                        // whole, after trimming.
                        if (rowCSDOld["Dia_Danh"].ToString().Trim() != string.Empty)
                        {
                            LTD = rowCSDOld["Dia_Danh"].ToString().Trim();
                            if (LTD.Contains(','))
                            {
                                Dem = LTD.IndexOf(',');
                                if (Dem > 0)
                                {
                                    LTD = LTD.Substring(0, Dem);
                                }
                                mySQL = mySQL + ",'" + LTD.Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                mySQL = mySQL + ",'" + rowCSDOld["Dia_Danh"].ToString().Trim().Replace("'", "''") + "' ";
                            }
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["HO_CSD"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["HO_CSD"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            // A missing family or given name gets a fixed placeholder text instead
                            // of null.
                            mySQL = mySQL + ", 'Kh«ng râ' ";
                        }
                        if (rowCSDOld["TEN_CSD"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["TEN_CSD"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", 'Tªn' ";
                        }

                        if (rowCSDOld["Dia_danho"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Dia_danho"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }

                        if (rowCSDOld["DIA_CHI"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["DIA_CHI"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }

                        if (rowCSDOld["MA_DTSD"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["MA_DTSD"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        // The external pass tags its rows with this LoaiDuLieu value. The local
                        // pass below leaves the column null, which is how the two kinds of row can
                        // be told apart.
                        mySQL = mySQL + ",  'DL Ban Do')";

                        bool bNew = myLIS.DoSQL(mySQL);
                    }
                    // The bar cycles from 0 to 100 and restarts, as in btnServeAcceptNo_Click.
                    if (proMain.Value < 100)
                    {
                        proMain.Value = proMain.Value + 1;
                    }
                    else
                    {
                        proMain.Value = 0;
                    }
                }
            }

            // Selects local parcels whose DienTichXayDungCu is still null after the clear and the
            // external pass, meaning no external row updated them. The commune filter is on the
            // owner table's Ma_Xa.
            mySQL = "SELECT  Ho_CSD, Ten_CSD,NAM_SINH,SO_CMND,Dia_danho,DIA_CHI,b.* from CHUSD a, THUADAT b  Where  a.Ma_CSD = b.Ma_CSD and DienTichXayDungCu is null and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' order by SH_BD,Ma_Thua";
            // This query goes to the program's own database through myLIS.ConnectDB, unlike the
            // external read through ConnectMDB above.
            myLIS.ConnectDB(mySQL);
            if (myLIS.oDataSet.Tables.Count > 0)
            {
                DataTable dtbCSD1 = myLIS.oDataSet.Tables[0];
                if (dtbCSD1.Rows.Count > 0)
                {
                    foreach (DataRow rowCSDOld in dtbCSD1.Rows)
                    {
                        string HoVaTenCu = rowCSDOld["HO_CSD"].ToString().Trim() + " " + rowCSDOld["TEN_CSD"].ToString();

                        mySQL = " INSERT INTO SoSanhDuLieuBanDo(Ma_Xa, ToBanDo,  ThuaSo, HoVaTenCSD,  DienTich, MaMDSD,DiaChiDat,HoCSD,TenCSD,NamSinh,SoCMND,DaDK,DuDKCG,SoVaoSoGCN,SoPhatHanhGCN,DiaDanhO,DiaChiChuSD,LoaiDuLieu)";
                        mySQL = mySQL + " Values( '" + GlobalDefining.strMaXa + "'";

                        if (rowCSDOld["SH_BD"].ToString() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["SH_BD"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["Ma_Thua"].ToString() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Ma_Thua"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (HoVaTenCu.Trim() != string.Empty)
                        {
                            mySQL = mySQL + ",'" + HoVaTenCu.Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["Dien_Tich"].ToString().Trim() != string.Empty)
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Dien_Tich"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["Ma_MDSD"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Ma_MDSD"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        // Unlike the external pass, the full place name is kept here, commas
                        // included.
                        if (rowCSDOld["Dia_Danh"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Dia_Danh"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["HO_CSD"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["HO_CSD"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", 'Kh«ng râ' ";
                        }
                        if (rowCSDOld["TEN_CSD"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["TEN_CSD"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", 'Tªn' ";
                        }
                        if (rowCSDOld["NAM_SINH"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["NAM_SINH"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["SO_CMND"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["SO_CMND"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        // DaDangKy was recomputed by the reset and UpdateDaDangKy earlier in this
                        // method. The flag is written as an unquoted True or False literal.
                        if (Convert.ToBoolean(rowCSDOld["DaDangKy"].ToString()) == false)
                        {
                            mySQL = mySQL + ", False ";
                        }
                        else
                        {
                            mySQL = mySQL + ", True ";
                        }
                        if (Convert.ToBoolean(rowCSDOld["DuDieuKienCapGiay"].ToString()) == false)
                        {
                            mySQL = mySQL + ", False ";
                        }
                        else
                        {
                            mySQL = mySQL + ", True ";
                        }
                        if (rowCSDOld["SoGCN"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["SoGCN"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["SoPhatHanhGCN"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["SoPhatHanhGCN"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["Dia_danho"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["Dia_danho"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        if (rowCSDOld["DIA_CHI"].ToString().Trim() != "")
                        {
                            mySQL = mySQL + ",'" + rowCSDOld["DIA_CHI"].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            mySQL = mySQL + ", null ";
                        }
                        // LoaiDuLieu stays null for local-only rows.
                        mySQL = mySQL + ",  null)";
                        myLIS.DoSQL(mySQL);
                        // intDem is a class field, so it carries over between clicks. After 1001
                        // rows it returns to 0 and the bar resets, then PerformStep advances it by
                        // the bar's Step.
                        intDem++;
                        if (intDem > 1000)
                        {
                            intDem = 0;
                            proMain.Value = 0;
                        }
                        proMain.PerformStep();
                    }
                }
                // Disposing the table does not clear myLIS.oDataSet, which still holds it.
                dtbCSD1.Dispose();
            }

            proMain.Visible = false;
            MessageBox.Show("Đã Tạo xong So sánh thông tin từ phần mềm Tiền Giang GDS và dữ liệu Bản đồ!", GlobalDefining.messCaption);
        }
        #endregion events

        #region Support Func
        /// <summary>
        /// Marks a commune parcel as registered when its owner's Ma_CSD appears in ChuSD for the
        /// same commune with abs(DN) = 1. It never sets false, so callers reset the flag first.
        /// </summary>
        private void UpdateDaDangKy()
        {
            mySQL = "update ThuaDat set DaDangKy = True Where Ma_CSD  ";
            // abs makes both 1 and -1 match. Access stores a Yes value as -1, so DN of -1
            // qualifies as well as 1.
            mySQL = mySQL + " in (Select Distinct Ma_CSD from ChuSD Where abs(DN) = 1 and Ma_Xa = '" + GlobalDefining.strMaXa + "') and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
            bool a = myLIS.DoSQL(mySQL);
        }

        /// <summary>
        /// Parses a number and returns it as an invariant-culture SQL literal. Both callers require
        /// true before sending any statement.
        /// </summary>
        private static bool TryFormatNumber(string value, out string literal)
        {
            double number;
            // The current culture is tried first, then the invariant culture. Where the decimal
            // separator is a comma, "3,5" parses in the first try; "3.5" fails there because Float
            // allows no group separators, then gives 3.5 in the second.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                || double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                // Round-trip format with the invariant culture always uses "." for decimals and
                // drops trailing zeros and leading zeros, so 12.0 gives "12" and "045" gives "45".
                literal = number.ToString("R", CultureInfo.InvariantCulture);
                return true;
            }
            // An empty or non-numeric string fails both tries and yields a null literal with
            // false.
            literal = null;
            return false;
        }
        #endregion

    }
}
