/*
 * Copies land-register rows and scanned-dossier data between database tables, using SQL statements
 * built as strings and run through ExecSQL, GetData or oPro. The methods share the fields strSQL,
 * xaID, dtTemp2 and cnn, and a progress bar stepped by demCapNhat. Update creates a quanLySoDienTu
 * record for the commune, then turns each SoDiaChinh row into a SoDienTu record and one or two
 * SoDienTuNguoi owner rows. btnCapNhat_Click widens Paper columns, adds HoSoQuet columns, resolves
 * xaID and runs further update steps. btnXoaHoSoQuet_Click drops the commune's Paper table and
 * deletes its scan records, and CapNhatTaiLieuDoDac links survey documents to parcels by map
 * sheet. xaID must be resolved through GetXaDKVB before any statement that quotes it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;
using System.Data.SqlClient;

namespace LIS
{
    public partial class frmUViLIS : Form
    {
        /// <summary>
        /// Update runs its SoDiaChinh query through oPro.ConnectDB and then reads the first table
        /// of oPro.oDataSet.
        /// </summary>
        ProcessData oPro = new ProcessData();
        /// <summary>
        /// Holds the statement currently being built; every method overwrites it before each
        /// ExecSQL call, so its text is only valid until the next assignment.
        /// </summary>
        string strSQL;

      
        /// <summary>
        /// Set from GetConnectstring at the start of each button handler, before the connection is
        /// created.
        /// </summary>
        string strConnect;
      
       
        /// <summary>
        /// Created and opened in both button handlers and closed at the end of their success path.
        /// </summary>
        SqlConnection cnn;
        /// <summary>
        /// Filled by GetData in CapNhatTaiLieuDoDac; only its first table is read.
        /// </summary>
        DataSet dsMobileField;
        /// <summary>
        /// Commune id returned by GetXaDKVB; it stays empty until a handler resolves it and is
        /// embedded through SqlText in the inserts, deletes and updates.
        /// </summary>
        string xaID = "";

        /// <summary>
        /// The table being iterated; Update and CapNhatTaiLieuDoDac each reassign it to their own
        /// query result.
        /// </summary>
        DataTable dtTemp2;
        TextBox txtXaID;
        ProgressBar prbCapNhat;
        /// <summary>
        /// Counts progress steps across the loops; once it passes 1000 it is reset and the bar
        /// value returns to 0, so the bar wraps rather than overflowing.
        /// </summary>
        int demCapNhat;

        /// <summary>
        /// Produces an N-prefixed Unicode SQL literal with single quotes doubled, e.g. O'Ha becomes
        /// N'O''Ha'; a null value throws on Replace.
        /// </summary>
        private static string SqlText(string value)
        {
            return "N'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Produces a bracketed identifier with any closing bracket doubled, e.g. Paper01 becomes
        /// [Paper01] and a]b becomes [a]]b].
        /// </summary>
        private static string TableName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }


        

        /// <summary>
        /// Copies the current commune's SoDiaChinh rows into SoDienTu and SoDienTuNguoi, one row at
        /// a time and in map-sheet then parcel order, stepping the progress bar once per row; xaID
        /// must already be set.
        /// </summary>
        void Update()
        {
            strSQL = "Insert into quanLySoDienTu( XaID, TrangThai) ";
            strSQL += " Values( " + SqlText(xaID) + ", 1)";
            bool b1 = ExecSQL(strSQL);
            // If the id lookup still yields "0" after the first insert, the insert is issued once
            // more.
            if (quanLySoDienTuId() == "0")
            {
                strSQL = "Insert into quanLySoDienTu( XaID, TrangThai) ";
                strSQL += " Values( " + SqlText(xaID) + ", 1)";
                b1 = ExecSQL(strSQL);
            }
            strSQL = "Select * from SoDiaChinh where MSXa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "' order by soToBanDo, soThua ";
            oPro.ConnectDB(strSQL);
            if (oPro.oDataSet.Tables.Count > 0)
            {
                dtTemp2 = oPro.oDataSet.Tables[0];
                foreach (DataRow dr in dtTemp2.Rows)
                {
                    // Statistical area is DIENTICH + dienTichDatO + dienTich2 rounded to one
                    // decimal; a value TryParse cannot read counts as 0. For example, 100.3 +
                    // 50.04 + empty gives 150.34, stored as 150.3.
                    double dblDienTichThongKe = 0;
                    double dblDienTichDatO = 0;
                    double.TryParse(dr["DIENTICH"].ToString(), out dblDienTichThongKe);
                    double.TryParse(dr["dienTichDatO"].ToString(), out dblDienTichDatO);
                    dblDienTichThongKe = dblDienTichThongKe + dblDienTichDatO;
                    double.TryParse(dr["dienTich2"].ToString(), out dblDienTichDatO);
                    dblDienTichThongKe += dblDienTichDatO;
                    dblDienTichThongKe = Math.Round(dblDienTichThongKe, 1);
                    strSQL = "Insert into SoDienTu(quanLySoDienTuId, thuaDatId, SoToBanDo, SoThua,  dienTich, diaChiThuaDat,  hinhThucSuDung ";
                    strSQL += " , taiLieuDoDacSuDung, loaiDat, thoiHanSuDung,  nguonGocSuDung, maNguonGocSuDung, hanCheSuDung , nghiaVuTaiChinh ";
                    strSQL += ", quyenSuDungHanCheThuaDatLienKe, thoiDiemKy   ";
                    strSQL += ",  fileName,  filePath, TrangThai )  ";
                    // The ids returned by quanLySoDienTuId and thuaDatId are placed unquoted, so
                    // they must already be valid SQL numbers.
                    strSQL += " Values(" + quanLySoDienTuId() + ", " + thuaDatId(dr["soToBanDo"].ToString(), dr["soThua"].ToString());
                    strSQL += ", " + SqlText(dr["soToBanDo"].ToString()) + ", " + SqlText(dr["soThua"].ToString());
                    // The invariant culture keeps the decimal point as '.', whatever the machine's
                    // locale is.
                    strSQL += " ," + dblDienTichThongKe.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    // Each text column follows the same rule: an empty value, including a database
                    // null whose ToString gives "", becomes SQL null; otherwise it becomes an
                    // N-quoted literal with quotes doubled.
                    if (dr["diaChiThuaDat"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["diaChiThuaDat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["hinhThucSuDung"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["hinhThucSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["taiLieuDoDacSuDung"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["taiLieuDoDacSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["loaiDat"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["loaiDat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["thoiHanSuDung"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["thoiHanSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["nguonGocSuDung"].ToString() != "")
                    {
                        // Keeps at most 250 characters of the text, cut before escaping.
                        if (dr["nguonGocSuDung"].ToString().Length > 250)
                        {
                            strSQL += " ,N'" + dr["nguonGocSuDung"].ToString().Substring(0, 250).Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += " ,N'" + dr["nguonGocSuDung"].ToString().Replace("'", "''") + "'";
                        }

                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["maNguonGocSuDung"].ToString() != "")
                    {
                        // The length is tested on the trimmed text before escaping. Longer values
                        // are cut to the first 48 characters before escaping.
                        if (dr["maNguonGocSuDung"].ToString().Trim().Length < 48)
                        {
                            strSQL += " ,N'" + dr["maNguonGocSuDung"].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += " ,N'" + dr["maNguonGocSuDung"].ToString().Trim().Substring(0, 48).Replace("'", "''") + "'";
                        }

                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["hanCheSuDung"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["hanCheSuDung"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["nghiaVuTaiChinh"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["nghiaVuTaiChinh"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["quyenSuDungHanCheThuaDatLienKe"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["quyenSuDungHanCheThuaDatLienKe"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["thoiDiemKy"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["thoiDiemKy"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["fileName"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["fileName"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["filePath"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["filePath"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    // The last value fills TrangThai with 1, matching the nineteen listed columns.
                    strSQL += "  ,1 )";
                    bool b11 = ExecSQL(strSQL);
                    string sSoDienTuId;
                    string sThuaDatId;
                    // The SoDienTu id is fetched by sosodientuid only after the insert above, and
                    // the value from nguoiId fills the NguoiId column.
                    sSoDienTuId = sosodientuid();
                    sThuaDatId = nguoiId(dr["soToBanDo"].ToString(), dr["soThua"].ToString());
                    strSQL = "Insert into SoDienTuNguoi(SoDienTuId, NguoiId, Ten, GiayTo, diaChi ";
                    strSQL += " , ThuTu, TrangThai )  ";
                    strSQL += " Values( " + sSoDienTuId + ", " + sThuaDatId;
                    if (dr["HoTen"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["HoTen"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["SoCMND"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["SoCMND"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    if (dr["DiaChi"].ToString() != "")
                    {
                        strSQL += " ,N'" + dr["DiaChi"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }
                    // The first owner is written with ThuTu 1 and TrangThai 1.
                    strSQL += " , 1 ,1 )";
                    b11 = ExecSQL(strSQL);
                    // A second owner row with ThuTu 2 is added only when HoTen2 is non-blank after
                    // trimming; blank HoTen2 rows get just one owner.
                    if (dr["HoTen2"].ToString().Trim() != "")
                    {
                        strSQL = "Insert into SoDienTuNguoi(SoDienTuId, NguoiId, Ten, GiayTo, diaChi ";
                        strSQL += " , ThuTu,  TrangThai )  ";
                        strSQL += " Values( " + sSoDienTuId + ", " + sThuaDatId;
                        if (dr["HoTen2"].ToString() != "")
                        {
                            strSQL += " ,N'" + dr["HoTen2"].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null";
                        }
                        if (dr["SoCMND2"].ToString() != "")
                        {
                            strSQL += " ,N'" + dr["SoCMND2"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null";
                        }
                        if (dr["DiaChi2"].ToString() != "")
                        {
                            strSQL += " ,N'" + dr["DiaChi2"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null";
                        }
                        strSQL += " , 2 ,1 )";
                        b11 = ExecSQL(strSQL);
                    }

                    // Progress advances once per register row, whether or not the inserts
                    // succeeded.
                    demCapNhat = demCapNhat + 1;
                    if (demCapNhat > 1000)
                    {
                        demCapNhat = 0;
                        prbCapNhat.Value = 0;
                    }
                    prbCapNhat.PerformStep();
                }
            }

        }

        /// <summary>
        /// After a Yes on the confirmation, drops the commune's Paper table and deletes its scan
        /// records; the scanned files themselves are left untouched, as the prompt states.
        /// </summary>
        private void btnXoaHoSoQuet_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn muốn xóa hồ sơ quét không?\nNếu bạn xoá thì các file hồ sơ quét vẫn còn nhưng dữ liệu hồ sơ quét của ViLIS sẽ mất! ", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Yes)
            {
                prbCapNhat.Visible = true;
                strConnect = GetConnectstring();
                // LoadDienTich runs before the connection is opened and outside the try block.
                LoadDienTich();
                try
                {
                    cnn = new SqlConnection(strConnect);
                    cnn.Open();
                    // The commune id comes from the text box when it holds text, otherwise from
                    // the global commune code.
                    if (txtXaID.Text != "")
                    {
                        xaID = GetXaDKVB(txtXaID.Text);
                    }
                    else
                    {
                        xaID = GetXaDKVB(GlobalDefining.strMaXa);
                    }
                    // The per-commune Paper table is dropped with the commune's HoSoQuet rows, their
                    // ThongTinHoSoQuet rows and the DanhSachHoSoQuet lists no dossier refers to any more.
                    strSQL = "Drop Table " + TableName("Paper" + GlobalDefining.strMaXa);
                    bool b2 = ExecSQL(strSQL);
                    // ThongTinHoSoQuet rows are deleted first because the subquery locates them
                    // through HoSoQuet rows that the next statement removes.
                    strSQL = "Delete from ThongTinHoSoQuet Where HoSoQuetID in (Select HoSoQuetID from HoSoQuet Where XaID = " + SqlText(xaID) + ")";
                    b2 = ExecSQL(strSQL);
                    strSQL = "Delete from HoSoQuet  Where XaID = " + SqlText(xaID);
                    bool b1 = ExecSQL(strSQL);
                    // Lists that no HoSoQuet row references any more are removed, including lists
                    // belonging to other communes.
                    strSQL = "Delete from DanhSachHoSoQuet Where DanhSachHoSoQuetID not in (Select DanhSachHoSoQuetID from HoSoQuet Where DanhSachHoSoQuetID is not null)";
                    b1 = ExecSQL(strSQL);
                    prbCapNhat.Value = 0;
                    MessageBox.Show("Đã xóa thông tin Hồ sơ quét Vilis.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cnn.Close();
                }
                catch
                {
                    // Any exception in the block, including one raised by a statement, shows this
                    // same connection message.
                    MessageBox.Show("Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
                // The progress bar is hidden whether the deletion succeeded or failed.
                prbCapNhat.Visible = false;
            }
        }

        /// <summary>
        /// Prepares the schema, resolves the commune id and runs the update steps, then reports
        /// completion.
        /// </summary>
        private void btnCapNhat_Click(object sender, EventArgs e)
        {
            prbCapNhat.Visible = true;
            strConnect = GetConnectstring();
            try
            {
                // Each schema change sits in its own try with an empty catch, so an exception from
                // one does not stop the later steps.
                strSQL = "ALTER TABLE " + TableName("Paper" + GlobalDefining.strMaXa) + "  ALTER COLUMN  FileName nvarchar(500) Null";
                bool blnAdd = ExecSQL(strSQL);
            }
            catch
            {
            }
            try
            {
                strSQL = "ALTER TABLE " + TableName("Paper" + GlobalDefining.strMaXa) + "  ALTER COLUMN  GhiChu nvarchar(1500) Null";
                bool blnAdd = ExecSQL(strSQL);
            }
            catch
            {
            }

            try
            {
                // Both column additions share one try, so an exception on KhoHoSo2 also skips
                // DayHoSo2.
                strSQL = "ALTER TABLE HoSoQuet add  KhoHoSo2 nvarchar(50) Null ";
                bool blnAdd = ExecSQL(strSQL);
                strSQL = "ALTER TABLE HoSoQuet add  DayHoSo2 nvarchar(50) Null ";
                blnAdd = ExecSQL(strSQL);
            }
            catch
            {
            }
            
            LoadDienTich();
            
            // The connection is opened only after the schema changes, and the commune id is
            // resolved before the survey documents are linked and CapNhatChuHo runs.
            cnn = new SqlConnection(strConnect);
            cnn.Open();
            if (txtXaID.Text != "")
            {
                xaID = GetXaDKVB(txtXaID.Text);
            }
            else
            {
                xaID = GetXaDKVB(GlobalDefining.strMaXa);
            }
            // Unlike the delete handler, no try wraps these steps, so an exception leaves cnn open
            // and the progress bar visible.
            capNhatMau14SoLuongThatSo();
            CapNhatChuHo();
            prbCapNhat.Value = 0;
            MessageBox.Show("Đã cập nhật xong thông tin Hồ sơ quét sang Vilis 2.0 \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            cnn.Close();
            prbCapNhat.Visible = false;
        }
       
        /// <summary>
        /// Sets ThuaDat.TaiLieuDoDacID from TaiLieuDoDac rows whose ketCauHem holds the commune
        /// code, matching parcels by map sheet within xaID, and then clears that ketCauHem marker.
        /// </summary>
        void CapNhatTaiLieuDoDac()
        {
            strSQL = " select Distinct SoBanVe,taiLieuDoDacId   ";
            strSQL += " from TaiLieuDoDac Where ketCauHem = N'" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
            GetData(strSQL);
            if (dsMobileField.Tables.Count > 0)
            {
                dtTemp2 = dsMobileField.Tables[0];
                foreach (DataRow dr in dtTemp2.Rows)
                {
                    // Rows with a blank id or sheet are skipped but still step the progress bar.
                    if (dr["TaiLieuDoDacID"].ToString().Trim() != "" && dr["SoBanVe"].ToString().Trim() != "" )
                    {
                        strSQL = "Update ThuaDat set TaiLieuDoDacID = " + SqlText(dr["TaiLieuDoDacID"].ToString().Trim());
                        strSQL = strSQL + " Where SoHieuToBanDo = " + SqlText(dr["SoBanVe"].ToString().Trim()) + " and XaID = " + SqlText(xaID);
                        // Only parcels with no document yet, null or 0, are changed; if two
                        // documents share a sheet, the first one processed fills those parcels.
                        strSQL += " and (TaiLieuDoDacID is null or TaiLieuDoDacID = 0) ";
                        bool b1 = ExecSQL(strSQL);
                    }
                    demCapNhat = demCapNhat + 1;
                    if (demCapNhat > 1000)
                    {
                        demCapNhat = 0;
                        prbCapNhat.Value = 0;
                    }
                    prbCapNhat.PerformStep();
                }
            }
            try
            {
                // Clearing the marker means a second run finds no rows to link for this commune.
                bool b1 = ExecSQL("update TaiLieuDoDac set ketCauHem = null Where ketCauHem = N'" + GlobalDefining.strMaXa.Replace("'", "''") + "'");
            }
            catch
            {
            }
        }
    }
}
