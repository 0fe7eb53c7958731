/*
 * Copies each row of a previewed spreadsheet table into the parcel database for the commune code
 * in GlobalDefining.strMaXa. The import handler first adds the columns it needs, then walks
 * dtDuLieuExcel row by row. For each usable row it may update the owner in CHUSD and the parcel in
 * ThuaDat, and it may add a comparison row to SoSanhDuLieuBanDo. It finishes with a commune-wide
 * LoaiDon fill. LaSo decides which numeric cells may be written unquoted into SQL, and the second
 * handler clears the two flags that the import sets.
 */
using LIS.Components;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        #region Sự kiện Form
        //Lay thong tin tu phan mem thu ba
        private void btnLayTinh_Click(object sender, EventArgs e)
        {
            // The guard checks only the grid's binding, but the loop below reads dtDuLieuExcel, so
            // the two must describe the same data.
            if (dgvXemExcel.DataSource == null)
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
            else
            {
                // Cho bien ProgressBar hien thi
                prbThucHien.Visible = true;
                // i counts every row visited, valid or skipped, so it is both the row number shown
                // in the error prompt and the total in the final message.
                int i = 0;
                int j = 0;

                string ma_CSD = "";

                // These starting values never reach SQL, because every processed row resets ho and
                // ten before they are used.
                string ten = ".";
                string ho = ".";
                string tencu = "";
                int count;
                // The six ALTER statements run on every click, before any row is read, and add the
                // columns that the later UPDATE and INSERT statements name.
                strQuery = "alter table ThuaDat add GhiChuTongHopTrinh text(250) NULL";
                oProcessDB.DoSQL(strQuery);
                strQuery = "alter table SoSanhDuLieuBanDo add ToBDCu text(250) NULL";
                oProcessDB.DoSQL(strQuery);
                strQuery = "alter table SoSanhDuLieuBanDo add ThuaDatCu text(250) NULL";
                oProcessDB.DoSQL(strQuery);
                strQuery = "alter table SoSanhDuLieuBanDo add DienTichCu Double Null";
                oProcessDB.DoSQL(strQuery);
                strQuery = "alter table SoSanhDuLieuBanDo add GhiChuTongHopTrinh text(250) NULL";
                oProcessDB.DoSQL(strQuery);
                strQuery = "ALTER TABLE ThuaDat add DaDKTongHopTrinh YesNo Null";
                oProcessDB.DoSQL(strQuery);

                // Column map used below: 1 full owner name, 2 ToCu, 3 ThuaCu, 4 DienTichCu, 5
                // SoGCN, 6 SH_BD, 7 Ma_Thua, 8 DienTichPhapLy, 9 Ma_MDSD, 10 GhiChuTongHopTrinh.
                foreach (DataRow row in dtDuLieuExcel.Rows)
                {
                    i += 1;
                    // A row is imported only when both the map-sheet cell (6) and the parcel cell
                    // (7) have text; any other row goes to the Yes/No error prompt.
                    if (row[6].ToString().Trim() != "" && row[7].ToString().Trim() != "")
                    {
                        // ho and ten are cleared for each row, so a row with an empty name gets
                        // the fallback values. The SoSanhDuLieuBanDo insert below uses them.
                        ho = "";
                        ten = "";
                        if (row[1].ToString().Trim() != "")
                        {
                            tencu = row[1].ToString().Trim();
                            if (tencu != string.Empty)
                            {
                                // The name is split at its last space, for example "A B C" gives
                                // count 3, ho "A B" and ten " C", and the leading space is trimmed
                                // when ten is written. A one-word name has no space (count -1), so
                                // ho takes the whole name and ten becomes ".".
                                count = tencu.LastIndexOf(' ');
                                if (count > 0)
                                {
                                    ten = tencu.Substring(count);
                                    ho = tencu.Substring(0, count);
                                }
                                else
                                {
                                    ten = ".";
                                    ho = tencu;
                                }
                            }
                        }
                        // The owner record is found from map sheet and parcel number, and CHUSD is
                        // updated only when that lookup returns a non-empty code.
                        ma_CSD = clsTraCuu.Ma_CSDTheoMaBDMaThua(oProcessDB.oConnect, row[6].ToString().Trim(), row[7].ToString().Trim());
                        if (ma_CSD != string.Empty)
                        {
                            strQuery = "Update CHUSD Set ";
                            // DN follows chkCapNhatMDSD, the same checkbox that drives
                            // DaDKTongHopTrinh on ThuaDat below.
                            if (chkCapNhatMDSD.Checked == true)
                            {
                                strQuery += " DN =  true ";
                            }
                            else
                            {
                                strQuery += " DN =  false ";
                            }
                            // The owner name is overwritten only when column 1 has text, so an
                            // empty name cell keeps the stored name.
                            if (row[1].ToString().Trim() != "")
                            {
                                // Doubling single quotes keeps names inside the SQL literal, for
                                // example O'Hara is written as 'O''Hara'.
                                strQuery += " , HO_CSD = '" + clsChuyenFont.remove_char(ho.Trim().Replace("'", "''")) + "'";
                                strQuery += " , TEN_CSD = '" + clsChuyenFont.remove_char(ten.Trim().Replace("'", "''")) + "'";
                            }                                                        
                            strQuery += " Where Ma_CSD = '" + ma_CSD.Replace("'", "''") + "'";
                            strQuery += " and Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                            oProcessDB.DoSQL(strQuery);
                        }
                        // The two flag assignments always come first, so each optional part that
                        // follows can start with a comma.
                        strQuery = "Update ThuaDat Set ";
                        if (chkDuDieuKienCapGiay.Checked == true)
                        {
                            strQuery += " DuDieuKienCapGiay =  true ";

                        }
                        else
                        {
                            strQuery += " DuDieuKienCapGiay =  false ";
                        }
                        if (chkCapNhatMDSD.Checked == true)
                        {
                            strQuery += " ,DaDKTongHopTrinh =  true ";
                        }
                        else
                        {
                            strQuery += " ,DaDKTongHopTrinh =  false ";
                        }

                        // hotencu keeps the unsplit name for the HoVaTenCSD column of the insert.
                        string hotencu = row[1].ToString().Trim();
                        if (row[2].ToString().Trim() != "")
                        {
                            strQuery += ", ToCu = '" + row[2].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                        }

                        if (row[3].ToString().Trim() != "")
                        {
                            strQuery += ", ThuaCu = '" + row[3].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                        }

                        // Numeric cells are appended without quotes, so they are added only when
                        // LaSo accepts them and they are not "0". For example "0" or "12,5" leaves
                        // DienTichCu unchanged.
                        if (row[4].ToString().Trim() != "")
                        {
                            if (row[4].ToString().Trim() != "0" && LaSo(row[4].ToString().Trim()))
                            {
                                strQuery += ", DienTichCu = " + row[4].ToString().Trim() + "";
                            }
                        }
                        else
                        {
                        }

                        if (row[5].ToString().Trim() != "")
                        {
                            strQuery += " , SoGCN = '" + clsChuyenFont.remove_char(row[5].ToString().Trim().Replace("'", "''")) + "'";
                        }
                        else
                        {
                        }

                        if (row[8].ToString().Trim() != "")
                        {
                            if (row[8].ToString().Trim() != "0" && LaSo(row[8].ToString().Trim()))
                            {
                                strQuery += " , DienTichPhapLy = " + row[8].ToString().Trim() + "";
                            }
                        }
                        else
                        {
                        }

                        if (row[9].ToString().Trim() != "")
                        {
                            strQuery += " , Ma_MDSD = '" + row[9].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                        }

                        if (row[10].ToString().Trim() != "")
                        {
                            strQuery += " , GhiChuTongHopTrinh = '" + clsChuyenFont.remove_char(row[10].ToString().Trim().Replace("'", "''")) + "'";
                        }
                        else
                        {
                        }

                        // Map sheet and parcel number go into the WHERE clause unquoted, which is
                        // why the statement runs only after both pass LaSo.
                        strQuery += " Where SH_BD = " + row[6].ToString().Trim() + " and Ma_Thua = " + row[7].ToString().Trim() + "";
                        strQuery += " and Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                        // If either key fails to parse, this row's ThuaDat update is dropped, but
                        // the comparison insert below is still considered.
                        if (LaSo(row[6].ToString().Trim()) && LaSo(row[7].ToString().Trim()))
                        {
                            bool ketQua6 = oProcessDB.DoSQL(strQuery);
                        }

                        // The insert happens only when this check returns false. Values are
                        // appended in exactly the order of the 14-column list, so any added column
                        // needs its value at the same position.
                        if (kiemTraSoThuaTrongSoSanhDuLieuBanDo(row[6].ToString().Trim(), row[7].ToString().Trim()) == false)
                        {
                            strQuery = " INSERT INTO SoSanhDuLieuBanDo(Ma_Xa, ToBanDo,  ThuaSo, HoVaTenCSD,  DienTich, MaMDSD,HoCSD,TenCSD,ToBDCu,ThuaDatCu,DienTichCu,SoVaoSoGCN,GhiChuTongHopTrinh,LoaiDuLieu)";
                            strQuery += " Values( '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                            if (row[6].ToString().Trim() != "")
                            {
                                strQuery += ",'" + row[6].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }
                            if (row[7].ToString().Trim() != "")
                            {
                                strQuery += ",'" + row[7].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }
                            if (hotencu.Trim() != string.Empty)
                            {
                                strQuery += ",'" + clsChuyenFont.remove_char(hotencu.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }

                            // Unlike the ThuaDat update, the insert writes cells 8 and 4 quoted
                            // and without the LaSo check, and an empty cell becomes null.
                            if (row[8].ToString().Trim() != string.Empty)
                            {
                                strQuery += ",'" + row[8].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }
                            if (row[9].ToString().Trim() != "")
                            {
                                strQuery += ",'" + row[9].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }

                            // An empty ho or ten, as happens when column 1 is blank, is replaced
                            // by fixed fallback literals instead of null.
                            if (ho.Trim() != "")
                            {
                                strQuery += ",'" + clsChuyenFont.remove_char(ho.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery += ", 'Kh«ng râ' ";
                            }

                            if (ten != "")
                            {
                                strQuery += ",'" + clsChuyenFont.remove_char(ten.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery += ", 'Tªn' ";
                            }

                            if (row[2].ToString().Trim() != "")
                            {
                                strQuery += ",'" + row[2].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }

                            if (row[3].ToString().Trim() != "")
                            {
                                strQuery += ",'" + row[3].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }

                            if (row[4].ToString().Trim() != string.Empty)
                            {
                                strQuery += ",'" + row[4].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }

                            if (row[5].ToString().Trim() != "")
                            {
                                strQuery += ",'" + row[5].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }

                            if (row[10].ToString().Trim() != "")
                            {
                                strQuery += ",'" + clsChuyenFont.remove_char(row[10].ToString().Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                strQuery += ", null ";
                            }
                            // Every row inserted here is tagged 'DL EXCEL' in LoaiDuLieu.
                            strQuery += ",  'DL EXCEL')";
                            oProcessDB.DoSQL(strQuery);
                        }
                    }
                    else
                    {
                        // Choosing No returns at once, which skips the remaining rows, the LoaiDon
                        // fill and the completion message, while rows already written stay
                        // written.
                        if (MessageBox.Show("Lỗi từ file Excel dòng thứ tự = " + i + ". Nếu bỏ qua lỗi tiếp tục thì chọn Yes. Nếu thoát khỏi chọn No.", GlobalDefining.messCaption, MessageBoxButtons.YesNo,
                         MessageBoxIcon.Error) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // The bar only climbs while Value is below 100, so after the hundredth row it
                    // stays full.
                    if (prbThucHien.Value < 100)
                    {
                        prbThucHien.Value++;
                    }
                    else
                    {
                    }
                    j++;
                }
                // The fill covers every parcel of the commune whose LoaiDon is still null, not
                // only the parcels touched by this import.
                strQuery = "UPDATE ThuaDat set LoaiDon = 3  where loaidon is null and Ma_Xa ='" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                oProcessDB.DoSQL(strQuery);
                MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel! = " + i);
                // Cho bien ProgressBar an di
                prbThucHien.Value = 0;
                prbThucHien.Visible = false;
            }

        }

        /// <summary>
        /// The check is culture-independent: "12.5", " 7 " and "1e3" pass, while "12,5" and "1,234"
        /// fail because NumberStyles.Float allows no group separators. This matters because
        /// accepted text is pasted into SQL exactly as written.
        /// </summary>
        private static bool LaSo(string giaTri)
        {
            double so;
            return double.TryParse(giaTri, NumberStyles.Float, CultureInfo.InvariantCulture, out so);
        }

        /// <summary>
        /// Clears DuDieuKienCapGiay on every parcel and DN on every owner for the current commune,
        /// with no confirmation and regardless of which rows the import touched.
        /// </summary>
        private void btnXoaTatCa_Click(object sender, EventArgs e)
        {
            strQuery = "UPDATE  thuadat SET DuDieuKienCapGiay=false WHERE Ma_Xa ='" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
            oProcessDB.DoSQL(strQuery);
            strQuery = "UPDATE  CHUSD SET DN=false WHERE Ma_Xa ='" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
            oProcessDB.DoSQL(strQuery);
            MessageBox.Show("Đã cập nhật xong dữ liệu!");
        }
        #endregion
    }
}
