/*
 * Copies rows of a previewed spreadsheet table into the database when the transfer button is
 * clicked, one row at a time. For each row with both columns 9 and 8 filled, it may update the
 * matching CHUSD record, then updates the ThuaDat record keyed by those two columns, and may add a
 * row to SoSanhDuLieuBanDo. Each statement is built as SQL text from cell values, checkbox states
 * and GlobalDefining.strMaXa, and is run through oProcessDB.DoSQL. LaySo turns numeric cells into
 * invariant-culture literals for the SQL. Rows missing either key column raise a Yes/No prompt
 * that either skips the row or stops the transfer.
 */
using System;
using System.Data;
using A;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Globalization;

using LIS;
using LIS.Components;
namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac
    {

        /// <summary>
        /// Handles the transfer click. Columns are read by position, so the sheet layout must match
        /// these indexes: 0 label, 1 full name, 2 gender, 3 household flag, 4 and 5 address fields,
        /// 6 and 19 LoaiHoSo parts, 7 LoaiDon, 8 and 9 parcel keys, 10 area, 11 certificate, 12 to
        /// 18 and 20 further ThuaDat fields.
        /// </summary>
        private void brnChuyenDuLieu_Click(object sender, EventArgs e)
        {
            // The guard tests the grid's data source, but the loop reads rows from dtDuLieuExcel.
            if (this.dgvXemExcel.DataSource != null)
            {
                // The progress bar is shown only while rows are processed and is hidden again
                // after the completion message.
                this.prbThucHien.Visible = true;
                int i = 0;
                int j = 0;
                string strMaCSD = "";
                string strHoCSD = ".", strTenCSD = ".";
                string strHoVaTen = "";
                int intFindPos = 0;
                string strGCN = "";
                string strNoiCap = "";
                string so_hs_cu = "";
                string strMaMDSD = "";
                string strTenMDSD = "";
                string strMaLD = "";
                string strMaNguonGoc = "";
                string strDiaDanh = "";
                string strSoHieuThua = "";
                // Adds the LoaiHoSo column that the ThuaDat update below writes, so the column is
                // in place before any row is processed. The result of this call is not checked
                // before the loop starts.
                strQuery = "alter table ThuaDat add LoaiHoSo text(250) NULL";
                Boolean b = oProcessDB.DoSQL(strQuery);
                // i counts every row, skipped ones included, so the number in the prompts and the
                // final message is the row's position in the table.
                foreach (DataRow dr in dtDuLieuExcel.Rows)
                {
                    i = i + 1;
                    strSoHieuThua = dr[0].ToString().Trim();
                    // Columns 9 and 8 form the key for the CHUSD lookup, the ThuaDat WHERE clause
                    // and the comparison insert, so a row lacking either one goes to the prompt in
                    // the else branch.
                    if ((dr[9].ToString().Trim() != "") && (dr[8].ToString().Trim() != ""))
                    {
                        if (dr[1].ToString().Trim() != "")
                        {
                            // The split below assigns strHoCSD and strTenCSD on every processed
                            // row, so values from an earlier row never carry over.
                            strHoVaTen = dr[1].ToString().Trim();
                            if (strHoVaTen != String.Empty)
                            {
                                // The split is at the last space. For "X Y Z", LastIndexOf returns
                                // 3, so strTenCSD is " Z", with its leading space removed by later
                                // Trim calls, and strHoCSD is "X Y".
                                intFindPos = strHoVaTen.LastIndexOf(' ');

                                if (intFindPos > 0)
                                {
                                    // Substring(intFindPos) keeps the space itself, which is why
                                    // every later use of strTenCSD calls Trim first.
                                    strTenCSD = strHoVaTen.Substring(intFindPos);
                                    strHoCSD = strHoVaTen.Substring(0, intFindPos);
                                }
                                else
                                {
                                    // A name with no space inside goes whole into strHoCSD, with
                                    // "." as the given-name part. A space at index 0 cannot occur
                                    // here because the string was trimmed.
                                    strTenCSD = ".";
                                    strHoCSD = strHoVaTen;
                                }
                            }
                        }
                        else
                        {
                            // An empty name leaves both parts empty. The CHUSD update then skips
                            // the name columns, and the comparison insert uses its placeholder
                            // literals.
                            strHoCSD = "";
                            strTenCSD = "";
                        }
                        // The owner code is looked up from the two key columns. An empty result
                        // skips only the CHUSD update; the ThuaDat update further down still runs.
                        strMaCSD = clsTraCuu.MaCSD(oProcessDB.oConnect, dr[9].ToString().Trim(), dr[8].ToString().Trim());
                        // The SET list always starts with DN, so each later field is added with a
                        // leading comma.
                        if (strMaCSD != string.Empty)
                        {
                            strQuery = "Update CHUSD Set ";
                            // The same checkbox also sets DaDKTongHopTrinh in the ThuaDat update
                            // below.
                            if (chkCapNhatMDSD.Checked)
                            {
                                strQuery = strQuery + " DN =  true ";
                            }
                            else
                            {
                                strQuery = strQuery + " DN =  false ";
                            }

                            // The name columns are written only when the sheet gives a name, so an
                            // empty cell keeps the stored owner name.
                            if (dr[1].ToString().Trim() != "")
                            {
                                strQuery = strQuery + " , HO_CSD = '" + clsChuyenFont.ToUnsignVN(strHoCSD.Trim().Replace("'", "''")) + "'";
                                strQuery = strQuery + " , TEN_CSD = '" + clsChuyenFont.ToUnsignVN(strTenCSD.Trim().Replace("'", "''")) + "'";
                            }

                            // LayMaDTSD receives column 14, which is also the land-use code
                            // written to ThuaDat. When that cell is empty, MA_DTSD is set to '1'.
                            if (dr[14].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ", MA_DTSD = '" + LayMaDTSD(dr[14].ToString().Trim()) + "'";
                            }
                            else
                            {
                                strQuery = strQuery + ", MA_DTSD =  '1' ";
                            }
                            // Gender mapping: "1", "Nam" or "nam" gives true, any other non-empty
                            // text gives false, and an empty cell gives true.
                            if (dr[2].ToString().Trim() != "")
                            {
                                if (dr[2].ToString().Trim() == "1" || dr[2].ToString().Trim() == "Nam" || dr[2].ToString().Trim() == "nam")
                                {
                                    strQuery = strQuery + ", Gioi_Tinh =  true ";
                                }
                                else
                                {
                                    strQuery = strQuery + ", Gioi_Tinh =  False ";
                                }
                            }
                            else
                            {
                                strQuery = strQuery + ", Gioi_Tinh =  True ";
                            }
                            // Any one of the listed exact values marks the owner as household
                            // head. Everything else, empty included, stores false.
                            if ((dr[3].ToString().Trim() == "1") || (dr[3].ToString().Trim() == "Hộ") || (dr[3].ToString().Trim() == "Hé") || (dr[3].ToString().Trim() == "hộ") || (dr[3].ToString().Trim() == "hé"))
                            {
                                strQuery = strQuery + ", ChuHo = True";
                            }
                            else
                            {
                                strQuery = strQuery + ", ChuHo = False";
                            }
                            // "Xâm canh" in column 4 stores that literal and takes Dia_Chi from
                            // column 5. Any other text becomes Dia_DanhO with Dia_Chi set to null.
                            // An empty column 4 leaves both columns unchanged.
                            if (dr[4].ToString().Trim() != "")
                            {
                                if (dr[4].ToString().Trim() == "Xâm canh")
                                {
                                    strQuery = strQuery + ", Dia_DanhO = 'Xâm canh'";
                                    strQuery = strQuery + ", Dia_Chi = '" + clsChuyenFont.ToUnsignVN(dr[5].ToString().Trim()).Replace("'", "''") + "'";
                                }
                                else
                                {
                                    strQuery = strQuery + ", Dia_DanhO = '" + clsChuyenFont.ToUnsignVN(dr[4].ToString().Trim()).Replace("'", "''") + "'";
                                    strQuery = strQuery + ", Dia_Chi = null ";
                                }
                            }
                            else
                            {
                            }
                            // The update is limited to the found owner code within the current
                            // commune code, GlobalDefining.strMaXa.
                            strQuery = strQuery + " Where Ma_CSD = '" + strMaCSD + "'";
                            strQuery = strQuery + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            oProcessDB.DoSQL(strQuery);
                        }
                        //Ghi thông tin vào bảng Thửa Đất.
                        strQuery = "Update ThuaDat Set ";
                        // The first SET item is always present, so the optional fields below can
                        // each start with a comma.
                        if (chkDuDieuKienCapGiay.Checked)
                        {
                            strQuery = strQuery + " DuDieuKienCapGiay =  true ";
                        }
                        else
                        {
                            strQuery = strQuery + " DuDieuKienCapGiay =  false ";
                        }
                        // This is the same checkbox that set DN in CHUSD above.
                        if (chkCapNhatMDSD.Checked)
                        {
                            strQuery = strQuery + " ,DaDKTongHopTrinh =  true ";
                        }
                        else
                        {
                            strQuery = strQuery + " ,DaDKTongHopTrinh =  false ";
                        }
                        // The raw full name is kept here for the HoVaTenCSD value of the
                        // comparison insert, which takes it unsplit.
                        string strGiaoSoTK = dr[1].ToString().Trim();
                        // LoaiHoSo joins columns 6 and 19 with a hyphen, so "A" and "B" give
                        // "A-B". Column 19 alone is ignored, and an empty column 6 clears LoaiHoSo
                        // to null.
                        if (dr[6].ToString().Trim() != "")
                        {
                            if (dr[19].ToString().Trim() != "")
                            {
                                strDiaDanh = dr[6].ToString().Trim() + "-" + dr[19].ToString().Trim();
                            }
                            else
                            {
                                strDiaDanh = dr[6].ToString().Trim();
                            }
                            strQuery = strQuery + ", LoaiHoSo = '" + clsChuyenFont.ToUnsignVN(strDiaDanh).Replace("'", "''") + "'";
                        }
                        else
                        {
                            strQuery = strQuery + ", LoaiHoSo = null ";
                        }
                        // LoaiDon is written unquoted, so LaySo must return a number literal.
                        // Unparseable text falls back to "0", the same value used for an empty
                        // cell.
                        if (dr[7].ToString().Trim() != "")
                        {
                            strQuery = strQuery + ", LoaiDon = " + LaySo(dr[7].ToString().Trim(), "0");
                        }
                        else
                        {
                            strQuery = strQuery + ", LoaiDon = 0 ";
                        }
                        // The area is written only when the cell is non-empty, not the exact text
                        // "0", and parseable. Otherwise DienTichPhapLy keeps its stored value.
                        // "0.0" is not caught by the text check and writes 0.
                        if (dr[10].ToString().Trim() != "")
                        {
                            if (dr[10].ToString().Trim() != "0")
                            {
                                string strDienTich = LaySo(dr[10].ToString().Trim(), "");
                                if (strDienTich != "")
                                {
                                    strQuery = strQuery + " , DienTichPhapLy = " + strDienTich;
                                }
                            }

                        }

                        //Giay chung nhan
                        if (dr[11].ToString().Trim() != "")
                        {
                            // so_hs_cu keeps the full certificate text, while strGCN loses any
                            // issuer prefix.
                            so_hs_cu = dr[11].ToString().Trim();
                            strGCN = so_hs_cu;
                            strNoiCap = "";
                            // A one-letter prefix T or H is checked first, then a two-letter CH,
                            // CS or CT. "T123" gives issuer "T" and number "123", and "CH0456"
                            // gives "CH" and "0456". A value of length 1, such as "T", skips the
                            // split.
                            if (strGCN.Length > 1)
                            {

                                strNoiCap = strGCN.Substring(0, 1);
                                if ((strNoiCap == "T") || (strNoiCap == "H"))
                                {
                                    strGCN = strGCN.Substring(1);
                                }
                                else
                                {
                                    strNoiCap = "";
                                    // A value of exactly two characters, such as "CH", is never
                                    // split, because a number must remain after the prefix.
                                    if (strGCN.Length > 2)
                                    {
                                        strNoiCap = strGCN.Substring(0, 2);
                                        if ((strNoiCap == "CH") || (strNoiCap == "CS") || (strNoiCap == "CT"))
                                        {
                                            strGCN = strGCN.Substring(2);
                                        }
                                        else
                                        {
                                            strNoiCap = "";
                                        }
                                    }
                                }
                            }
                            // When no prefix matched, the whole text becomes SoGCN and the issuer
                            // defaults to 'CH' below.
                            strQuery = strQuery + " , SoGCN = '" + clsChuyenFont.ToUnsignVN(strGCN.Trim()).Replace("'", "''") + "'";

                            // These three statements run only when column 11 is non-empty. An
                            // empty column 11 leaves SoGCN and NoiCapGCN unchanged.
                            if (strNoiCap != "")
                            {
                                strQuery = strQuery + " , NoiCapGCN = '" + clsChuyenFont.ToUnsignVN(strNoiCap.Trim()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                strQuery = strQuery + " , NoiCapGCN = 'CH'";
                            }
                        }
                        else
                        {
                        }
                        if (dr[12].ToString().Trim() != "")
                        {
                            strQuery = strQuery + " , SoPhatHanhGCN = '" + clsChuyenFont.ToUnsignVN(dr[12].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        if (dr[13].ToString().Trim() != "")
                        {
                            strQuery = strQuery + " , Dia_Danh = '" + clsChuyenFont.ToUnsignVN(dr[13].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        // The land-use code is written as given, and the name and category looked
                        // up from it by clsTraCuu are written as returned. An empty column 14
                        // leaves all three columns unchanged.
                        if (dr[14].ToString().Trim() != "")
                        {
                            strMaMDSD = dr[14].ToString().Trim();
                            strQuery = strQuery + " , Ma_MDSD = '" + dr[14].ToString().Trim().Replace("'", "''") + "'";
                            strTenMDSD = clsTraCuu.TenMDSD(oProcessDB.oConnect, strMaMDSD);
                            strMaLD = clsTraCuu.MaLD(oProcessDB.oConnect, strMaMDSD);
                            strQuery = strQuery + " , Ma_LD = '" + strMaLD + "'";
                            strQuery = strQuery + " , MDSDKiemKe = '" + strTenMDSD + "'";
                        }
                        else
                        {
                        }
                        if (dr[15].ToString().Trim() != "")
                        {
                            strQuery = strQuery + " , HanSuDung = '" + clsChuyenFont.ToUnsignVN(dr[15].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        // The short origin code comes from column 17. The full origin text comes
                        // from column 16 when present, or else from a lookup on the code.
                        if (dr[17].ToString().Trim() != "")
                        {
                            strQuery = strQuery + " , NguonGocTat = '" + clsChuyenFont.ToUnsignVN(dr[17].ToString().Trim()).Replace("'", "''") + "'";
                            if (dr[16].ToString().Trim() == "")
                            {
                                strMaNguonGoc = clsTraCuu.MaND(oProcessDB.oConnect, dr[17].ToString().Trim());
                                strQuery = strQuery + " , NguonGoc = '" + strMaNguonGoc + "'";
                            }
                            else
                            {
                                strQuery = strQuery + " , NguonGoc = '" + clsChuyenFont.ToUnsignVN(dr[16].ToString().Trim()).Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            // With no origin code in the sheet, both origin columns get fixed
                            // default values instead of keeping the stored ones.
                            strQuery = strQuery + " , NguonGocTat = 'CNQ-KTT'";
                            strQuery = strQuery + " , NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                        }

                        if (dr[18].ToString().Trim() != "")
                        {
                            strQuery = strQuery + " , GhiChu = '" + clsChuyenFont.ToUnsignVN(dr[18].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        if (dr[20].ToString().Trim() != "")
                        {
                            strQuery = strQuery + " , GhiChuTongHopTrinh = '" + clsChuyenFont.ToUnsignVN(dr[20].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {

                        }
                        // The parcel keys go through LaySo because they are compared unquoted. If
                        // either fails to parse, the condition compares with NULL, which in SQL
                        // matches no row, so nothing is updated.
                        strQuery = strQuery + " Where SH_BD = " + LaySo(dr[9].ToString().Trim(), "NULL") + " and Ma_Thua = " + LaySo(dr[8].ToString().Trim(), "NULL");
                        strQuery = strQuery + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        // The returned flag is not read. The comparison insert below runs whatever
                        // the update did.
                        Boolean bln = oProcessDB.DoSQL(strQuery);

                        // The comparison row is added only when TonTaiThuaSoSanh returns false for
                        // the same map-sheet and parcel text.
                        if (TonTaiThuaSoSanh(dr[9].ToString().Trim(), dr[8].ToString().Trim()) == false)
                        {
                            // Fifteen columns are listed. The values appended below must keep
                            // exactly this order and count, ending with the fixed LoaiDuLieu
                            // marker.
                            strQuery = " INSERT INTO SoSanhDuLieuBanDo(Ma_Xa, ToBanDo,  ThuaSo, HoVaTenCSD,  DienTich, MaMDSD,HoCSD,TenCSD,DiaChiDat,SoVaoSoGCN,SoPhatHanhGCN,DiaDanhO,DiaChiChuSD,GhiChuTongHopTrinh,LoaiDuLieu)";
                            strQuery = strQuery + " Values( '" + GlobalDefining.strMaXa + "'";
                            if (dr[9].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + dr[9].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            if (dr[8].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + dr[8].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            // HoVaTenCSD takes the unsplit name, while HoCSD and TenCSD further
                            // down take the split parts.
                            if (strGiaoSoTK.Trim() != string.Empty)
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(strGiaoSoTK.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }

                            // The area is inserted as the quoted cell text, not through LaySo, so
                            // a value skipped by the ThuaDat update may still appear here.
                            if (dr[10].ToString().Trim() != string.Empty)
                            {
                                strQuery = strQuery + ",'" + dr[10].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            if (dr[14].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + dr[14].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }

                            // An empty name part is replaced by a fixed placeholder literal. A
                            // one-word name gives "." as TenCSD, because only an empty string
                            // triggers the placeholder.
                            if (strHoCSD.Trim() != "")
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(strHoCSD.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", 'Kh«ng râ' ";
                            }
                            if (strTenCSD != "")
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(strTenCSD.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", 'Tªn' ";
                            }
                            if (dr[13].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(dr[13].ToString().Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            // SoVaoSoGCN takes the full column-11 text, with any T, H, CH, CS or
                            // CT prefix still attached.
                            if (dr[11].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(dr[11].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            if (dr[12].ToString().Trim() != string.Empty)
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(dr[12].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            if (dr[4].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(dr[4].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            if (dr[5].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(dr[5].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            if (dr[20].ToString().Trim() != "")
                            {
                                strQuery = strQuery + ",'" + clsChuyenFont.ToUnsignVN(dr[20].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery = strQuery + ", null ";
                            }
                            // Closes the VALUES list with the marker that tags these rows as
                            // coming from the spreadsheet.
                            strQuery = strQuery + ",  'DL EXCEL')";
                            b = oProcessDB.DoSQL(strQuery);
                        }

                    }
                    else
                    {
                        // The row number and column-0 label identify the faulty row. Yes skips it
                        // and goes on. No returns at once, so the completion message and the
                        // progress-bar reset never run.
                        DialogResult dsslg = MessageBox.Show("Lỗi từ file Excel dòng thứ tự = " + i + "-" + strSoHieuThua + ". Nếu bỏ qua lỗi tiếp tục thì chọn Yes. Nếu thoát khỏi chọn No.", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (dsslg == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // The bar advances one step per row until its value reaches 100 and then stays
                    // there, so tables longer than 100 rows show a full bar early.
                    if (this.prbThucHien.Value < 100)
                    {
                        this.prbThucHien.Value = prbThucHien.Value + 1;
                    }
                    else
                    {

                    }
                    j = j + 1;
                }
                // Reports the count of rows visited and the column-0 label of the last row,
                // skipped rows included.
                MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel! = " + i + "-" + strSoHieuThua);
                prbThucHien.Value = 0;
                this.prbThucHien.Visible = false;
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Turns cell text into a numeric SQL literal or returns strMacDinh. Callers choose the
        /// fallback: "0" for LoaiDon, "" to skip the area, and "NULL" for the WHERE keys.
        /// </summary>
        private static string LaySo(string strGiaTri, string strMacDinh)
        {
            double dbl;
            // Parsing uses the invariant culture with NumberStyles.Float. "12.5" passes, "1e3"
            // gives 1000, and "1,5" fails because thousands separators are not allowed. NaN and
            // infinity parse successfully, so they are rejected here to keep the SQL numeric.
            if (double.TryParse(strGiaTri, NumberStyles.Float, CultureInfo.InvariantCulture, out dbl) && !double.IsNaN(dbl) && !double.IsInfinity(dbl))
            {
                // The round-trip format always writes a dot as decimal separator, whatever the
                // machine culture, so 12.5 becomes "12.5".
                return dbl.ToString("R", CultureInfo.InvariantCulture);
            }
            // Returned unchanged for empty, non-numeric, NaN or infinite input.
            return strMacDinh;
        }

        /// <summary>
        /// Disposes componentContainer only on an explicit dispose and only when it exists, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.componentContainer != null))
            {
                this.componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
