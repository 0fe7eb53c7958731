/*
 * Builds the text of one SQL INSERT into the ThuaDat table from the current values of the form's
 * text boxes, combo boxes and check boxes. Text values are wrapped in single quotes after each
 * embedded quote is doubled, either by sqlText or by an inline Replace, and empty inputs mostly
 * become SQL null or a fixed literal. The statement is built in the form-level strSQL string,
 * which is reset at the start of each getStrSQL call and then returned. The 67 values match the 67
 * listed columns only by position, so every block must append exactly one comma-led item. The
 * visibility of chk_chon_dat picks between two runs of value blocks, and both runs have the same
 * length.
 */
using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Nhan doi dau nhay don trong gia tri dua vao chuoi sql
        /// </summary>
        private static String sqlText(object value)
        {
            // Converts the value with Convert.ToString and doubles each single quote, so O'Ha
            // becomes O''Ha and reads back as one quote inside '...'. A null object becomes an
            // empty string, which gives '' in the statement. Unlike most inline Replace calls in
            // getStrSQL, the text is not trimmed.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Sinh cau lenh sql de insert
        /// </summary> 
        private String getStrSQL()
        {
            // The plain assignment throws away whatever an earlier call left in strSQL, so the
            // method can be called again and again. The column order fixed here sets the order in
            // which every later block must append its value.
            strSQL = "Insert into ThuaDat(Ma_CSD, SH_BD, Ma_Thua, Ma_Xa,Dia_Danh, MA_MDSD, Ma_LD, MDSDKiemKe, MDSDQuyHoach, ";
            strSQL += " MDSDDatO, MDSDChiTiet, MDSDChiTiet2, Dien_Tich, ";
            strSQL += " MDSDCu,ToCu,ThuaCu,ThuaCuTach,DienTichCu, NguoiSDCu, HanSuDung,";
            strSQL += " NguonGoc, NguonGocTat,  NguonGocDatO, NguonGocTat2, HanSuDungDatO,  HanSuDung2, DienTichTho, DienTich2,  ";
            strSQL += " HanCheQSDD, ThuaSo, SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu, CoQuanCapCu, LyDo,";
            strSQL += " GiayToKemTheo,QuaTrinhThayDoi, SoPhatHanhGCN, SoGCN,NgayCapGCN, SoHoSoGoc, NoiCapGCN,  ";
            strSQL += " GhiChu, ThoiDiemBienDong,DienTichThoCu,HanSuDungCu,LoaiDon,HinhThucSoHuu,KyHieuBienDong, ";
            strSQL += " HanCheQSDThuaLienKe ,NgayDangKyLanDau, NgayVaoSoDiaChinh, GiayToVeNguonGoc   ,";
            strSQL += " MaVach, MaVachCu,DiaChiChuCu , ChuyenMotPhanDT,TachHop,NamThanhLapBDCu,MSLoaiGCN, CanCuPhapLy,NghiaVuTaiChinh, ";
            strSQL += " DaDangKy, KhuDanCu, MucDichChinh, SuDungChung, DuDieuKienCapGiay ) ";

            // These are the first three values: Ma_CSD through sqlText, then the sheet and parcel
            // numbers, trimmed before quoting. Only this fragment opens without a leading comma;
            // every later fragment starts with one, which keeps the separators right.
            strSQL += " Values( '" + sqlText(Ma_CSD) + "','" +
                                    txt_so_hieu_to_BD.Text.Trim().Replace("'", "''") + "','" +
                                    txt_so_hieu_thua_BD.Text.Trim().Replace("'", "''") + "'";
            // The fourth value is the commune code from GlobalDefining.strMaXa, read from
            // application-wide state rather than from a control on this form.
            strSQL += " ,'" + sqlText(LIS.Components.GlobalDefining.strMaXa) + "'";
           
            //Ngay thang 
            if (txt_thoi_diem_bien_dong.Text != String.Empty)
            {
                // The emptiness test is not trimmed, so text made only of spaces is still written
                // as a quoted string. Empty text becomes SQL null as the fifth value.
                strSQL += " ,'" + txt_thoi_diem_bien_dong.Text.Replace("'", "''") + "'";
            }
            else
            { 
                strSQL += ",null";
            }

            //Ma muc dich su dung moi
            if (cbo_muc_dich_SD_moi.Text.Trim() != String.Empty)
            {
                // When a purpose is chosen, getMaMDSD and getMaLD supply the sixth and seventh
                // values, always as a pair.
                strSQL += " ,'" + sqlText(getMaMDSD()) + "'";
                strSQL += " ,'" + sqlText(getMaLD()) + "'";
            }
            else
            {
                // With no purpose selected, the same two positions get the fixed literals 'BCS'
                // and '55' instead of null, so the count stays at two.
                strSQL += ", 'BCS', '55' ";
            }

            //Thoi han su dung tren thua
            if (cbo_thoi_han_SD.Text.Trim() != String.Empty)
            {
                // Empty combo text, after trimming, gives null; otherwise the getThoiHanSD result
                // is quoted without further trimming. This is the eighth value.
                strSQL += " ,'" + sqlText(getThoiHanSD()) + "'";
            }
            else
            {
                strSQL += ", null ";
            }

            //Thoi han su dung dat o
            if (cbo_thoi_han_SD_o.Text.Trim() != String.Empty)
            {
                // Same pattern as the block above, using getThoiHanSDO for the ninth value.
                strSQL += " ,'" + sqlText(getThoiHanSDO()) + "'";
            }
            else
            {
                strSQL += ", null ";
            }

            //Neu chon KDC hay dat tho cu
            if (chk_chon_dat.Visible == false)
            {
                // When chk_chon_dat is hidden, the three values are null, area, null, so the area
                // lands in the eleventh position. When it is shown, the area comes first at the
                // tenth, followed by the old certificate date and the issuing body. Both paths
                // append exactly three values.
                strSQL += ",null ";
                strSQL += ", '" + txt_dien_tich_tren_thua.Text.Trim().Replace("'", "''") + "'";
                strSQL += ",null ";
            }
            else //1 theo KDC
            {
                strSQL += ", '" + txt_dien_tich_tren_thua.Text.Trim().Replace("'", "''") + "'";
                strSQL += ", '" + txt_Ngay_CapGiayCu.Text.Trim().Replace("'", "''") + "'";
                strSQL += ", '" + cbo_coquan_capCu.Text.Trim().Replace("'", "''") + "'";
            }
            

            //Thoi han chuyen nhuong tren thua
            if (cbo_thoi_han_sd_dat_o.Text.Trim() != String.Empty)
            {
                // The quoted value ends with a trailing space, which SQL ignores between items.
                // This is the thirteenth value.
                strSQL += " ,'" + cbo_thoi_han_sd_dat_o.Text.Trim().Replace("'", "''") + "' ";
            }
            else
            {
                strSQL += ",null ";
            }
            //Nguoi SDCu; Ho_ten' or Ten_dangkys
            if (txt_nhap_lai_noi_SD_cu.Text.Trim() != String.Empty)
            {
                //NguoiSDCu; Ho_ten
                strSQL += " ,'" + txt_nhap_lai_noi_SD_cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                // An empty previous-user name gives null as the fourteenth value.
                strSQL += ",null";
            }

            //Nguoi SD Cu; CMND
            if (txt_han_SD_cu.Text.Trim() != "")
            {
                strSQL += ", '" + txt_han_SD_cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",  null ";
            }

            //Nguon Goc
            if (cbo_Nguon_Goc_SD.Text.Trim() != String.Empty)
            {
                strSQL += ",'" + cbo_Nguon_Goc_SD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }
            //Nguon Goc dat o
            if (txt_Nguon_Goc_SD_O.Text.Trim() != "")
            {
                // This is the seventeenth value. Like its neighbours, the block adds exactly one
                // item whichever side of the if runs.
                strSQL += ",'" + txt_Nguon_Goc_SD_O.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }

            if (txt_nguon_goc_tat2.Text.Trim() != String.Empty)
            {
                strSQL += ", '" + txt_nguon_goc_tat2.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }
            
            //Dien tich tho nguoi cu
            if (txt_Dien_tich_tho_nguoi_cu.Text.Trim() != "")
            {
                // This is the nineteenth value. After it, the chk_chon_dat branch below supplies
                // positions twenty through twenty-eight.
                strSQL += ", '" + txt_Dien_tich_tho_nguoi_cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }
            


            //Loai don
            string ck = getLoaiDon();
            // getLoaiDon is called before the branch, but its result is used only when
            // chk_chon_dat is hidden; the shown branch takes the application type from txt_don_so.
            // Each branch appends nine values.
            if (chk_chon_dat.Visible == false)
            {
                if (ck.Trim() != String.Empty)
                {
                    strSQL += " ,'" + ck.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ",null";
                }

                
                //KHieu bien dong
                if (txt_khieu_bien_dong_thua.Text.Trim() != String.Empty)
                {
                    strSQL += " ,'" + txt_khieu_bien_dong_thua.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ",null";
                }
                //Ho ten nguoi noi SD cu
                if (cbo_noi_dung_bien_dong.Text != "")
                {
                    // The test reads the untrimmed text while the value is trimmed, so text of
                    // only spaces is written as ''.
                    strSQL += ",'" + cbo_noi_dung_bien_dong.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", null ";
                }
                

                // These entries pad the hidden branch to nine values. The two unquoted zeros sit
                // in the same last two positions where the shown branch writes its formatted
                // numbers.
                strSQL += ", null ";
                strSQL += ", null ";
                strSQL += ", null ";
                strSQL += ", null ";

                strSQL += ", 0 ";
                strSQL += ", 0 ";
            }
            else
            {
                //Loai don
                if (txt_don_so.Text.Trim() != "")
                {
                    // Trimming is used only for the emptiness test; the stored value keeps any
                    // surrounding spaces.
                    strSQL += ", '" + txt_don_so.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ",  null";
                }

                //KHieu bien dong
                if (txt_khieu_bien_dong_thua.Text.Trim() != "")
                {
                    strSQL += ",  '" + txt_khieu_bien_dong_thua.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", null";
                }

                // The emptiness test is untrimmed, so text of only spaces passes and is written as
                // an empty quoted string after Trim.
                if (txt_dien_tich_tho_cu.Text != "")
                {
                    strSQL += ", '" + txt_dien_tich_tho_cu.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ",   null ";
                }

                //Ho ten nguoi noi SD cu
                if (cbo_noi_dung_bien_dong.Text != "")
                {
                    strSQL += ",   '" + cbo_noi_dung_bien_dong.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ",   null ";
                }
            

                //Thua cu tach
                if (chk_thua_SD_Cu_Thong_Nhat.Text != "")
                {
                    // The value comes from the check box's Text, not from its Checked state.
                    strSQL += ", '" + chk_thua_SD_Cu_Thong_Nhat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ",   null ";
                }

                if (txt_nguon_goc_tat.Text != "")
                {
                    strSQL += ",  '" + txt_nguon_goc_tat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ",  null ";
                }

                if (txt_ghi_chu_bien_dong.Text.Trim() != "")
                {
                    strSQL += ",'" + txt_ghi_chu_bien_dong.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSQL += ", null";
                }

                //Qua trinh thay doi
                if (txt_qua_trinh_sinh_bien_dong.Text.Trim() != "")
                {
                    // A failed parse leaves quaTrinh at 0. TryParse reads with the current
                    // culture, but the output uses the invariant culture, so the number always has
                    // a point and one decimal and is written unquoted. For example, "3" becomes
                    // 3.0 and "abc" becomes 0.0. A decimal comma in the output would split this
                    // into two SQL items.
                    double quaTrinh = 0;
                    double.TryParse(txt_qua_trinh_sinh_bien_dong.Text.Trim(), out quaTrinh);
                    strSQL += ",  " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}", quaTrinh) + " ";
                }
                else
                { 
                    // Empty input gives an unquoted 0, matching the filler zero in the hidden
                    // branch.
                    strSQL += ",  0 "; 
                }

                //Nam thanh lap bien dong
                if (txt_khu_dan_cu.Text.Trim() != "")
                {
                    double namThanhLap = 0;
                    double.TryParse(txt_khu_dan_cu.Text.Trim(), out namThanhLap);
                    // Same parse-and-format rule as the block above: unparsable text becomes 0.0,
                    // and empty text gives 0. This is the twenty-eighth value.
                    strSQL += ",  " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}", namThanhLap) + " ";
                }
                else
                {
                    strSQL += ",  0 "; 
                }
            
            }

            // Both branches rejoin here, and the values continue from position twenty-nine to
            // sixty-seven.
            if (txt_ket_qua_cam_bien.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + txt_ket_qua_cam_bien.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (cb_bien_dong_thua_hien_ngheo.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + cb_bien_dong_thua_hien_ngheo.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (cbo_hinh_the_dat.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + cbo_hinh_the_dat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_nguoi_cham_diem.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + txt_nguoi_cham_diem.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            //muc do vi pham
            if (cbo_muc_do_vi_pham.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + cbo_muc_do_vi_pham.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null ";
            }
            
            if (cbo_hinh_thuc_phat.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + cbo_hinh_thuc_phat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }
            //Muc phat
            if (txt_muc_phat.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + txt_muc_phat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_so_huu_rung.Text.Trim() != String.Empty)
            {
                // Appending with strSQL = strSQL + ... has the same effect as += used elsewhere.
                strSQL = strSQL + " ,'" + txt_so_huu_rung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null ";
            }

            if (cbo_doi_tuong_SD.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + cbo_doi_tuong_SD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null ";
            }

            if (txt_ma_noi_luu_ho_so.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_ma_noi_luu_ho_so.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null ";
            }

            if (txt_thong_tin_cap_gcn_clone.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_thong_tin_cap_gcn_clone.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (cbo_so_thu_tu.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + cbo_so_thu_tu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_ngay1.Text.Trim() != String.Empty)
            {
                // long.TryParse accepts only integer text, so the quoted value holds just digits
                // and an optional sign and needs no quote doubling. Zero, text such as 12a, or a
                // number too large for Int64 all become null. This is the forty-first value.
                long d = 0;
                long.TryParse(txt_ngay1.Text.Trim(), out d);
                if (d != 0)
                {
                    strSQL = strSQL + " ,'" + txt_ngay1.Text.Trim() + "'";
                }
                else
                {
                    strSQL += ",null";
                }
            }
            else
            {
                strSQL += ",null ";
            } 

            if (txt_tinh_trang_phan_dat.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_tinh_trang_phan_dat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null  ";
            }

            if (txt_Ho_so_goc.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_Ho_so_goc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null ";
            }

            if (txt_vi_tri_luu.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_vi_tri_luu.Text.Trim().Replace("'", "''") + "' ";
            }
            else
            {
                strSQL += ",null ";
            }

            if (txt_noi_dung_bao_dinh_chinh_bd.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + txt_noi_dung_bao_dinh_chinh_bd.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_so_serie_GCN.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_so_serie_GCN.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (cbo_so_GCN_CTrinh.Text.Trim() != String.Empty)
            {
                // SelectedValue is spliced in unquoted as a number, with no quote doubling. This
                // relies on the combo box having a selected item whenever its text is non-empty.
                // Empty text gives 0.
                strSQL += ", " + cbo_so_GCN_CTrinh.SelectedValue.ToString() + " ";
            }
            else
            {
                strSQL += ", 0";
            }

            if (cbo_tinh_thanh_can_doi.Text.Trim() != String.Empty)
            {
                strSQL += ", " + cbo_tinh_thanh_can_doi.SelectedValue.ToString() + " ";
            }
            else
            {
                // Empty text gives the fixed number 5 rather than null.
                strSQL += ", 5 ";
            }

            if (txt_ngay_nhan_ket_qua_cam_bien.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + ", '" + txt_ngay_nhan_ket_qua_cam_bien.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_color.Text.Trim() != String.Empty)
            {
                strSQL += " ,'" + txt_color.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null ";
            }            
                       
            //so de nghi
            if (txt_so_GDC.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + ", '" + txt_so_GDC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_chuyen_muc_dich0.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + ", '" + txt_chuyen_muc_dich0.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }
            if (txt_ngay_de_nghi.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_ngay_de_nghi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null ";
            }

            if (txt_nguoi_mua.Text.Trim() != String.Empty)
            {
                // The same integer gate as the earlier block applies: only a nonzero Int64 is
                // written, quoted as typed, and anything else becomes null.
                Int64 j = 0;
                Int64.TryParse(txt_nguoi_mua.Text.Trim(), out j);
                if (j != 0)
                {
                    strSQL = strSQL + " ,'" + txt_nguoi_mua.Text.Trim() + "'";
                }
                else
                {
                    strSQL += ",null";
                }
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_Ngay_cap_GCN.Text.Trim() != String.Empty)
            {
                long d = 0;
                // Only d decides the result. A zero or non-numeric entry becomes null, and a
                // nonzero integer is written quoted.
                bool isInt = long.TryParse(txt_Ngay_cap_GCN.Text.Trim(), out d);
                if (d != 0)
                {
                    strSQL = strSQL + " ,'" + txt_Ngay_cap_GCN.Text.Trim() + "'";
                }
                else
                {
                    strSQL += ",null";
                }
            }
            else
            {
                strSQL += ",null";
            }

            if (txt_ngay_do_bao_cod.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + " ,'" + txt_ngay_do_bao_cod.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ",null";
            }
            
            //ngay vao so
            if (txt_ngay_vao_so.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + ",'" + txt_ngay_vao_so.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }

            //Khong thay doi
            if (chk_khong_thay_doi.Checked == true)
            {
                // The check box maps to an unquoted 1 or 0.
                strSQL += " , 1 ";
            }
            else
            {
                strSQL += " , 0 ";
            }

            if (txt_Ly_do.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + ",'" + txt_Ly_do.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }

            if (cb_kl_bien_dong.Text != "")
            {
                // SelectedValue goes through sqlText, so a null selection becomes ''. Empty combo
                // text gives the fixed '11'.
                strSQL = strSQL + ",'" + sqlText(cb_kl_bien_dong.SelectedValue) + "'";
            }
            else
            {
                strSQL += ", '11' ";
            }


            if (txt_ket_qua_kiem_tra.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + ",'" + txt_ket_qua_kiem_tra.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }

            if (txt_nguoi_kiem_tra.Text.Trim() != String.Empty)
            {
                strSQL = strSQL + ",'" + txt_nguoi_kiem_tra.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL += ", null ";
            }
            //Lap ban trich do
            if (_chk_lap_ban_trich_do.Checked)
            {
                // This value is written as the bare word True or False, not as 1 or 0 like the
                // check box above.
                strSQL += " , True ";
            }
            else
            {
                strSQL += " , False ";
            }

            // bool.ToString yields True or False, the same unquoted words as the literals just
            // above. This supplies the sixty-fourth value.
            strSQL = strSQL + " , " + chk_chua_nop_tien.Checked.ToString();

            // Both getter results are always quoted and never null, so an empty result is written
            // as ''.
            strSQL = strSQL + ",  '" + sqlText(getNgayTraPhieu()) + "'";
            strSQL = strSQL + ",  '" + sqlText(getNgayLapSo()) + "'";

            if (chk_da_chuyen_du_lieu.Checked)
            {
                // This is the sixty-seventh and last value. The fragment also closes the VALUES
                // parenthesis, without which the statement would be incomplete.
                strSQL += " , True )";
            }
            else
            {
                strSQL += " , False )";
            }

            // The same text stays in strSQL after the method returns.
            return strSQL;
        }
    }
}
