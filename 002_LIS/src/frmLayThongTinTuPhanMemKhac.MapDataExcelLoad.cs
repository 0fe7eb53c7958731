/*
 * Moves parcel and owner data from the previewed worksheet (dt, shown in dgvHienThi) into the
 * THUADAT and CHUSD tables of the commune in C.GlobalDefining.strMaXa, with every statement built
 * as text and run through oPro. btnLoadExcel_Click stages each sheet row's full name, use code,
 * sheet number, parcel number and area in ThuaDat's DienTich…Cu, ThoiHanSoHuuCu, TenCongTrinhCu
 * and HinhThucSoHuuChungCu columns, flags owners with DN, and records rows that fnCheckSoSanh
 * rejects in SoSanhDuLieuBanDo. btnCapNhatDienTichSauDoDacDo_Click and
 * btnThemMoiChuSDKhongLayDuocTuBD_Click then work only from what that load left behind.
 * btnLoadExcel2016_Click writes issue numbers alone. fnGiaTriSo turns each key value into a number
 * or a quoted literal.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C = LIS.Components;
using System.Data.SQLite;
using System.Globalization;
using LIS.Components;
namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Copies the area staged by btnLoadExcel_Click into Dien_Tich. The staged sheet number
        /// (DienTichXayDungCu) and parcel number (DienTichSanCu) select the parcel, so this gives
        /// correct results only after a workbook load.
        /// </summary>
        private void btnCapNhatDienTichSauDoDacDo_Click(object sender, EventArgs e)
        {
            pbrProgress.Visible = true;
            // A non-null DienTichXayDungCu marks a parcel matched by the last load, because
            // btnLoadExcel_Click nulls that column for the whole commune before it writes matched
            // rows.
            sSQL = @"SELECT * from THUADAT Where DienTichXayDungCu is not null and Ma_Xa = '" + C.GlobalDefining.strMaXa + @"' order by SH_BD,Ma_Thua";
            oPro.ConnectDB(sSQL);
            if (oPro.oDataSet.Tables.Count > 0)
            {
                DataTable tb = oPro.oDataSet.Tables[0];
                if (tb.Rows.Count > 0)
                {
                    foreach (DataRow r in tb.Rows)
                    {
                        if (r["HinhThucSoHuuChungCu"].ToString().Trim() != String.Empty)
                        {
                            sSQL = @"Update ThuaDat set ";
                            sSQL = sSQL + @" Dien_Tich = '" + r["HinhThucSoHuuChungCu"].ToString().Replace("'", "''") + @"'";

                            // Example: staged sheet "12", parcel "345" and area "250.5" give
                            // Dien_Tich = '250.5' Where SH_BD = 12 and Ma_Thua = 345. fnGiaTriSo
                            // keeps the keys unquoted when they are numeric.
                            sSQL = sSQL + " Where SH_BD = " + fnGiaTriSo(r["DienTichXayDungCu"].ToString().Trim()) + " and Ma_Thua = " + fnGiaTriSo(r["DienTichSanCu"].ToString().Trim()) + @" And Ma_Xa = '" + C.GlobalDefining.strMaXa + @"' ";
                        }
                        oPro.DoSQL(sSQL);

                        // The bar counts from 0 to 100 and then restarts, so it shows activity
                        // rather than the share of rows done.
                        if (pbrProgress.Value < 100)
                        {
                            pbrProgress.Value += 1;
                        }
                        else
                        {
                            pbrProgress.Value = 0;
                        }
                    }
                }
                tb.Dispose();
                pbrProgress.Visible = false;
                // The message only appears when the query returned a table. When no rows match,
                // the bar is hidden and the message is still shown.
                MessageBox.Show("Đã Cập nhật xong Diện tích từ dữ liệu Bản đồ vào dữ liệu MELLAZA!", GlobalDefining.messCaption);
            }

        }

        /// <summary>
        /// Runs in two passes over the current commune. First it deletes owned parcels that the
        /// last workbook load did not match. Then it adds one new owner and one parcel for each row
        /// listed in SoSanhDuLieuBanDo.
        /// </summary>
        private void btnThemMoiChuSDKhongLayDuocTuBD_Click(object sender, EventArgs e)
        {
            pbrProgress.Visible = true;
            string sValue = "";
            string sValue1 = "";
            string sLoaiDoiTuong = "";
            string sMaDoiTuong = "";
            string sMaCSD = "";
            // The join keeps only parcels that have a CHUSD row and no staged sheet number. Each
            // one is deleted below. Their CHUSD rows are left in place.
            sSQL = @"SELECT  Ho_CSD, Ten_CSD,NAM_SINH,SO_CMND,Dia_danho,DIA_CHI,b.* from CHUSD a, THUADAT b  Where  a.Ma_CSD = b.Ma_CSD and DienTichXayDungCu is null and a.Ma_Xa = '" + C.GlobalDefining.strMaXa + @"' order by SH_BD,Ma_Thua";
            oPro.ConnectDB(sSQL);
            if (oPro.oDataSet.Tables.Count > 0)
            {
                DataTable tb = oPro.oDataSet.Tables[0];
                if (tb.Rows.Count > 0)
                {
                    foreach (DataRow r in tb.Rows)
                    {
                        sSQL = "Delete from THUADAT Where Ma_Thua = " + r["Ma_Thua"].ToString() + " and SH_BD = " + r["SH_BD"].ToString() + " and Ma_Xa = '" + C.GlobalDefining.strMaXa + @"'";
                        bool kq = oPro.DoSQL(sSQL);
                        // k is a field, so the count carries over between clicks. After every 1000
                        // deleted rows the bar is set back to 0 before stepping.
                        k++;
                        if (k > 1000)
                        {
                            k = 0;
                            pbrProgress.Value = 0;
                        }
                        pbrProgress.PerformStep();
                    }
                }
                tb.Dispose();
            }
            // btnLoadExcel_Click fills LoaiDuLieu with 'DL EXCEL', so this reads the sheet rows
            // that fnCheckSoSanh rejected.
            sSQL = @"SELECT * FROM SoSanhDuLieuBanDo where LoaiDuLieu is not null and Ma_Xa = '" + C.GlobalDefining.strMaXa + "'";
            sSQL += " ORDER BY ToBanDo, ThuaSo  ";
            oPro.ConnectDB(sSQL);
            if (oPro.oDataSet.Tables.Count > 0)
            {
                DataTable tb = oPro.oDataSet.Tables[0];
                if (tb.Rows.Count > 0)
                {
                    Int64 maCSD = 0;
                    // New owner codes continue upward from F_MaxCongDon's result. If that text is
                    // "1520", the rows get 1521, 1522 and so on. If it does not parse, TryParse
                    // leaves 0 and the first code is 1.
                    bool kq1 = Int64.TryParse(fun.F_MaxCongDon(oPro.oConnect), out maCSD);
                    foreach (DataRow r in tb.Rows)
                    {
                        maCSD += 1;
                        // txtMaCSD carries the code into both inserts for this row, so the owner
                        // and the parcel always get the same Ma_CSD.
                        txtMaCSD.Text = maCSD.ToString();
                        sLoaiDoiTuong = "";
                        if (txtMaCSD.Text != String.Empty)
                        {

                            // Blank name, address and place fields are stored as '.', a blank
                            // MaDTSD as '1', and DN and Gioi_Tinh as False. The nationality is
                            // fixed.
                            sValue = " INSERT INTO CHUSD ( Ma_Xa, MSCSDSH, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho,DIA_CHI, ";
                            sValue += " DN, Ma_CSD, Gioi_Tinh,  QuocTich )";
                            sValue = sValue + " Values ('" + C.GlobalDefining.strMaXa + "', 'SD', ";
                            if (r["MaDTSD"].ToString() != "")
                            {
                                sValue = sValue + " '" + r["MaDTSD"].ToString() + "',";
                            }
                            else
                            {
                                sValue += " '1',";
                            }

                            if (r["HoCSD"].ToString() != "")
                            {
                                sValue = sValue + " '" + r["HoCSD"].ToString().Trim().Replace("'", "''") + "',";
                            }
                            else
                            {
                                sValue += " '.',";
                            }

                            if (r["TenCSD"].ToString() != "")
                            {
                                sValue = sValue + " '" + r["TenCSD"].ToString().Trim().Replace("'", "''") + "',";
                            }
                            else
                            {
                                sValue += " '.',";
                            }

                            if (r["DiaDanhO"].ToString().Trim() != "")
                            {
                                sValue = sValue + " '" + r["DiaDanhO"].ToString().Trim().Replace("'", "''") + "',";
                            }
                            else
                            {
                                sValue += " '.',";
                            }

                            if (r["DiaChiChuSD"].ToString().Trim() != "")
                            {
                                sValue = sValue + " '" + r["DiaChiChuSD"].ToString().Trim().Replace("'", "''") + "',";
                            }
                            else
                            {
                                sValue += " '.',";
                            }

                            sValue += " False, ";
                            sValue = sValue + "'" + txtMaCSD.Text.Trim() + "'";

                            sValue += ",  False,  'Việt Nam')";

                            bool kq = oPro.DoSQL(sValue);

                            // The 22 listed columns must line up with the values appended below,
                            // in this order. A value added or removed in any branch shifts every
                            // later column.
                            sValue1 = " INSERT INTO THUADAT ( Ma_Xa, Ma_CSD, SH_BD, Ma_thua,  Dia_Danh, DIEN_TICH,HinhThucSuDungRieng, NguonGocTat, NguonGoc,LoaiDon,DuDieuKienCapGiay,MSLoaiGCN,";
                            sValue1 += "DonViCap, NoiCapGCN, KhuDanCu, MucDichChinh, SuDungChung, UyQuyenKy,  NguonGocDatO,";
                            sValue1 += " MA_MDSD,MDSDKiemKe,Ma_LD )";
                            sValue1 = sValue1 + " Values ('" + C.GlobalDefining.strMaXa + "','" + txtMaCSD.Text.Trim() + "','" + r["ToBanDo"].ToString() + "','" + r["ThuaSo"].ToString() + "'";
                            if (r["DiaChiDat"].ToString().Trim() != "")
                            {
                                sValue1 = sValue1 + ", '" + r["DiaChiDat"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                sValue1 += ", null ";
                            }

                            if (r["DienTich"].ToString() != "")
                            {
                                sValue1 = sValue1 + " ,'" + r["DienTich"].ToString() + "'";
                            }
                            else
                            {
                                sValue1 += ",null";
                            }

                            // The same DienTich value, or null, goes into both DIEN_TICH and
                            // HinhThucSuDungRieng.
                            if (r["DienTich"].ToString() != "")
                            {
                                sValue1 = sValue1 + " ,'" + r["DienTich"].ToString() + "'";
                            }
                            else
                            {
                                sValue1 += ",null";
                            }
                            sValue1 += " ,'CNQ-KTT'";
                            sValue1 += " ,'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                            sValue1 += ", 0,False,11";
                            // MaDTSD "1" gives DonViCap 2 and NoiCapGCN 'CS'. Any other value,
                            // blank included, gives 1 and 'CT'.
                            if (r["MaDTSD"].ToString().Trim() == "1")
                            {
                                sValue1 += ", 2, 'CS', ";
                            }
                            else
                            {
                                sValue1 += ", 1, 'CT', ";
                            }

                            // getMaMDSD_MDSD's value is written without quotes into KhuDanCu. A
                            // blank MaMDSD writes True.
                            if (r["MaMDSD"].ToString() != "")
                            {
                                sValue1 = sValue1 + " " + getMaMDSD_MDSD(r["MaMDSD"].ToString()).ToString() + " ,";
                            }
                            else
                            {
                                sValue1 += " True , ";
                            }
                            sValue1 += " '1', '0', True, ";
                            if (r["MaMDSD"].ToString() != "")
                            {
                                // NguonGocDatO gets 'CNQ-CTT' only for a trimmed use code longer
                                // than three characters. For example, a four-character code gets
                                // it and a three-character code gets null.
                                if (r["MaMDSD"].ToString().Trim().Length > 3)
                                {
                                    sValue1 += " 'CNQ-CTT'";
                                }
                                else
                                {
                                    sValue1 += " null";
                                }
                            }
                            else
                            {
                                sValue1 += " null";
                            }
                            if (r["MaMDSD"].ToString() != "")
                            {
                                sLoaiDoiTuong = r["MaMDSD"].ToString().Trim();
                            }
                            else
                            {
                                sLoaiDoiTuong = "BCS";
                            }
                            // These look-ups are keyed by the use code. sMaCSD here holds the
                            // getMA_LoaiDatBS_EditDoiTuong result, not the owner code in txtMaCSD.
                            sMaDoiTuong = fun.getMucDichSDBS_EditDoiTuong(oPro.oConnect, sLoaiDoiTuong);
                            sMaCSD = fun.getMA_LoaiDatBS_EditDoiTuong(oPro.oConnect, sLoaiDoiTuong);
                            // These three values fill MA_MDSD, MDSDKiemKe and Ma_LD. An empty
                            // look-up result falls back to the code itself. The 'BCS'/'55' branch
                            // is reached only when MaMDSD contains nothing but spaces, since a
                            // fully empty MaMDSD was already turned into "BCS" above.
                            if (sMaDoiTuong != "")
                            {
                                sValue1 = sValue1 + ",'" + sLoaiDoiTuong + "','" + sMaDoiTuong + "', '" + sMaCSD + "'";
                            }
                            else
                            {
                                if (sLoaiDoiTuong != "")
                                {
                                    sValue1 = sValue1 + ",'" + sLoaiDoiTuong + "','" + sLoaiDoiTuong + "', '" + sMaCSD + "'";
                                }
                                else
                                {
                                    sValue1 += ", 'BCS', 'BCS', '55' ";
                                }
                            }
                            sValue1 += " )";
                            kq1 = oPro.DoSQL(sValue1);
                        }
                        else
                        {
                            DialogResult message = MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai ! (To BD = " + r["ToBanDo"].ToString() + ", Thua = " + r["ThuaSo"].ToString(), GlobalDefining.messCaption);
                        }
                        if (pbrProgress.Value < 100)
                        {
                            pbrProgress.Value += 1;
                        }
                        else
                        {
                            pbrProgress.Value = 0;
                        }
                    }
                }
                tb.Dispose();
                pbrProgress.Visible = false;
                MessageBox.Show("Đã Thêm xong dữ liệu từ dữ liệu Bản đồ vào dữ liệu MELLAZA!", GlobalDefining.messCaption);
            }

        }




        /// <summary>
        /// Loads the previewed sheet into the commune's data and records rows for comparison. It
        /// must run before the area copy and the owner-adding pass, which read what it stages.
        /// </summary>
        private void btnLoadExcel_Click(object sender, EventArgs e)
        {
            // dt is filled by the preview, so a grid with no DataSource means there is nothing to
            // read.
            if (dgvHienThi.DataSource != null)
            {
                pbrProgress.Visible = true;
                int i = 0;
                int j = 0;
                string sMa = "";
                // These three resets clear LoaiDon, DN and the staging columns for the whole
                // commune. After the loop, only parcels found in the sheet hold values, which the
                // final LoaiDon = 3 update and the other two buttons rely on.
                sSQL = "UPDATE  thuadat SET LoaiDon=NULL WHERE Ma_Xa ='" + C.GlobalDefining.strMaXa + "'";
                oPro.DoSQL(sSQL);
                sSQL = "UPDATE  CHUSD SET DN=false WHERE Ma_Xa ='" + C.GlobalDefining.strMaXa + "'";
                oPro.DoSQL(sSQL);
                sSQL = "Update thuadat set DienTichXayDungCu = null, DienTichSanCu = null, TenCongTrinhCu = null, ThoiHanSoHuuCu = null, HinhThucSoHuuChungCu = null, KetCauCu = null Where Ma_Xa = '" + C.GlobalDefining.strMaXa + "'";
                oPro.DoSQL(sSQL);
                // The CREATE is issued on every run and its result is not checked. An existing
                // table keeps its rows, and the delete below clears only this commune's rows.
                sSQL = "CREATE TABLE  SoSanhDuLieuBanDo (MSSoSanh COUNTER,ToBanDo int,ThuaSo int, DienTich float,HoVaTenCSD text(250),MaMDSD text(100),Ma_Xa text(20),LoaiDuLieu text(50),HoCSD text(150),TenCSD text(150))";
                oPro.DoSQL(sSQL);
                sSQL = "Delete From SoSanhDuLieuBanDo Where Ma_Xa = '" + C.GlobalDefining.strMaXa + "'";
                oPro.DoSQL(sSQL);
                // Columns by position: 2 is the surname, 3 the given name, 4 the sheet number, 5
                // the parcel number, 6 the area, 7 the use code, 9 the issue number and 10
                // LoaiDon.
                foreach (DataRow r in dt.Rows)
                {
                    i++;
                    // A row needs both a sheet number and a parcel number. Otherwise the user is
                    // asked whether to go on.
                    if (r[4].ToString().Trim() != "" && r[5].ToString().Trim() != "")
                    {
                        // The owner code that fnMaDoiTuong returns for this sheet and parcel is
                        // flagged DN = true. Every other owner stays false from the reset.
                        sMa = fun.fnMaDoiTuong(oPro.oConnect, r[4].ToString().Trim(), r[5].ToString().Trim());
                        sSQL = @"Update CHUSD Set ";

                        sSQL += " DN =  true ";
                        sSQL = sSQL + " Where Ma_CSD = '" + sMa + "'";
                        sSQL = sSQL + " and Ma_Xa = '" + C.GlobalDefining.strMaXa + @"'";

                        oPro.DoSQL(sSQL);
                        sSQL = "Update ThuaDat Set ";
                        if (r[10].ToString().Trim() != "")
                        {
                            // A LoaiDon cell "2" writes 2 and a cell "x" writes 'x'. A blank cell
                            // writes 0, which keeps the parcel out of the final LoaiDon = 3
                            // update.
                            sSQL = sSQL + "  LoaiDon = " + fnGiaTriSo(r[10].ToString().Trim());
                        }
                        else
                        {
                            sSQL += "  LoaiDon =  0 ";
                        }
                        // The full name is the surname and given name joined by a space. When both
                        // are blank, the joined " " trims to empty and null is written.
                        string sValue = r[2].ToString().Trim() + " " + r[3].ToString().Trim();
                        if (sValue.Trim() != string.Empty)
                        {
                            sSQL = sSQL + ", TenCongTrinhCu = '" + sValue.Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ", TenCongTrinhCu = null ";
                        }

                        if (r[7].ToString().Trim() != "")
                        {
                            sSQL = sSQL + ", ThoiHanSoHuuCu = '" + r[7].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ", ThoiHanSoHuuCu = null ";
                        }

                        if (r[4].ToString().Trim() != "")
                        {
                            sSQL = sSQL + ", DienTichXayDungCu = '" + r[4].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ", DienTichXayDungCu = null ";
                        }
                        if (r[5].ToString().Trim() != "")
                        {
                            sSQL = sSQL + ", DienTichSanCu = '" + r[5].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ", DienTichSanCu = null ";
                        }

                        if (r[6].ToString().Trim() != "")
                        {
                            sSQL = sSQL + ", HinhThucSoHuuChungCu = '" + r[6].ToString().Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ", HinhThucSoHuuChungCu = null ";
                        }

                        // Example: sheet "12" and parcel "345" update only the row Where SH_BD =
                        // 12 and Ma_Thua = 345 in this commune. A parcel that is absent is simply
                        // not changed.
                        sSQL = sSQL + " Where SH_BD = " + fnGiaTriSo(r[4].ToString().Trim()) + " and Ma_Thua = " + fnGiaTriSo(r[5].ToString().Trim());
                        sSQL = sSQL + " and Ma_Xa = '" + C.GlobalDefining.strMaXa + @"'";
                        bool kq2 = oPro.DoSQL(sSQL);
                        // When fnCheckSoSanh returns false for the sheet and parcel, the row is
                        // copied into SoSanhDuLieuBanDo for btnThemMoiChuSDKhongLayDuocTuBD_Click
                        // to add later.
                        if (!fnCheckSoSanh(r[4].ToString().Trim(), r[5].ToString().Trim()))
                        {
                            // Value order: full name into HoVaTenCSD, column 6 into DienTich,
                            // column 7 into MaMDSD, column 2 into HoCSD and column 3 into TenCSD.
                            sSQL = " INSERT INTO SoSanhDuLieuBanDo(Ma_Xa, ToBanDo,  ThuaSo, HoVaTenCSD,  DienTich, MaMDSD,HoCSD,TenCSD,LoaiDuLieu)";
                            sSQL = sSQL + " Values( '" + C.GlobalDefining.strMaXa + @"'";
                            if (r[4].ToString().Trim() != "")
                            {
                                sSQL = sSQL + ",'" + r[4].ToString().Trim().Replace("'", "''") + @"' ";
                            }
                            else
                            {
                                sSQL += ", null ";
                            }

                            if (r[5].ToString().Trim() != "")
                            {
                                sSQL = sSQL + ",'" + r[5].ToString().Trim().Replace("'", "''") + @"' ";
                            }
                            else
                            {
                                sSQL += ", null ";
                            }
                            if (sValue.Trim() != string.Empty)
                            {
                                sSQL = sSQL + ",'" + sValue.Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                sSQL += ", null ";
                            }

                            if (r[6].ToString().Trim() != string.Empty)
                            {
                                sSQL = sSQL + ",'" + r[6].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                sSQL += ", null ";
                            }
                            if (r[7].ToString().Trim() != "")
                            {
                                sSQL = sSQL + ",'" + r[7].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                sSQL += ", null ";
                            }

                            if (r[2].ToString().Trim() != "")
                            {
                                sSQL = sSQL + ",'" + r[2].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                // A blank surname or given name is stored as a fixed placeholder
                                // text rather than null.
                                sSQL += ", 'Kh«ng râ' ";
                            }
                            if (r[3].ToString().Trim() != "")
                            {
                                sSQL = sSQL + ",'" + r[3].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                sSQL += ", 'Tªn' ";
                            }
                            // The 'DL EXCEL' tag gives LoaiDuLieu a value, which is the filter the
                            // owner-adding pass uses.
                            sSQL += ",  'DL EXCEL')";
                            bool kq3 = oPro.DoSQL(sSQL);
                        }
                    }
                    else
                    {
                        string message = "";
                        message = "ss";
                        // Answering No returns at once. The final LoaiDon = 3 update is then
                        // skipped and the progress bar stays visible.
                        if (MessageBox.Show("Lỗi từ file Excel dòng thứ tự = " + i + ". Nếu bỏ qua lỗi tiếp tục thì chọn Yes. Nếu thoát khỏi chọn No.", C.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }

                    }
                    if (pbrProgress.Value < 100)
                    {
                        pbrProgress.Value += 1;
                    }
                    else
                    {
                        pbrProgress.Value = 0;
                    }
                    j++;
                }
                // Parcels of the commune that no sheet row reached still have the null from the
                // reset, so they get LoaiDon 3.
                sSQL = "UPDATE ThuaDat set LoaiDon = 3  where loaidon is null and Ma_Xa ='" + C.GlobalDefining.strMaXa + "'";
                oPro.DoSQL(sSQL);
                MessageBox.Show(@"Đã cập nhật xong dữ liệu từ file Excel !");
                pbrProgress.Value = 0;
                pbrProgress.Visible = false;
            }
            else
            {
                MessageBox.Show(@"Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Writes only issue numbers (column 9) into SoPhatHanhGCN for the parcel named by columns
        /// 4 and 5. Nothing is reset first.
        /// </summary>
        private void btnLoadExcel2016_Click(object sender, EventArgs e)
        {
            if (dgvHienThi.DataSource != null)
            {
                pbrProgress.Visible = true;
                int i = 0;
                // When the box is checked, parcels with no LoaiDon get 3 before the loop. This
                // step does not depend on the sheet's contents.
                if (chkXoaTruocKhiXuLy.Checked == true)
                {
                    sSQL = "UPDATE ThuaDat set LoaiDon=3  where loaidon is null and Ma_Xa ='" + C.GlobalDefining.strMaXa + "'";
                    bool kq = oPro.DoSQL(sSQL);
                }
                foreach (DataRow r in dt.Rows)
                {
                    if (r[9].ToString().Trim() != "")
                    {
                        sSQL = "Update ThuaDat Set ";
                        // The cell text is converted by cbbSoPhatHanh.fnConvertID before its
                        // quotes are doubled. Rows with a blank column 9 are skipped.
                        sSQL = sSQL + "  SoPhatHanhGCN = '" + cbbSoPhatHanh.fnConvertID(r[9].ToString().Trim()).Replace("'", "''") + "'";
                        sSQL = sSQL + " Where SH_BD = " + fnGiaTriSo(r[4].ToString().Trim()) + " and Ma_Thua = " + fnGiaTriSo(r[5].ToString().Trim());
                        sSQL = sSQL + " and Ma_Xa = '" + C.GlobalDefining.strMaXa + @"'";
                        bool kq = oPro.DoSQL(sSQL);
                    }
                    if (pbrProgress.Value < 100)
                    {
                        pbrProgress.Value += 1;
                    }
                    else
                    {
                        pbrProgress.Value = 0;
                    }
                    i++;
                }
                MessageBox.Show(@"Đã cập nhật xong dữ liệu từ file Excel !");
                pbrProgress.Value = 0;
                pbrProgress.Visible = false;
            }
            else
            {
                MessageBox.Show(@"Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        /// <summary>
        /// Returns a value ready to drop into SQL. Text that parses as an invariant-culture decimal
        /// (sign, thousands commas and a point allowed) comes back as an invariant number.
        /// Examples: "1,234.5" gives 1234.5, and "12.50" stays 12.50 because decimal keeps its
        /// scale. Anything else, including an empty string, comes back quoted with its quotes
        /// doubled, so "3A" gives '3A'.
        /// </summary>
        private static string fnGiaTriSo(string sGiaTri)
        {
            decimal d;
            if (decimal.TryParse(sGiaTri, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                return d.ToString(CultureInfo.InvariantCulture);
            }
            return "'" + sGiaTri.Replace("'", "''") + "'";
        }
    }
}
