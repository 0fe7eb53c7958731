/*
 * Copies the records that match GlobalDefining.strMaXa from the source tables into the target
 * tables, one section after another inside a single frmViLis method. The sources are Dia_Danh,
 * ChiTietTaiLieuDoDac, CHUSD, DongChuSuDung, THUADAT joined with CHUSD and DangKy, DangKy and
 * MucDichSuDung. Each section reads its rows through frmViLis.objMyDataSet1.ConnectDB, builds one
 * INSERT per row in the shared static string frmViLis.GiaTriStrSQL, and passes it to
 * ket_noi_voi_co_so_du_lieu. The order of sections matters: ToDanPho rows must exist before
 * lay_to_dan_pho_id resolves addresses, and each Nguoi or ThuaDat insert is followed at once by a
 * newest-ID lookup that the next rows point to. The SoHieuGiayChungNhan and SoVaoSoGiayChungNhan
 * rows are written before the GiayChungNhan row looks up their IDs. Checkboxes widen or switch
 * column choices, and prb_Main with the shared counter intCt shows progress across all sections.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmViLis : Form
    {
        /// <summary>
        /// Runs every section in a fixed order with no enclosing transaction, so rows already
        /// inserted stay in place if a later step throws. Most statement results land in bolSuccess
        /// and are overwritten by the next statement. Only the Nguoi insert at 634 and the later
        /// Nguoi inserts guarding their ThongTinBoSung rows change what runs next. Only the
        /// ChiTietTaiLieuDoDac section and the ALTER TABLE statements are wrapped in try/catch. An
        /// exception anywhere else, such as a Convert.ToBoolean on a blank field, leaves the method
        /// at that point.
        /// </summary>
        private void add_the_menu_items_into_the_menu_strip()
        {
            // Serves as the running number for the DonDangKy section, where it is reset to 0
            // before that loop starts. It is also reset before the THUADAT loop.
            long i;
            ket_noi_voi_co_so_du_lieu("Update LoaiDoiTuong set TrangThai = 1 Where KyHieuLoaiDoiTuong = 'TCN'");
            bool bolSuccess = true;
            // bolSuccess is only a scratch holder here. Each call overwrites it, and none of these
            // three results is tested afterwards.
            bolSuccess = ket_noi_voi_co_so_du_lieu("Update loaiMucDichSuDung set chiTiet = 1 Where kyHieuMucDich = 'HNK'");
            bolSuccess = ket_noi_voi_co_so_du_lieu("Update loaiMucDichSuDung set chiTiet = 1 Where kyHieuMucDich = 'NTS'");
            // Only when strMaTinh is "14" is DanToc row 55 inserted, before any Nguoi rows are
            // written. DanTocId values for Nguoi are later copied raw from MSDanToc1 and
            // MSDanToc2, so this row has to exist first for those IDs to refer to it.
            if (GlobalDefining.strMaTinh == "14")
            {
                ket_noi_voi_co_so_du_lieu("INSERT INTO DanToc (DanTocID, tenDanToc ,trangThai) Values (55, N'Chua xac dinh', 1)");
            }
            //--------------
            //Lay danh sach thon
            //--------------
            frmViLis.GiaTriStrSQL = " select * from Dia_Danh Where Ma_Xa ='" + GlobalDefining.strMaXa + "'  order by TEN_DD, DD_ID ";
            // ConnectDB fills objMyDataSet1.oDataSet, which every section reuses. The Tables.Count
            // check skips the whole section when the query returned no table, for example when the
            // SELECT failed.
            frmViLis.objMyDataSet1.ConnectDB(frmViLis.GiaTriStrSQL);
            if (frmViLis.objMyDataSet1.oDataSet.Tables.Count > 0)
            {
                // objDataTable is a shared static field that each section repoints to its own
                // result. Nothing keeps an earlier section's rows once the next query runs.
                frmViLis.objDataTable = frmViLis.objMyDataSet1.oDataSet.Tables[0];
                // Holds the ThuTuSapXep value for the next ToDanPho row. It starts at 1 and rises
                // only for rows that are actually inserted, so skipped names leave no gap.
                int iNoPhanTram = 1;
                foreach (DataRow odr in frmViLis.objDataTable.Rows)
                {
                    if ((odr["Ten_DD"].ToString().Trim() != "Xâm canh") &&
                            (odr["Ten_DD"].ToString().Trim() != "Xâm canh") &&
                            (odr["Ten_DD"].ToString().Trim() != "Xâm canh"))
                    {
                        // The XaID value KhoaDonViHanhChinhXa is emitted as a quoted literal. The
                        // name is trimmed, and single quotes are doubled so a name containing an
                        // apostrophe still closes its N'...' literal correctly.
                        frmViLis.GiaTriStrSQL = "Insert into ToDanPho(XaID, TenToDanPho, ThuTuSapXep, TrangThai) values('" + KhoaDonViHanhChinhXa + "', ";
                        frmViLis.GiaTriStrSQL += " N'" + odr["Ten_DD"].ToString().Trim().Replace("'", "''") + "', " + iNoPhanTram + ", 1)";

                        bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);

                        iNoPhanTram += 1;
                        if (iNoPhanTram == 10) iNoPhanTram = 11;

                        // intCt is a form-level counter shared by all sections. It counts only
                        // rows that reached an INSERT, while PerformStep below also runs for
                        // skipped rows.
                        intCt += 1;
                        // Resets the progress bar to zero after 1001 counted rows. The pattern
                        // intCt > 1000, intCt = 0 is repeated in every section, so the bar cycles
                        // instead of filling once per section.
                        if (intCt > 1000)
                        {
                            intCt = 0;
                            this.prb_Main.Value = 0;
                        }
                    }
                    // Steps the bar for every source row, including rows skipped by the name
                    // check.
                    this.prb_Main.PerformStep();
                }
            }

            // The extended option adds exactly one "Xâm canh" ToDanPho row with order 10, whether
            // or not the source Dia_Danh table had such a row.
            if (this.chkChuyenThongTinMoRong.Checked)
            {
                frmViLis.GiaTriStrSQL = "Insert into ToDanPho(XaID, TenToDanPho, ThuTuSapXep, TrangThai) values('" + KhoaDonViHanhChinhXa + "', ";
                frmViLis.GiaTriStrSQL += " N'Xâm canh', 10, 1)";
                bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
            }
            //--------------
            //Lay danh sach loại tài liệu đo đạc
            //--------------
            try
            {
                // Everything in this section sits in a try with an empty catch. The first
                // exception, from the query or from any row, abandons the remaining
                // ChiTietTaiLieuDoDac rows silently, and the method continues at chuyen_dia_chi.
                frmViLis.GiaTriStrSQL = " select * from ChiTietTaiLieuDoDac Where MSXa ='" + GlobalDefining.strMaXa + "'  order by MSChiTietTaiLieuDoDac ";
                frmViLis.objMyDataSet1.ConnectDB(frmViLis.GiaTriStrSQL);
                if (frmViLis.objMyDataSet1.oDataSet.Tables.Count > 0)
                {
                    frmViLis.objDataTable = frmViLis.objMyDataSet1.oDataSet.Tables[0];
                    foreach (DataRow odr in frmViLis.objDataTable.Rows)
                    {
                        int intTyLe = 0;
                        bool bolOk = int.TryParse(odr["tyLe"].ToString(), out intTyLe);
                        // Values are matched to this column list only by position. The appends
                        // below must stay in exactly this order: ketCauHem, loaiTaiLieuDoDacId,
                        // donViDoDac, SoBanVe, tyLe, thoiDiemHoanThanhDo, donViNghiemThu,
                        // TrangThai.
                        frmViLis.GiaTriStrSQL = "Insert into TaiLieuDoDac(ketCauHem, loaiTaiLieuDoDacId, donViDoDac,SoBanVe, tyLe, thoiDiemHoanThanhDo, donViNghiemThu, TrangThai) ";
                        // By position, ketCauHem receives the strMaXa code as a quoted string.
                        frmViLis.GiaTriStrSQL += " values('" + GlobalDefining.strMaXa + "', ";
                        // loaiTaiLieuDoDacId takes MSTaiLieuDoDac unquoted, so it must be numeric
                        // text. A blank value falls back to 1.
                        if (odr["MSTaiLieuDoDac"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " " + odr["MSTaiLieuDoDac"].ToString() + ",";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " 1,";
                        }
                        // Text fields use the N'...' prefix so SQL Server reads them as Unicode
                        // literals. Blank fields become SQL null rather than an empty string.
                        if (odr["donViDoDac"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " N'" + odr["donViDoDac"].ToString() + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                        if (odr["SoBanVe"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " N'" + odr["SoBanVe"].ToString() + "', ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null, ";
                        }
                        if (odr["tyLe"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += intTyLe + " ,";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                        // Non-blank dates go through C2M before being quoted. Blank dates become
                        // null.
                        if (odr["thoiDiemHoanThanhDo"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " '" + C2M(odr["thoiDiemHoanThanhDo"].ToString()) + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                        if (odr["donViNghiemThu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " N'" + odr["donViNghiemThu"].ToString() + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }

                        // TrangThai is 1 on every inserted row, and this token closes the VALUES
                        // list.
                        frmViLis.GiaTriStrSQL += " 1 )";


                        bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                        // This uses the same shared counter and bar reset as the other sections.
                        // The step here runs only for rows that reached the insert.
                        intCt += 1;
                        if (intCt > 1000)
                        {
                            intCt = 0;
                            this.prb_Main.Value = 0;
                        }
                        this.prb_Main.PerformStep();
                    }
                }
            }
            catch
            {
            }
            // Runs after the ToDanPho and TaiLieuDoDac rows are in place and before any Nguoi rows
            // are written.
            chuyen_dia_chi();
            //--------------
            //Lay danh sach chủ sử dụng
            //--------------
            frmViLis.GiaTriStrSQL = " select * from CHUSD Where Ma_xa = '" + GlobalDefining.strMaXa + "' ";
            // The sort order fixes the order of the Nguoi inserts. That matters because
            // lay_nguoi_id_moi_nhat is asked for the newest ID right after each insert.
            frmViLis.GiaTriStrSQL += " order by  codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, Ma_CSD";
            frmViLis.objMyDataSet1.ConnectDB(frmViLis.GiaTriStrSQL);
            String strTrim, strTemp;
            if (frmViLis.objMyDataSet1.oDataSet.Tables.Count > 0)
            {
                frmViLis.objDataTable = frmViLis.objMyDataSet1.oDataSet.Tables[0];
                foreach (DataRow odr in frmViLis.objDataTable.Rows)
                {
                    // Two column-list variants exist. The extended one adds DiadanhO and SoNha
                    // after DiaChi, plus DN before QuocTichID21, and the value appends at 266 and
                    // 610 add the matching extra tokens.
                    if (!this.chkChuyenThongTinMoRong.Checked)
                    {
                        frmViLis.GiaTriStrSQL = " INSERT INTO Nguoi (XaID, LoaiDoiTuongID, HoTen, HoDem, TEN, DiaChi, ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL = " INSERT INTO Nguoi (XaID, LoaiDoiTuongID, HoTen, HoDem, TEN, DiaChi, DiadanhO, SoNha,  ";
                    }
                    // The rest of the column list is shared by both variants. Every token appended
                    // below fills these names strictly by position.
                    frmViLis.GiaTriStrSQL += " GioiTinh, NamSinh, NamMat, DanTocId, QuocTichID11, QuocTichID12,NguoiSuaID,  ";
                    frmViLis.GiaTriStrSQL += " HoTen2,Hodem2, Ten2,  NamSinh2,NamMat2, HoGiaDinh, voChongDongSuDung, InHoOngBa,  ";
                    frmViLis.GiaTriStrSQL += " DiaChi2,  GioiTinh2, DaChet, DaChet2,DanTocID2, chuaXacDinhGioiTinh2 ";
                    if (this.chkChuyenThongTinMoRong.Checked)
                    {
                        frmViLis.GiaTriStrSQL += " , DN ";
                    }
                    frmViLis.GiaTriStrSQL += "  , QuocTichID21, QuocTichID22, TrangThai) Values (";
                    frmViLis.GiaTriStrSQL += "'" + KhoaDonViHanhChinhXa + "', ";
                    // LoaiDoiTuongID comes from lay_loai_doi_tuong_id for Ma_DTSD and is inserted
                    // unquoted.
                    frmViLis.GiaTriStrSQL += lay_loai_doi_tuong_id(odr["Ma_DTSD"].ToString()) + ", ";
                    // Fills HoTen, HoDem and TEN. For HO_CSD "A B" and TEN_CSD "C" the values are
                    // 'A B C', 'A B' and 'C'. With no TEN_CSD the values are HO_CSD, HO_CSD and
                    // '.'. When Ma_CSD is "-1" or HO_CSD is blank, all three are '.'.
                    if (odr["Ma_CSD"].ToString() != "-1")
                    {
                        if (odr["HO_CSD"].ToString() != "")
                        {
                            strTrim = odr["HO_CSD"].ToString().Replace("'", "''");
                            if (odr["TEN_CSD"].ToString() != "")
                            {
                                strTemp = odr["TEN_CSD"].ToString().Replace("'", "''");
                                frmViLis.GiaTriStrSQL += "N'" + strTrim + " " + strTemp + "'";
                                frmViLis.GiaTriStrSQL += ",N'" + strTrim + "',N'" + strTemp + "', ";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += "N'" + strTrim + "'";
                                frmViLis.GiaTriStrSQL += ", N'" + strTrim + "'";
                                frmViLis.GiaTriStrSQL += ", N'.',";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " N'.', N'.', N'.',";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " N'.', N'.', N'.',";
                    }

                    // The initial true values do not survive. Boolean.TryParse always writes its
                    // out argument and writes false when the text is not "True" or "False". A
                    // blank DN, Gioi_Tinh, VoChong, ChuHo or GioiTinhDongSuDung therefore reads as
                    // false.
                    bool DN = true, GioiTinh = true, VoChong = true, ChuHo = true, gioiTinhDongSuDung = true;
                    bool b1 = bool.TryParse(odr["DN"].ToString(), out DN);
                    bool b2 = bool.TryParse(odr["Gioi_Tinh"].ToString(), out GioiTinh);
                    bool b3 = bool.TryParse(odr["VoChong"].ToString(), out VoChong);
                    bool b4 = bool.TryParse(odr["ChuHo"].ToString(), out ChuHo);
                    bool b5 = bool.TryParse(odr["GioiTinhDongSuDung"].ToString(), out gioiTinhDongSuDung);
                    // This suffix is appended to addresses built from SoNha and Dia_danho, with
                    // strTenXa quote-doubled ahead of time. For SoNha "12" and Dia_danho "X", the
                    // built text is "12 X, " followed by strTenXa.
                    String strThonVC = ", " + strTenXa.Replace("'", "''");
                    // DiaChi prefers DIA_CHI. The raw text is cut to its first 250 characters
                    // before quotes are doubled, so the stored value never exceeds 250 characters
                    // even if the literal grows.
                    if (odr["DIA_CHI"].ToString() != "")
                    {
                        strTrim = odr["DIA_CHI"].ToString();
                        if (strTrim.Length > 250)
                        {
                            frmViLis.GiaTriStrSQL += " N'" + strTrim.Substring(0, 250).Replace("'", "''") + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " N'" + strTrim.Replace("'", "''") + "',";
                        }
                    }
                    else
                    {
                        // With no DIA_CHI, the address is built from SoNha, Dia_danho and
                        // strThonVC. Dia_danho values equal to "Xâm canh" or blank produce null
                        // instead.
                        if (odr["Dia_danho"].ToString() != "")
                        {
                            if ((odr["Dia_danho"].ToString() != "Xâm canh") &&
                                (odr["Dia_danho"].ToString() != "Xâm canh") &&
                                (odr["Dia_danho"].ToString() != "Xâm canh"))
                            {
                                if (odr["SoNha"].ToString() != "")
                                {
                                    strTrim = odr["SoNha"].ToString().Replace("'", "''") + " " + odr["Dia_danho"].ToString().Replace("'", "''") + strThonVC;
                                }
                                else
                                {
                                    strTrim = odr["Dia_danho"].ToString().Replace("'", "''") + strThonVC;
                                }

                                if (strTrim != "")
                                {
                                    // strTrim is already quote-doubled, so the length check undoes
                                    // the doubling first. A 250-character address holding one
                                    // apostrophe is 251 characters escaped, 250 unescaped, and is
                                    // kept whole.
                                    if (strTrim.Replace("''", "'").Length > 250)
                                    {
                                        frmViLis.GiaTriStrSQL += " N'" + strTrim.Replace("''", "'").Substring(0, 250).Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        frmViLis.GiaTriStrSQL += " N'" + strTrim + "',";
                                    }
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " null,";
                                }
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }

                    // Extended values for DiadanhO and SoNha are copied as they are,
                    // quote-doubled, including "Xâm canh" values. Blank values give null.
                    if (this.chkChuyenThongTinMoRong.Checked)
                    {
                        if (odr["Dia_danho"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " N'" + odr["Dia_danho"].ToString().Replace("'", "''") + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }

                        if (odr["SoNha"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " N'" + odr["SoNha"].ToString().Replace("'", "''") + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }

                    // GioiTinh is 0 only when Gioi_Tinh parsed as false, which includes blank or
                    // unparsable text. Otherwise it is 1.
                    if (GioiTinh == false)
                    {
                        frmViLis.GiaTriStrSQL += " 0 ,";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 1 ,";
                    }

                    // Inner spaces are removed before the numeric test, so "19 85" is emitted as
                    // 1985. Text that IsNumeric rejects becomes null. The value is unquoted.
                    if (odr["NAM_SINH"].ToString() != "")
                    {
                        strTrim = odr["NAM_SINH"].ToString().Trim();
                        strTrim = strTrim.Replace(" ", "");
                        if (frmViLis.IsNumeric(strTrim))
                        {
                            frmViLis.GiaTriStrSQL += strTrim + ",";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // NamMat follows the same cleanup as NamSinh, and a value of "0" is stored as
                    // null rather than 0.
                    if (odr["NamMat"].ToString() != "")
                    {
                        String strNam = odr["NamMat"].ToString().Trim();
                        strNam = strNam.Replace(" ", "");
                        if (frmViLis.IsNumeric(strNam))
                        {
                            if (strNam != "0")
                            {
                                frmViLis.GiaTriStrSQL += strNam + ",";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // DanTocId is MSDanToc1 unquoted, or 1 when blank.
                    if (odr["MSDanToc1"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " " + odr["MSDanToc1"].ToString() + ",";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 1,";
                    }

                    // QuocTichID11 is fixed at 231 and QuocTichID12 at null for every row in this
                    // section.
                    frmViLis.GiaTriStrSQL += " 231,null,  ";

                    // By position, the NguoiSuaID column receives Ma_CSD as a quoted string, or
                    // '-1' when it is blank.
                    if (odr["Ma_CSD"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " '" + odr["Ma_CSD"].ToString() + "',";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " '-1',";
                    }

                    if (odr["HO_TEN(V/C)"].ToString() != "")
                    {
                        if (Convert.ToBoolean(odr["DongChuSuDung"].ToString()) == false)
                        {
                            frmViLis.GiaTriStrSQL += " N'" + odr["HO_TEN(V/C)"].ToString().Replace("'", "''") + "',";
                            int decLast = 0;
                            String strTemp2 = "";

                            String strChange = odr["HO_TEN(V/C)"].ToString();
                            // Splits at the last space. For "A B C", LastIndexOf gives 3, Hodem2
                            // becomes "A B" and Ten2 becomes " C" with its leading space kept.
                            // With no space, or a space only at index 0, Hodem2 holds the whole
                            // text and Ten2 is '.'.
                            decLast = strChange.LastIndexOf(' ');
                            if (decLast > 0)
                            {
                                strTemp2 = strChange.Substring(decLast).Replace("'", "''");
                                strTemp = strChange.Substring(0, decLast).Replace("'", "''");
                            }
                            else
                            {
                                strTemp2 = ".";
                                strTemp = strChange.Replace("'", "''");
                            }
                            frmViLis.GiaTriStrSQL += "N'" + strTemp + "',N'" + strTemp2 + "', ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null, null, null, ";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null, null, null, ";
                    }

                    // NamSinh2 is cleaned like NamSinh. It is null when NamSinhVC is blank,
                    // non-numeric, or DongChuSuDung is true.
                    if (odr["NamSinhVC"].ToString() != "")
                    {
                        if (Convert.ToBoolean(odr["DongChuSuDung"].ToString()) == false)
                        {
                            String strNam = odr["NamSinhVC"].ToString().Trim();
                            strNam = strNam.Replace(" ", "");
                            if (frmViLis.IsNumeric(strNam))
                            {
                                frmViLis.GiaTriStrSQL += strNam + ",";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // NamMat2 is cleaned like NamMat, with "0" stored as null, but unlike NamSinh2
                    // it does not depend on DongChuSuDung.
                    if (odr["NamMatVC"].ToString() != "")
                    {
                        String strNam = odr["NamMatVC"].ToString().Trim();
                        strNam = strNam.Replace(" ", "");
                        if (frmViLis.IsNumeric(strNam))
                        {
                            if (strNam != "0")
                            {
                                frmViLis.GiaTriStrSQL += strNam + ",";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // HoGiaDinh mirrors ChuHo. A blank ChuHo parsed as false gives 0.
                    if (ChuHo == false)
                    {
                        frmViLis.GiaTriStrSQL += " 0 ,";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 1 ,";
                    }

                    // voChongDongSuDung follows VoChong, but only when an HO_TEN(V/C) name exists.
                    // Without that name it is always 0.
                    if (odr["HO_TEN(V/C)"].ToString() != "")
                    {
                        if (VoChong == false)
                        {
                            frmViLis.GiaTriStrSQL += " 0 ,";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " 1 ,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 0 ,";
                    }

                    // InHoOngBa also mirrors ChuHo, so it always equals HoGiaDinh in this section.
                    if (ChuHo == false)
                    {
                        frmViLis.GiaTriStrSQL += " 0 ,";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 1 ,";
                    }

                    // DiaChi2 tries DiaChiVC, then DIA_CHI, then an address built from SoNha and
                    // Dia_danho. It is null when DongChuSuDung is true or no HO_TEN(V/C) name
                    // exists. This branch applies no 250-character cut.
                    if (Convert.ToBoolean(odr["DongChuSuDung"].ToString()) == false)
                    {
                        if (odr["HO_TEN(V/C)"].ToString() != "")
                        {
                            if (odr["DiaChiVC"].ToString() != "")
                            {
                                frmViLis.GiaTriStrSQL += " N'" + odr["DiaChiVC"].ToString().Replace("'", "''") + "',";
                            }
                            else
                            {
                                if (odr["DIA_CHI"].ToString() != "")
                                {
                                    frmViLis.GiaTriStrSQL += " N'" + odr["DIA_CHI"].ToString().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    if (odr["Dia_danho"].ToString() != "")
                                    {
                                        if ((odr["Dia_danho"].ToString() != "Xâm canh") &&
                                                (odr["Dia_danho"].ToString() != "Xâm canh") &&
                                                (odr["Dia_danho"].ToString() != "Xâm canh"))
                                        {
                                            if (odr["SoNha"].ToString() != "")
                                            {
                                                strTrim = odr["SoNha"].ToString().Replace("'", "''") + " " + odr["Dia_danho"].ToString().Replace("'", "''") + strThonVC;
                                            }
                                            else
                                            {
                                                strTrim = odr["Dia_danho"].ToString().Replace("'", "''") + strThonVC;
                                            }

                                            if (strTrim != "")
                                            {
                                                frmViLis.GiaTriStrSQL += " N'" + strTrim + "',";
                                            }
                                            else
                                            {
                                                frmViLis.GiaTriStrSQL += " null,";
                                            }
                                        }
                                        else
                                        {
                                            frmViLis.GiaTriStrSQL += " null,";
                                        }
                                    }
                                    else
                                    {
                                        frmViLis.GiaTriStrSQL += " null,";
                                    }
                                }
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // GioiTinh2 is chosen in three steps. If ChuHo is true and Ma_CSD is not "-1",
                    // it is the opposite of GioiTinh (GioiTinh false gives 1). Otherwise the same
                    // rule applies if VoChong is true. Otherwise gioiTinhDongSuDung is copied
                    // directly.
                    if ((ChuHo == true) && (odr["Ma_CSD"].ToString() != "-1"))
                    {
                        if (GioiTinh == false)
                        {
                            frmViLis.GiaTriStrSQL += " 1 ,";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " 0 ,";
                        }
                    }
                    else
                    {
                        if ((VoChong == true) && (odr["Ma_CSD"].ToString() != "-1"))
                        {
                            if (GioiTinh == false)
                            {
                                frmViLis.GiaTriStrSQL += " 1 ,";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " 0 ,";
                            }
                        }
                        else
                        {
                            if (gioiTinhDongSuDung == false)
                            {
                                frmViLis.GiaTriStrSQL += " 0 ,";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " 1 ,";
                            }
                        }
                    }

                    //DaChet,DaChet2
                    if (odr["NamMat"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " 1, ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 0,";
                    }

                    if (odr["NamMatVC"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " 1, ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 0,";
                    }

                    // DanTocID2 is MSDanToc2 unquoted when present and DongChuSuDung is false. In
                    // every other case it is 1.
                    if (odr["MSDanToc2"].ToString() != "")
                    {
                        if (Convert.ToBoolean(odr["DongChuSuDung"].ToString()) == false)
                        {
                            frmViLis.GiaTriStrSQL += " " + odr["MSDanToc2"].ToString() + ",";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " 1,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 1,";
                    }


                    // The first token fills chuaXacDinhGioiTinh2. In the extended list the second
                    // fills DN. Both are 0 only when DN parsed as false and Ma_CSD is not "-1";
                    // otherwise both are 1.
                    if (this.chkChuyenThongTinMoRong.Checked)
                    {
                        if ((DN == false) && (odr["Ma_CSD"].ToString() != "-1"))
                        {
                            frmViLis.GiaTriStrSQL += " 0, 0 , ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " 1, 1, ";
                        }
                    }
                    else
                    {
                        if ((DN == false) && (odr["Ma_CSD"].ToString() != "-1"))
                        {
                            frmViLis.GiaTriStrSQL += " 0,  ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " 1, ";
                        }
                    }
                    // QuocTichID21 is 231, QuocTichID22 is null, and TrangThai is 1, which closes
                    // the list.
                    frmViLis.GiaTriStrSQL += " 231, null,  ";
                    frmViLis.GiaTriStrSQL += " 1 )";
                    // A failed Nguoi insert skips this row's ThongTinBoSung, co-owner and address
                    // rows. Those rows would otherwise attach to whatever Nguoi ID happened to be
                    // newest. The bar still steps, but intCt is not incremented on this path.
                    bool bolNguoiOk = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                    if (!bolNguoiOk)
                    {
                        this.prb_Main.PerformStep();
                        continue;
                    }
                    // The new NguoiID is captured before any other Nguoi insert runs. The co-owner
                    // insert below changes the newest ID, yet the address link at 942 must still
                    // point at this row.
                    String strTemp3 = lay_nguoi_id_moi_nhat();

                    // Writes the first ThongTinBoSung row for the NguoiID just captured. The
                    // columns are filled by position, the same as the Nguoi insert.
                    frmViLis.GiaTriStrSQL = " INSERT INTO ThongTinBoSung(NguoiID, LoaiGiayTo,SoGiayTo,NgayCap, NoiCap,  ";
                    frmViLis.GiaTriStrSQL += " laThongTinCuaChuThe,LaThongTinChinh, TrangThai) Values ( ";
                    frmViLis.GiaTriStrSQL += strTemp3 + ",  ";

                    // When Ma_DTSD is "1", LoaiGiayTo copies LoaiGiayTo1 as it is. For other
                    // Ma_DTSD values, a LoaiGiayTo1 of "CMND" or blank is stored as null.
                    if (odr["Ma_DTSD"].ToString().Trim() == "1")
                    {
                        if (odr["LoaiGiayTo1"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " '" + odr["LoaiGiayTo1"].ToString() + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }
                    else
                    {
                        if ((odr["LoaiGiayTo1"].ToString().Trim() != "") &&
                             (odr["LoaiGiayTo1"].ToString().Trim() != "CMND"))
                        {
                            frmViLis.GiaTriStrSQL += " '" + odr["LoaiGiayTo1"].ToString() + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }

                    if (odr["SO_CMND"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " '" + odr["SO_CMND"].ToString() + "',";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // Ngay_Cap is passed through C2M and quoted. Blank gives null.
                    if (odr["Ngay_Cap"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " '" + C2M(odr["Ngay_Cap"].ToString()) + "',";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }
                    // When LoaiGiayTo1 is exactly "CMND", the place text is stored with "Công an "
                    // in front. This happens even for the rows where LoaiGiayTo itself was nulled
                    // above.
                    if (odr["CAP_TAI"].ToString() != "")
                    {
                        if (odr["LoaiGiayTo1"].ToString() == "CMND")
                        {
                            frmViLis.GiaTriStrSQL += " N'Công an " + odr["CAP_TAI"].ToString().Replace("'", "''") + "',";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " N'" + odr["CAP_TAI"].ToString().Replace("'", "''") + "',";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // This row is marked laThongTinCuaChuThe = 1, LaThongTinChinh = 1 and
                    // TrangThai = 1. Its result is stored but not checked.
                    frmViLis.GiaTriStrSQL += " 1, 1, 1)";
                    bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);


                    // When the HO_TEN(V/C) name sits on the same Nguoi row, its LoaiGiayTo2,
                    // CMNDVC, NgayCapVC and CapTaiVC data become a second ThongTinBoSung row on
                    // the same NguoiID. That row is marked laThongTinCuaChuThe = 0.
                    if (Convert.ToBoolean(odr["DongChuSuDung"].ToString()) == false)
                    {
                        if (odr["HO_TEN(V/C)"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL = " INSERT INTO ThongTinBoSung(NguoiID, LoaiGiayTo,SoGiayTo,NgayCap, NoiCap,  ";
                            frmViLis.GiaTriStrSQL += " laThongTinCuaChuThe,LaThongTinChinh, TrangThai) Values ( ";
                            frmViLis.GiaTriStrSQL += strTemp3 + ", ";

                            if (odr["Ma_DTSD"].ToString().Trim() == "1")
                            {
                                if (odr["LoaiGiayTo2"].ToString() != "")
                                {
                                    frmViLis.GiaTriStrSQL += " '" + odr["LoaiGiayTo2"].ToString() + "',";
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " null,";
                                }
                            }
                            else
                            {
                                if ((odr["LoaiGiayTo2"].ToString().Trim() != "") &&
                                     (odr["LoaiGiayTo2"].ToString().Trim() != "CMND"))
                                {
                                    frmViLis.GiaTriStrSQL += " '" + odr["LoaiGiayTo2"].ToString() + "',";
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " null,";
                                }
                            }

                            if (odr["CMNDVC"].ToString() != "")
                            {
                                frmViLis.GiaTriStrSQL += " '" + odr["CMNDVC"].ToString() + "',";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                            if (odr["NgayCapVC"].ToString() != "")
                            {
                                frmViLis.GiaTriStrSQL += " '" + C2M(odr["NgayCapVC"].ToString()) + "',";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                            if (odr["CapTaiVC"].ToString() != "")
                            {
                                if (odr["LoaiGiayTo2"].ToString() == "CMND")
                                {
                                    frmViLis.GiaTriStrSQL += " N'Công an " + odr["CapTaiVC"].ToString().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " N' " + odr["CapTaiVC"].ToString().Replace("'", "''") + "',";
                                }
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                            frmViLis.GiaTriStrSQL += " 0, 1, 1)";
                            bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                        }
                    }
                    else
                    {
                        // When DongChuSuDung is true and HO_TEN(V/C) is not blank, the name
                        // becomes a separate Nguoi row with its own ThongTinBoSung row. This row
                        // carries no address link.
                        if (Convert.ToBoolean(odr["DongChuSuDung"].ToString()) == true)
                        {
                            String sTemp = odr["HO_TEN(V/C)"].ToString().Trim();
                            if (sTemp != "")
                            {
                                // The column list matches the non-extended list at 159, without
                                // DiadanhO, SoNha or DN. The fixed tokens from 853 onward must
                                // keep that same order.
                                String strSQL = " INSERT INTO Nguoi (XaID, LoaiDoiTuongID, HoTen, HoDem, TEN, DiaChi, ";
                                strSQL += " GioiTinh, NamSinh, NamMat, DanTocId, QuocTichID11, QuocTichID12,NguoiSuaID,  ";
                                strSQL += " HoTen2,Hodem2, Ten2,  NamSinh2,NamMat2, HoGiaDinh, voChongDongSuDung, InHoOngBa,  ";
                                strSQL += " DiaChi2,  GioiTinh2, DaChet, DaChet2, DanTocID2, chuaXacDinhGioiTinh2, QuocTichID21, QuocTichID22, TrangThai) Values (";
                                strSQL += "'" + KhoaDonViHanhChinhXa + "', ";
                                strSQL += lay_loai_doi_tuong_id(odr["Ma_DTSD"].ToString()) + ", ";
                                strSQL += " N'" + odr["HO_TEN(V/C)"].ToString().Replace("'", "''") + "',";
                                int decLast = 0;
                                String strTemp2 = "";
                                String strChange = odr["HO_TEN(V/C)"].ToString();
                                decLast = strChange.LastIndexOf(' ');
                                if (decLast > 0)
                                {
                                    strTemp2 = strChange.Substring(decLast).Replace("'", "''");
                                    strTemp = strChange.Substring(0, decLast).Replace("'", "''");
                                }
                                else
                                {
                                    strTemp2 = ".";
                                    strTemp = strChange.Replace("'", "''");
                                }
                                strSQL += "N'" + strTemp + "',N'" + strTemp2 + "', ";
                                // DiaChi always gets a quoted DiaChiVC, so a blank value is stored
                                // as an empty string rather than null.
                                strSQL += " N'" + odr["DiaChiVC"].ToString().Replace("'", "''") + "',";
                                // bool.Parse throws on blank or non-boolean GioiTinhDongSuDung,
                                // and nothing here catches it.
                                if (bool.Parse(odr["GioiTinhDongSuDung"].ToString()) == false)
                                {
                                    strSQL += " 0 ,";
                                }
                                else
                                {
                                    strSQL += " 1 ,";
                                }

                                if (odr["NamSinhVC"].ToString() != "")
                                {
                                    strTrim = odr["NamSinhVC"].ToString().Trim();
                                    strTrim = strTrim.Replace(" ", "");
                                    if (frmViLis.IsNumeric(strTrim))
                                    {
                                        strSQL += strTrim + ",";
                                    }
                                    else
                                    {
                                        strSQL += " null,";
                                    }
                                }
                                else
                                {
                                    strSQL += " null,";
                                }

                                // NamMat is null for this row. The following tokens are the
                                // DanTocId, QuocTichID11/12 and NguoiSuaID values.
                                strSQL += " null,";

                                if (odr["MSDanToc2"].ToString() != "")
                                {
                                    strSQL += " " + odr["MSDanToc2"].ToString() + ",";
                                }
                                else
                                {
                                    strSQL += " 1,";
                                }

                                strSQL += " 231,null,  ";

                                if (odr["Ma_CSD"].ToString() != "")
                                {
                                    strSQL += " '" + odr["Ma_CSD"].ToString() + "',";
                                }
                                else
                                {
                                    strSQL += " '-1',";
                                }

                                // By position, these fill HoTen2, Hodem2, Ten2, NamSinh2, NamMat2,
                                // HoGiaDinh, voChongDongSuDung, InHoOngBa, DiaChi2 and GioiTinh2 =
                                // 1. They are followed by DaChet and DaChet2 = 0, DanTocID2 and
                                // chuaXacDinhGioiTinh2 = 1, QuocTichID21 = 231, QuocTichID22 and
                                // TrangThai.
                                strSQL += " null, null, null, ";
                                strSQL += " null,";

                                strSQL += " null,";

                                strSQL += " 0 , 0, ";
                                strSQL += " 0 ,";
                                strSQL += " null,";

                                strSQL += " 1 ,";

                                strSQL += " 0,";
                                strSQL += " 0,";
                                strSQL += " 1, 1,";
                                strSQL += " 231, null,  ";
                                strSQL += " 1 )";
                                bolSuccess = ket_noi_voi_co_so_du_lieu(strSQL);

                                // The newest NguoiID is read right after the insert so the
                                // ThongTinBoSung row attaches to this row rather than to strTemp3.
                                String strTemp5 = lay_nguoi_id_moi_nhat();

                                frmViLis.GiaTriStrSQL = " INSERT INTO ThongTinBoSung(NguoiID, LoaiGiayTo,SoGiayTo,NgayCap, NoiCap,  ";
                                frmViLis.GiaTriStrSQL += " laThongTinCuaChuThe,LaThongTinChinh, TrangThai) Values ( ";
                                // LoaiGiayTo is fixed to 'CMND' here, and the place text always
                                // gets the "Công an " prefix.
                                frmViLis.GiaTriStrSQL += strTemp5 + ", 'CMND', ";

                                if (odr["CMNDVC"].ToString() != "")
                                {
                                    frmViLis.GiaTriStrSQL += " '" + odr["CMNDVC"].ToString() + "',";
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " null,";
                                }
                                if (odr["NgayCapVC"].ToString() != "")
                                {
                                    frmViLis.GiaTriStrSQL += " '" + C2M(odr["NgayCapVC"].ToString()) + "',";
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " null,";
                                }
                                if (odr["CapTaiVC"].ToString() != "")
                                {
                                    frmViLis.GiaTriStrSQL += " N'Công an " + odr["CapTaiVC"].ToString().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " null,";
                                }
                                frmViLis.GiaTriStrSQL += " 1, 1, 1)";
                                // The ThongTinBoSung row is written only when the Nguoi insert
                                // succeeded. Otherwise strTemp5 would name an unrelated row.
                                if (bolSuccess) bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                            }

                        }
                    }

                    //Dia chi
                    if ((odr["Dia_danho"].ToString() != "Xâm canh") &&
                            (odr["Dia_danho"].ToString() != "Xâm canh") &&
                            (odr["Dia_danho"].ToString() != "Xâm canh"))
                    {
                        // Dia_danho is passed untrimmed to lay_to_dan_pho_id. A result of "" or
                        // "0" means no matching ToDanPho row, and then no DiaChi or LienKetDiaChi
                        // row is written.
                        strTrim = odr["Dia_danho"].ToString();
                        String strLocalityId = lay_to_dan_pho_id(strTrim);
                        if ((strLocalityId != "") && (strLocalityId != "0"))
                        {
                            frmViLis.GiaTriStrSQL = "Insert DiaChi(toDanPhoId, soNha, trangThai) Values (";
                            frmViLis.GiaTriStrSQL += strLocalityId;
                            if (odr["SoNha"].ToString() != "")
                            {
                                // soNha is kept whole below 100 characters. At 100 or more, only
                                // the first 99 are kept, and quotes are doubled after cutting. A
                                // blank SoNha becomes an empty string rather than null.
                                if (odr["SoNha"].ToString().Length < 100)
                                {
                                    frmViLis.GiaTriStrSQL += ", N'" + odr["SoNha"].ToString().Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += ", N'" + odr["SoNha"].ToString().Substring(0, 99).Replace("'", "''") + "' ";
                                }
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += ", '' ";
                            }
                            frmViLis.GiaTriStrSQL += ", 1 )";

                            bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);


                            // The newest DiaChi ID links the address to strTemp3, the main Nguoi
                            // row of this CHUSD record. The flags mark it laDiaChiChuThe = 1,
                            // laDiaChiCu = 0 and trangThai = 1.
                            String strAddressId = lay_dia_chi_id_moi_nhat();
                            frmViLis.GiaTriStrSQL = "Insert LienKetDiaChi(diaChiId, nguoiId, XaID, laDiaChiChuThe, laDiaChiCu,  trangThai) Values (";
                            frmViLis.GiaTriStrSQL += strAddressId;
                            frmViLis.GiaTriStrSQL += ", " + strTemp3;
                            frmViLis.GiaTriStrSQL += ", " + KhoaDonViHanhChinhXa;
                            frmViLis.GiaTriStrSQL += ", 1, 0, 1 )";

                            bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                        }
                    }

                    // The counter and bar step once per CHUSD row that got past the Nguoi insert
                    // check.
                    intCt += 1;
                    if (intCt > 1000)
                    {
                        intCt = 0;
                        this.prb_Main.Value = 0;
                    }
                    this.prb_Main.PerformStep();
                }
            }
            //--------------
            //Lay danh sach đồng chủ sử dụng
            //--------------
            frmViLis.GiaTriStrSQL = " select * from DongChuSuDung Where Ma_xa = '" + GlobalDefining.strMaXa + "' ";
            // DongChuSuDung rows are copied as standalone Nguoi rows, sorted by Ten, Ho and
            // Ma_CSD. Here the type column is MaDTSD, not Ma_DTSD.
            frmViLis.GiaTriStrSQL += " order by Ten, Ho, Ma_CSD";
            frmViLis.objMyDataSet1.ConnectDB(frmViLis.GiaTriStrSQL);
            if (frmViLis.objMyDataSet1.oDataSet.Tables.Count > 0)
            {
                frmViLis.objDataTable = frmViLis.objMyDataSet1.oDataSet.Tables[0];
                foreach (DataRow odr in frmViLis.objDataTable.Rows)
                {
                    frmViLis.GiaTriStrSQL = " INSERT INTO Nguoi (XaID, LoaiDoiTuongID, HoTen, HoDem, TEN, DiaChi, ";
                    frmViLis.GiaTriStrSQL += " GioiTinh, NamSinh, NamMat, DanTocId, QuocTichID11, QuocTichID12,NguoiSuaID,  ";
                    frmViLis.GiaTriStrSQL += " HoTen2,Hodem2, Ten2,  NamSinh2,NamMat2, HoGiaDinh, voChongDongSuDung, InHoOngBa,  ";
                    frmViLis.GiaTriStrSQL += " DiaChi2,  GioiTinh2, DaChet, DaChet2, DanTocID2, chuaXacDinhGioiTinh2, QuocTichID21, QuocTichID22, TrangThai) Values (";
                    frmViLis.GiaTriStrSQL += "'" + KhoaDonViHanhChinhXa + "', ";
                    frmViLis.GiaTriStrSQL += lay_loai_doi_tuong_id(odr["MaDTSD"].ToString()) + ", ";
                    if (odr["HO"].ToString() != "")
                    {
                        strTrim = odr["HO"].ToString().Replace("'", "''");

                        if (odr["TEN"].ToString() != "")
                        {
                            strTemp = odr["TEN"].ToString().Replace("'", "''");
                            frmViLis.GiaTriStrSQL += "N'" + strTrim + " " + strTemp + "'";

                            frmViLis.GiaTriStrSQL += ",N'" + strTrim + "',N'" + strTemp + "', ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += "N'" + strTrim + "'";
                            frmViLis.GiaTriStrSQL += ", N'" + strTrim + "'";
                            frmViLis.GiaTriStrSQL += ", N'.',";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " '.', '.', '.',";
                    }

                    String strThonVC = ", " + strTenXa.Replace("'", "''");

                    if (odr["DiaChiXamCanh"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " N'" + odr["DiaChiXamCanh"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        if (odr["DiaChi"].ToString() != "")
                        {
                            if ((odr["DiaChi"].ToString() != "Xâm canh") &&
                                (odr["DiaChi"].ToString() != "Xâm canh") &&
                                (odr["DiaChi"].ToString() != "Xâm canh"))
                            {
                                if (odr["SoNha"].ToString() != "")
                                {
                                    strTrim = odr["SoNha"].ToString().Replace("'", "''") + " " + odr["DiaChi"].ToString().Replace("'", "''") + strThonVC;
                                }
                                else
                                {
                                    strTrim = odr["DiaChi"].ToString().Replace("'", "''") + strThonVC;
                                }

                                if (strTrim != "")
                                {
                                    if (strTrim.Replace("''", "'").Length > 250)
                                    {
                                        frmViLis.GiaTriStrSQL += " N'" + strTrim.Replace("''", "'").Substring(0, 250).Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        frmViLis.GiaTriStrSQL += " N'" + strTrim + "',";
                                    }
                                }
                                else
                                {
                                    frmViLis.GiaTriStrSQL += " null,";
                                }
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " null,";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }

                    // bool.Parse throws on blank or non-boolean GioiTinh, which ends the method
                    // here.
                    if (bool.Parse(odr["GioiTinh"].ToString()) == false)
                    {
                        frmViLis.GiaTriStrSQL += " 0 ,";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " 1 ,";
                    }

                    if (odr["NamSinh"].ToString() != "")
                    {
                        String strNam = odr["NamSinh"].ToString().Trim();
                        strNam = strNam.Replace(" ", "");
                        if (frmViLis.IsNumeric(strNam))
                        {
                            frmViLis.GiaTriStrSQL += strNam + ",";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " null,";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    // NamMat is always null, DanTocId is always 1, and QuocTichID11/12 are 231 and
                    // null.
                    frmViLis.GiaTriStrSQL += " null,";
                    frmViLis.GiaTriStrSQL += " 1,";

                    frmViLis.GiaTriStrSQL += " 231,null,  ";

                    // By position, NguoiSuaID again receives the source Ma_CSD as a quoted string,
                    // or '-1'.
                    if (odr["Ma_CSD"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " '" + odr["Ma_CSD"].ToString() + "',";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " '-1',";
                    }

                    frmViLis.GiaTriStrSQL += " null, null, null, ";
                    frmViLis.GiaTriStrSQL += " null,";

                    frmViLis.GiaTriStrSQL += " null,";

                    frmViLis.GiaTriStrSQL += " 0 , 0, ";
                    frmViLis.GiaTriStrSQL += " 0 ,";
                    frmViLis.GiaTriStrSQL += " null,";

                    frmViLis.GiaTriStrSQL += " 1 ,";

                    frmViLis.GiaTriStrSQL += " 0,";
                    frmViLis.GiaTriStrSQL += " 0,";
                    frmViLis.GiaTriStrSQL += " 1, 1,";
                    frmViLis.GiaTriStrSQL += " 231, null,  ";
                    frmViLis.GiaTriStrSQL += " 1 )";
                    bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);

                    // The newest NguoiID is read before any other insert, so the ThongTinBoSung
                    // row attaches to this row.
                    String strTemp3 = lay_nguoi_id_moi_nhat();

                    frmViLis.GiaTriStrSQL = " INSERT INTO ThongTinBoSung(NguoiID, LoaiGiayTo,SoGiayTo,NgayCap, NoiCap,  ";
                    frmViLis.GiaTriStrSQL += " laThongTinCuaChuThe,LaThongTinChinh, TrangThai) Values ( ";
                    frmViLis.GiaTriStrSQL += strTemp3 + ", 'CMND', ";

                    if (odr["SoCMND"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " '" + odr["SoCMND"].ToString() + "',";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }

                    if (odr["NgayCap"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " '" + C2M(odr["NgayCap"].ToString()) + "',";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }
                    if (odr["NoiCap"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " N'Công an " + odr["NoiCap"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " null,";
                    }
                    frmViLis.GiaTriStrSQL += " 1, 1, 1)";
                    // ThongTinBoSung is written only when this row's Nguoi insert succeeded, with
                    // LoaiGiayTo fixed to 'CMND'.
                    if (bolSuccess) bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);

                    intCt += 1;
                    if (intCt > 1000)
                    {
                        intCt = 0;
                        this.prb_Main.Value = 0;
                    }
                    this.prb_Main.PerformStep();
                }
                // Disposes the table before objDataTable is repointed by the next section.
                frmViLis.objDataTable.Dispose();
            }
            //--------------
            //Lay danh sach thua đất
            //--------------
            frmViLis.GiaTriStrSQL = "ALTER TABLE ThuaDat ADD Tdsdd nvarchar(50) NULL  ";
            // The THUADAT insert below names the Tdsdd and qtsd columns, so both are added first.
            // Any exception, for example when a column already exists, is ignored, so the method
            // can run again on the same target.
            try
            {
                ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
            }
            catch
            {
            }
            frmViLis.GiaTriStrSQL = "ALTER TABLE ThuaDat ADD qtsd nvarchar(1000) NULL  ";
            try
            {
                bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
            }
            catch
            {
            }
            // An inner join through the WHERE clause. A parcel is copied only if its Ma_CSD
            // matches a CHUSD row and its sheet, parcel and code match a DangKy row. A parcel with
            // several matches is returned once per match.
            frmViLis.GiaTriStrSQL = " select a.*, b.DongChuSuDung, b.DN, b.Ma_DTSD, c.DonDangKy from THUADAT a, CHUSD b, DangKy c  Where a.Ma_CSD = b.Ma_CSD ";
            frmViLis.GiaTriStrSQL += " and a.SH_BD = c.SoHieuToBanDo and a.Ma_Thua = c.SoThuTuThua and a.Ma_Xa = c.MSXa ";
            frmViLis.GiaTriStrSQL += " and a.Ma_Xa ='" + GlobalDefining.strMaXa + "'";
            frmViLis.GiaTriStrSQL += " order by  SH_BD, Ma_Thua";
            frmViLis.objMyDataSet1.ConnectDB(frmViLis.GiaTriStrSQL);
            if (frmViLis.objMyDataSet1.oDataSet.Tables.Count > 0)
            {
                frmViLis.objDataTable = frmViLis.objMyDataSet1.oDataSet.Tables[0];
                i = 0;
                foreach (DataRow odr in frmViLis.objDataTable.Rows)
                {
                    // All per-row text starts as "". A value that is never set is treated as
                    // absent by the != "" checks below.
                    String SoPhatHanh = "", SoPhatHanhCu = "", SoVaoSo = "", SoVaoSoCu = "", strNgayVaoSo = "", strNgayVaoSoCu = "", MaVach = "", MaVachCu = "";
                    long lngMaVach = 0;
                    long lngSo;
                    int intSoVaoSo = 0;
                    int intSoVaoSoCu = 0;
                    Double DienTichPhapLy = 0, DienTich = 0, DienTich2 = 0;

                    // SoPhatHanh is trimmed, and "0" or blank leaves it empty. Over 20 characters
                    // it is cut to the first 19, so a 25-character value keeps 19 characters while
                    // a 20-character value stays whole.
                    if (odr["SoPhatHanhGCN"].ToString().Trim() != "0" && (odr["SoPhatHanhGCN"].ToString().Trim() != ""))
                    {
                        if (odr["SoPhatHanhGCN"].ToString().Trim().Length > 20)
                        {
                            SoPhatHanh = odr["SoPhatHanhGCN"].ToString().Trim().Substring(0, 19);
                        }
                        else
                        {
                            SoPhatHanh = odr["SoPhatHanhGCN"].ToString().Trim();
                        }
                    }

                    // Quotes are doubled after the cut, so the later N'...' literals stay closed
                    // even when the value contains an apostrophe.
                    SoPhatHanh = SoPhatHanh.Replace("'", "''");
                    // SoPhatHanhCu uses the same 20/19 cut and quote doubling. Its "0" and blank
                    // tests run on untrimmed text.
                    if (odr["SoPhatHanhCu"].ToString() != "0" && (odr["SoPhatHanhCu"].ToString() != ""))
                    {
                        if (odr["SoPhatHanhCu"].ToString().Trim().Length > 20)
                        {
                            SoPhatHanhCu = odr["SoPhatHanhCu"].ToString().Trim().Substring(0, 19);
                        }
                        else
                        {
                            SoPhatHanhCu = odr["SoPhatHanhCu"].ToString().Trim();
                        }
                    }

                    SoPhatHanhCu = SoPhatHanhCu.Replace("'", "''");
                    // chkLayNgayVaoSoDiaChinh picks NgayVaoSoDiaChinh as the source of
                    // strNgayVaoSo. Otherwise NgayCapGCN is used. Each goes through C2M, and blank
                    // gives "".
                    if (this.chkLayNgayVaoSoDiaChinh.Checked)
                    {
                        if (odr["NgayVaoSoDiaChinh"].ToString().Trim() != "")
                        {
                            strNgayVaoSo = C2M(odr["NgayVaoSoDiaChinh"].ToString().Replace("'", "''"));
                        }
                        else
                        {
                            strNgayVaoSo = "";
                        }
                    }
                    else
                    {
                        if (odr["NgayCapGCN"].ToString().Trim() != "")
                        {
                            strNgayVaoSo = C2M(odr["NgayCapGCN"].ToString().Replace("'", "''"));
                        }
                        else
                        {
                            strNgayVaoSo = "";
                        }
                    }

                    if (odr["NgayCapCu"].ToString().Trim() != "")
                    {
                        strNgayVaoSoCu = C2M(odr["NgayCapCu"].ToString().Replace("'", "''"));
                    }

                    // SoVaoSo keeps SoGCN when IsNumeric accepts it. Otherwise it takes the long
                    // returned by lay_so_tu_chuoi. Blank or "0" gives "0".
                    if (odr["SoGCN"].ToString().Trim() != "" && (odr["SoGCN"].ToString().Trim() != "0"))
                    {
                        if (frmViLis.IsNumeric(odr["SoGCN"].ToString().Trim()))
                        {
                            SoVaoSo = odr["SoGCN"].ToString();
                        }
                        else
                        {
                            lngSo = lay_so_tu_chuoi(odr["SoGCN"].ToString().Trim());
                            SoVaoSo = lngSo.ToString();
                        }
                    }
                    else
                    {
                        SoVaoSo = "0";
                    }
                    // SoVaoSoCu follows the same rule using SoVaoSoGCNCu.
                    if (odr["SoVaoSoGCNCu"].ToString() != "" && (odr["SoVaoSoGCNCu"].ToString() != "0"))
                    {
                        if (frmViLis.IsNumeric(odr["SoVaoSoGCNCu"].ToString().Trim()))
                        {
                            SoVaoSoCu = odr["SoVaoSoGCNCu"].ToString();
                        }
                        else
                        {
                            lngSo = lay_so_tu_chuoi(odr["SoVaoSoGCNCu"].ToString().Trim());
                            SoVaoSoCu = lngSo.ToString();
                        }
                    }
                    else
                    {
                        SoVaoSoCu = "0";
                    }

                    if (odr["MaVach"].ToString() != "")
                    {
                        MaVach = odr["MaVach"].ToString();
                    }
                    if (odr["MaVachCu"].ToString() != "")
                    {
                        MaVachCu = odr["MaVachCu"].ToString();
                    }

                    if (SoPhatHanh == "0") SoPhatHanh = "";
                    if (SoPhatHanhCu == "0") SoPhatHanhCu = "";

                    // For strMaTinh values other than "72" and "84", a parcel with no current
                    // SoPhatHanh takes its number, SoVaoSo, date and MaVach from the old fields,
                    // which are then cleared. For example, SoPhatHanh "" and SoPhatHanhCu "AB12"
                    // become "AB12" and "".
                    if ((GlobalDefining.strMaTinh != "72") && (GlobalDefining.strMaTinh != "84"))
                    {
                        if (SoPhatHanh == "")
                        {
                            SoPhatHanh = SoPhatHanhCu;
                            SoVaoSo = SoVaoSoCu;
                            strNgayVaoSo = strNgayVaoSoCu;
                            MaVach = MaVachCu;
                            SoPhatHanhCu = "";
                            SoVaoSoCu = "";
                            strNgayVaoSoCu = "";
                            MaVachCu = "";
                        }
                    }

                    bool bolOk = long.TryParse(MaVach, out lngMaVach);
                    // intSoVaoSo becomes 0 when SoVaoSo is not an int, including the "" left by
                    // the shift above. A zero later suppresses the SoVaoSoGiayChungNhan insert and
                    // the oid value.
                    bolOk = int.TryParse(SoVaoSo, out intSoVaoSo);
                    int.TryParse(SoVaoSoCu, out intSoVaoSoCu);

                    DienTichPhapLy = 0;
                    // Unparsable area text leaves 0. A DienTichPhapLy of 0 triggers the fallback
                    // at 1606.
                    bool bolTryParse = Double.TryParse(odr["DienTichPhapLy"].ToString(), out DienTichPhapLy);
                    bolTryParse = Double.TryParse(odr["DIEN_TICH"].ToString(), out DienTich);
                    // Area is rounded to one decimal: 123.456 gives 123.5. DienTich2 gets the same
                    // rounding when DienTichCu is present.
                    DienTich = System.Math.Round(DienTich, 1);

                    if (odr["DienTichCu"].ToString() != "")
                    {
                        bolTryParse = Double.TryParse(odr["DienTichCu"].ToString(), out DienTich2);
                        DienTich2 = System.Math.Round(DienTich2, 1);
                    }
                    else
                    {
                        DienTich2 = 0;
                    }
                    frmViLis.GiaTriStrSQL = "Insert into ThuaDat(SoHieuToBanDo, SoThuTuThua,MaThua , XaID, ";
                    if (this.chkChuyenThongTinMoRong.Checked)
                    {
                        frmViLis.GiaTriStrSQL = "Insert into ThuaDat(SoHieuToBanDo, SoThuTuThua,MaThua , XaID, DienTichTho, NguonGocTat, NguonGocDatO, DangKy, DuDieuKienCapGiay,  ";
                        frmViLis.GiaTriStrSQL += " DiaDanh , HanSuDung, MucDichSuDung, MaLoaiDat,  MSLoaiGCN, SoPhatHanhGCN, SoGCN, NgayCapGCN, MaVach,  NoiCapGCN,  ";
                        frmViLis.GiaTriStrSQL += " DienTichCu , DienTichThoCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, NgayCapCu, GiayToKemTheo, NgayDangKyLanDau, LoaiDon, HanCheQSDD,  ";
                    }

                    // Values fill these columns by position only. Several source fields land in
                    // columns with different names, as noted at each append below.
                    frmViLis.GiaTriStrSQL += " DiaChi,ThoiDiemHinhThanh,DienTich,DienTichPhapLy, inSoLieuCu, MucDichSuDungGhep,";
                    frmViLis.GiaTriStrSQL += " SoHieuToBanDoCu,SoThuTuThuaCu, KhuDanCu, DatDoThi, NguonGocHinhThanh, ";
                    frmViLis.GiaTriStrSQL += "  SoHieuToBanDoGoc,DonViChinhSua, ChuaGiaoDat, hinhTheThuaDat, kichThuocMatHau, Tdsdd, qtsd,  TrangThai)";
                    frmViLis.GiaTriStrSQL += " Values( '" + odr["SH_BD"].ToString() + "','";
                    frmViLis.GiaTriStrSQL += odr["Ma_Thua"].ToString() + "'";

                    // MaThua holds the value built by tao_ma_thua from SH_BD and Ma_Thua, quoted.
                    frmViLis.GiaTriStrSQL += ", '" + tao_ma_thua(odr["SH_BD"].ToString(), odr["Ma_Thua"].ToString()) + "'";

                    frmViLis.GiaTriStrSQL += ",'" + KhoaDonViHanhChinhXa + "' ";

                    // Extended values are appended in the same order as the 25 extra columns. Text
                    // fields here are copied without doubling their quotes.
                    if (this.chkChuyenThongTinMoRong.Checked)
                    {
                        if (odr["DienTichTho"].ToString() != "")
                        {
                            // Areas are written with InvariantCulture, so the decimal separator is
                            // always a point whatever the machine culture is.
                            frmViLis.GiaTriStrSQL += " ,'" + Convert.ToString(odr["DienTichTho"], System.Globalization.CultureInfo.InvariantCulture) + "' ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ",0 ";
                        }

                        if (odr["NguonGocTat"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["NguonGocTat"].ToString() + "'";
                        }
                        else
                        {
                            // A blank NguonGocTat defaults to 'CNQ-KTT'. The same default is used
                            // for NguonGoc in the MucDichSuDung section.
                            frmViLis.GiaTriStrSQL += ", 'CNQ-KTT'";
                        }

                        if (odr["NguonGocDatO"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["NguonGocDatO"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        // By position, the DangKy column receives the DN flag as '1' or '0'.
                        // Convert.ToBoolean throws if DN or DuDieuKienCapGiay is blank.
                        if (Convert.ToBoolean(odr["DN"].ToString()) == true)
                        {
                            frmViLis.GiaTriStrSQL += ", '1'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", '0'";
                        }

                        if (Convert.ToBoolean(odr["DuDieuKienCapGiay"].ToString()) == true)
                        {
                            frmViLis.GiaTriStrSQL += ", '1'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", '0'";
                        }

                        if (odr["Dia_Danh"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["Dia_Danh"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        // A blank HanSuDung defaults to 'Lâu dài' only when ma_MDSD is "ONT" or
                        // "ODT". Otherwise it becomes null.
                        if (odr["HanSuDung"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["HanSuDung"].ToString() + "'";
                        }
                        else
                        {
                            if (odr["ma_MDSD"].ToString() == "ONT" || odr["ma_MDSD"].ToString() == "ODT")
                            {
                                frmViLis.GiaTriStrSQL += ", N'Lâu dài'";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += ", null ";
                            }
                        }

                        if (odr["Ma_MDSD"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["Ma_MDSD"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", N'BCS' ";
                        }
                        if (odr["Ma_LD"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["Ma_LD"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", N'55' ";
                        }


                        // MSLoaiGCN is kept unquoted when kiem_tra_loai_gcn accepts it. Otherwise
                        // it is replaced by 6, and a blank value gives 11.
                        if (odr["MSLoaiGCN"].ToString() != "")
                        {
                            if (kiem_tra_loai_gcn(odr["MSLoaiGCN"].ToString()))
                            {
                                frmViLis.GiaTriStrSQL += ", " + odr["MSLoaiGCN"].ToString();
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += ", 6 ";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", 11 ";
                        }

                        if (odr["SoPhatHanhGCN"].ToString() != "" && (odr["SoPhatHanhGCN"].ToString() != "0"))
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["SoPhatHanhGCN"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["SoGCN"].ToString() != "" && (odr["SoGCN"].ToString() != "0"))
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["SoGCN"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["NgayCapGCN"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["NgayCapGCN"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }
                        if (odr["MaVach"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["MaVach"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["NoiCapGCN"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["NoiCapGCN"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }
                        if (odr["DienTichCu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", '" + Convert.ToString(odr["DienTichCu"], System.Globalization.CultureInfo.InvariantCulture) + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        // DienTichThoCu is emitted only when DienTichCu is non-blank, so the two
                        // columns are either both filled or both null.
                        if (odr["DienTichCu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", '" + Convert.ToString(odr["DienTichThoCu"], System.Globalization.CultureInfo.InvariantCulture) + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["MDSDCu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["MDSDCu"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["SoPhatHanhCu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["SoPhatHanhCu"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["SoVaoSoGCNCu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["SoVaoSoGCNCu"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["NgayCapCu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["NgayCapCu"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["GiayToKemTheo"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["GiayToKemTheo"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        if (odr["NgayDangKyLanDau"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["NgayDangKyLanDau"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }

                        // LoaiDon is 0 only for the exact text "0". Blank and all other values
                        // give 1.
                        if (odr["LoaiDon"].ToString() == "0")
                        {
                            frmViLis.GiaTriStrSQL += " , 0 ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", 1 ";
                        }

                        if (odr["HanCheQSDD"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += ", N'" + odr["HanCheQSDD"].ToString() + "'";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }
                    }

                    // DiaChi is Dia_Danh joined with strDiaChiXa by ", ", or strDiaChiXa alone
                    // when Dia_Danh is blank or ".".
                    if (odr["Dia_Danh"].ToString().Trim() != "" && odr["Dia_Danh"].ToString().Trim() != ".")
                    {
                        frmViLis.GiaTriStrSQL += " ,N'" + odr["Dia_Danh"].ToString().Trim().Replace("'", "''") + ", " + strDiaChiXa.Replace("'", "''") + "'";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", N'" + strDiaChiXa.Replace("'", "''") + "'";
                    }

                    // By position, the ThoiDiemHinhThanh column receives Ma_CSD as a quoted
                    // string, or '-1' when it is blank.
                    if (odr["Ma_CSD"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += ", '" + odr["Ma_CSD"].ToString() + "'";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", '-1'";
                    }

                    // DienTich is the rounded DIEN_TICH value, quoted. A blank source gives 0.
                    if (odr["DIEN_TICH"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " ,'" + DienTich.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ",0 ";
                    }

                    // DienTichPhapLy uses the source value when it is non-zero. Otherwise it uses
                    // DienTich when both DN and DuDieuKienCapGiay are true, then a non-zero
                    // DienTich2, then null. For example, 0 with both flags true and DIEN_TICH
                    // 250.04 stores '250'.
                    if (DienTichPhapLy != 0)
                    {
                        frmViLis.GiaTriStrSQL += " ,'" + DienTichPhapLy.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' ";
                    }
                    else
                    {
                        if (Convert.ToBoolean(odr["DN"].ToString()) && Convert.ToBoolean(odr["DuDieuKienCapGiay"].ToString()))
                        {
                            frmViLis.GiaTriStrSQL += " ,'" + DienTich.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' ";
                        }
                        else
                        {
                            if (DienTich2 != 0)
                            {
                                frmViLis.GiaTriStrSQL += " ,'" + DienTich2.ToString(System.Globalization.CultureInfo.InvariantCulture) + "' ";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += ",null  ";
                            }
                        }
                    }

                    // Fills inSoLieuCu. For strMaTinh "68" or "72" it is 0 when a non-zero
                    // SoPhatHanhGCN exists. For other values it is 0 when DuDieuKienCapGiay is
                    // true. In both cases the fallback is 1 only when DienTich2 is non-zero.
                    if (GlobalDefining.strMaTinh == "68" || (GlobalDefining.strMaTinh == "72"))
                    {
                        if ((odr["SoPhatHanhGCN"].ToString() != "") && (odr["SoPhatHanhGCN"].ToString().Trim() != "0"))
                        {
                            frmViLis.GiaTriStrSQL += " , 0 ";
                        }
                        else
                        {
                            if (DienTich2 != 0)
                            {
                                frmViLis.GiaTriStrSQL += " , 1 ";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " , 0 ";
                            }
                        }
                    }
                    else
                    {
                        if (Convert.ToBoolean(odr["DuDieuKienCapGiay"].ToString()))
                        {
                            frmViLis.GiaTriStrSQL += " , 0 ";
                        }
                        else
                        {
                            if (DienTich2 != 0)
                            {
                                frmViLis.GiaTriStrSQL += " , 1 ";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += " , 0 ";
                            }
                        }
                    }

                    // MucDichSuDungGhep takes MDSDKiemKe, or Ma_MDSD when that is blank. Asterisks
                    // become spaces, the ends are trimmed, and the spaces become plus signs, so
                    // "ONT*CLN" is stored as "ONT+CLN".
                    if (odr["MDSDKiemKe"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " , N'" + odr["MDSDKiemKe"].ToString().Replace("*", " ").Trim().Replace(" ", "+") + "' ";
                    }
                    else
                    {
                        if (odr["Ma_MDSD"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " , N'" + odr["Ma_MDSD"].ToString().Replace("*", " ").Trim().Replace(" ", "+") + "' ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }
                    }

                    // SoHieuToBanDoCu and SoThuTuThuaCu come from ToCu and ThuaCu. Values under 50
                    // characters are kept, and longer ones are cut to their first 48.
                    if (odr["ToCu"].ToString() != "")
                    {
                        if (odr["ToCu"].ToString().Length < 50)
                        {
                            frmViLis.GiaTriStrSQL += " ,N'" + odr["ToCu"].ToString() + "' ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " ,N'" + odr["ToCu"].ToString().Substring(0, 48) + "' ";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    if (odr["ThuaCu"].ToString() != "")
                    {
                        if (odr["ThuaCu"].ToString().Length < 50)
                        {
                            frmViLis.GiaTriStrSQL += " ,N'" + odr["ThuaCu"].ToString() + "' ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += " ,N'" + odr["ThuaCu"].ToString().Substring(0, 48) + "' ";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    // KhuDanCu is 1 only when the text parses as true. Blank or unparsable text
                    // gives 0.
                    bool KhuDanCu = false;
                    if (odr["KhuDanCu"].ToString() != "")
                    {
                        bool blTemp = Boolean.TryParse(odr["KhuDanCu"].ToString(), out KhuDanCu);
                    }

                    if (KhuDanCu == true)
                    {
                        frmViLis.GiaTriStrSQL += " , 1 ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", 0 ";
                    }

                    // By position, DatDoThi is 0 when the form field strChuaGiaoDat is "1" and 1
                    // otherwise. The same value applies to every parcel.
                    if (strChuaGiaoDat == "1")
                    {
                        frmViLis.GiaTriStrSQL += ", 0";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ",1";
                    }

                    // By position, NguonGocHinhThanh gets GhiChu. For strMaTinh "68" it gets
                    // HanCheQSDD followed by ", " and GhiChu when both exist.
                    if (GlobalDefining.strMaTinh != "68")
                    {
                        if (odr["GhiChu"].ToString() != "")
                        {
                            frmViLis.GiaTriStrSQL += " ,N'" + odr["GhiChu"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ", null ";
                        }
                    }
                    else
                    {
                        String strTemp72 = "";
                        if (odr["HanCheQSDD"].ToString() != "")
                        {
                            strTemp72 = odr["HanCheQSDD"].ToString().Replace("'", "''");
                            if (odr["GhiChu"].ToString() != "")
                            {
                                strTemp72 += ", " + odr["GhiChu"].ToString().Replace("'", "''");
                            }

                            frmViLis.GiaTriStrSQL += " ,N'" + strTemp72 + "' ";
                        }
                        else
                        {
                            if (odr["GhiChu"].ToString() != "")
                            {
                                frmViLis.GiaTriStrSQL += " ,N'" + odr["GhiChu"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += ", null ";
                            }
                        }
                    }

                    if (odr["SoHieuBanDoGoc"].ToString().Trim() != "")
                    {
                        frmViLis.GiaTriStrSQL += " ,N'" + odr["SoHieuBanDoGoc"].ToString() + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    // By position, DonViChinhSua receives the DonDangKy value joined from DangKy,
                    // quoted.
                    if (odr["DonDangKy"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += " ,'" + odr["DonDangKy"].ToString() + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    // By position, ChuaGiaoDat mirrors DuDieuKienCapGiay as 0 or 1.
                    // Convert.ToBoolean throws when it is blank.
                    if (Convert.ToBoolean(odr["DuDieuKienCapGiay"].ToString()) == false)
                    {
                        frmViLis.GiaTriStrSQL += " ,0 ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", 1 ";
                    }

                    // By position, hinhTheThuaDat receives the SoPhatHanh prepared above, after
                    // the shift from the old fields and the 19-character cut.
                    if (SoPhatHanh != "")
                    {
                        frmViLis.GiaTriStrSQL += " ,N'" + SoPhatHanh + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    // By position, kichThuocMatHau gets 1 only when DongChuSuDung parses as true.
                    // Failure of TryParse gives 0.
                    bool blLenhDo = true;
                    bool blTemp21 = Boolean.TryParse(odr["DongChuSuDung"].ToString(), out blLenhDo);
                    if (blLenhDo == true)
                    {
                        frmViLis.GiaTriStrSQL += " , 1";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += " , 0";
                    }

                    // Tdsdd and qtsd, the columns added at 1156, receive ThoiDiemSuDungDat and
                    // QuaTrinhThayDoi with quotes doubled.
                    if (odr["ThoiDiemSuDungDat"].ToString().Trim() != "")
                    {
                        frmViLis.GiaTriStrSQL += " ,N'" + odr["ThoiDiemSuDungDat"].ToString().Replace("'", "''") + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    if (odr["QuaTrinhThayDoi"].ToString().Trim() != "")
                    {
                        frmViLis.GiaTriStrSQL += " ,N'" + odr["QuaTrinhThayDoi"].ToString().Replace("'", "''") + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    frmViLis.GiaTriStrSQL += ",1 )";

                    bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);

                    // A parcel with a Dia_danh that matches a ToDanPho row gets a DiaChi row with
                    // an empty soNha. It is linked through LienKetDiaChi by ThuaDatId instead of
                    // nguoiId.
                    if (odr["Dia_danh"].ToString() != "")
                    {
                        String strLocalityId = odr["Dia_danh"].ToString();
                        strLocalityId = lay_to_dan_pho_id(strLocalityId);
                        if ((strLocalityId != "") && (strLocalityId != "0"))
                        {
                            frmViLis.GiaTriStrSQL = "Insert DiaChi(toDanPhoId, soNha, trangThai) Values (";
                            frmViLis.GiaTriStrSQL += strLocalityId;
                            frmViLis.GiaTriStrSQL += ", '' ";
                            frmViLis.GiaTriStrSQL += ", 1 )";

                            bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);

                            // Both newest-ID lookups depend on the DiaChi and ThuaDat rows just
                            // inserted. No other insert may run between them and the ThuaDat
                            // insert.
                            String strAddressId = lay_dia_chi_id_moi_nhat();
                            frmViLis.GiaTriStrSQL = "Insert LienKetDiaChi(diaChiId, ThuaDatId, XaID, laDiaChiChuThe, laDiaChiCu,  trangThai) Values (";
                            frmViLis.GiaTriStrSQL += strAddressId;
                            frmViLis.GiaTriStrSQL += ", " + lay_thua_dat_id_moi_nhat();
                            frmViLis.GiaTriStrSQL += ", " + KhoaDonViHanhChinhXa;
                            frmViLis.GiaTriStrSQL += ", 1, 0, 1 )";

                            bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                        }
                    }

                    // A SoPhatHanh not yet recorded, according to da_co_so_hieu_gcn, gets a
                    // SoHieuGiayChungNhan row marked used. Its oid is intSoVaoSo, or null when
                    // that is 0.
                    if (SoPhatHanh != "")
                    {
                        if (da_co_so_hieu_gcn(SoPhatHanh) == false)
                        {
                            frmViLis.GiaTriStrSQL = "Insert into SoHieuGiayChungNhan(DaSuDung,SoHieuGiayChungNhan, oid, TrangThai) Values(";
                            frmViLis.GiaTriStrSQL += " 1, ";
                            frmViLis.GiaTriStrSQL += "N'" + SoPhatHanh + "', ";
                            if (intSoVaoSo != 0)
                            {
                                frmViLis.GiaTriStrSQL += intSoVaoSo + " , ";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += "  null, ";
                            }
                            frmViLis.GiaTriStrSQL += " 1)";
                            ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                        }
                    }

                    // A non-zero intSoVaoSo not yet recorded gets a SoVaoSoGiayChungNhan row. Its
                    // DonViCap comes from lay_don_vi_cap_so_vao_so for NoiCapGCN and Ma_DTSD.
                    if (intSoVaoSo != 0)
                    {
                        if (da_co_so_vao_so(SoVaoSo) == false)
                        {
                            frmViLis.GiaTriStrSQL = "Insert into SoVaoSoGiayChungNhan(DonViCap,SoVaoSo,DaSuDung, XaID, TrangThai) Values(";
                            frmViLis.GiaTriStrSQL += " " + lay_don_vi_cap_so_vao_so(odr["NoiCapGCN"].ToString(), odr["Ma_DTSD"].ToString().Trim());
                            frmViLis.GiaTriStrSQL += " , " + intSoVaoSo;
                            frmViLis.GiaTriStrSQL += " , 1, " + KhoaDonViHanhChinhXa + ", ";
                            frmViLis.GiaTriStrSQL += " 1)";

                            bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                        }
                    }

                    // UyQuyenKy decides DaCapGiay. Blank or unparsable text gives false, which
                    // makes UyQuyenKy and KyThay both 0 at 2187.
                    Boolean DaCapGiay = true;
                    bool blDaCapGiayYyPl = Boolean.TryParse(odr["UyQuyenKy"].ToString(), out DaCapGiay);

                    // The GiayChungNhan insert names soToTrinh, so this column is added first. The
                    // statement runs once per parcel, and any exception on later attempts is
                    // ignored.
                    frmViLis.GiaTriStrSQL = "ALTER TABLE GiayChungNhan ADD SoToTrinh INT NULL ";
                    try
                    {
                        bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                    }
                    catch
                    {
                    }

                    // A GiayChungNhan row is skipped only when SoPhatHanh is non-empty and
                    // da_co_giay_chung_nhan reports it exists. Parcels with no SoPhatHanh always
                    // get a new row.
                    bool bolFound = false;
                    if ((SoPhatHanh != "") && (SoPhatHanh != null))
                    {
                        bolFound = da_co_giay_chung_nhan(SoPhatHanh);
                    }
                    if (bolFound == false)
                    {
                        // Values fill these 36 columns by position, and several columns receive
                        // parcel fields with other names. The order of appends below must match
                        // this list exactly.
                        String strSQL = "Insert into GiayChungNhan(LoaiGiayChungNhanID,DaCongNhanPhapLy, SoPhatHanh, NgayVaoSo, CanCuPhapLy, SoVaoSo, SoVaoSoMax, SoHoSoGoc,soHoSoGocGoiY, ";
                        strSQL += " ThoiHan, NgayHetHan, SovaoSoCu,SoHoSoGocCu, NgayVaoSoCu,SoHieuGiayChungNhan,GhiChuTrang2,  MaVach, CoInMaVach, ";
                        strSQL += " XaID,DonViChinhSua, SoHieuGiayChungNhanID,SoVaoSoGiayChungNhanID,";
                        strSQL += " FontIndex,oid,  SoMaVachGoiY, HinhThucSoHuu, CoQuanCap, DonViCap, UyQuyenKy, KyThay, thamDinhHoSoCapTinh, TenNguoiKy,  nguoiThamDinhId, soToTrinh, TinhTrangGiayChungNhan, trangThai )";
                        strSQL += " Values( ";

                        // LoaiGiayChungNhanID is MSLoaiGCN unquoted. The values "8", "9" and "10"
                        // are mapped to 6, and blank gives 11.
                        if (odr["MSLoaiGCN"].ToString() != "")
                        {
                            if (odr["MSLoaiGCN"].ToString() != "8" && (odr["MSLoaiGCN"].ToString() != "9" && (odr["MSLoaiGCN"].ToString() != "10")))
                            {
                                strSQL += odr["MSLoaiGCN"].ToString();
                            }
                            else
                            {
                                strSQL += " 6 ";
                            }
                        }
                        else
                        {
                            strSQL += " 11 ";
                        }

                        //DaCongNhanPhapLy, SoPhatHanh, NgayVaoSo, CanCuPhapLy, SoVaoSo, SoVaoSoMax, SoHoSoGoc
                        if (GlobalDefining.strMaTinh != "68")
                        {
                            // Outside strMaTinh "68", DaCongNhanPhapLy mirrors DuDieuKienCapGiay.
                            // For "68" it is 1 when either the current or the old SoPhatHanh is
                            // non-empty.
                            if (Convert.ToBoolean(odr["DuDieuKienCapGiay"].ToString()))
                            {
                                strSQL += " , 1 ";
                            }
                            else
                            {
                                strSQL += " , 0 ";
                            }
                        }
                        else
                        {
                            if ((SoPhatHanh != string.Empty) || (SoPhatHanhCu != string.Empty))
                            {
                                strSQL += " , 1 ";
                            }
                            else
                            {
                                strSQL += " , 0 ";
                            }
                        }

                        if (SoPhatHanh != "0" && SoPhatHanh != "")
                        {
                            strSQL += " ,N'" + SoPhatHanh + "'";
                        }
                        else
                        {
                            strSQL += " , null ";
                        }
                        // NgayVaoSo is the C2M date chosen at 1215. After the shift at 1288 it may
                        // hold the old date instead.
                        if (strNgayVaoSo != "")
                        {
                            strSQL += ", '" + strNgayVaoSo + "' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }

                        // CanCuPhapLy is quote-doubled text or null. Next, SoVaoSo and SoVaoSoMax
                        // both receive intSoVaoSo, or 0 and 0 when SoVaoSo is blank or "0".
                        if (odr["CanCuPhapLy"].ToString() != "")
                        {
                            strSQL += " ,N'" + odr["CanCuPhapLy"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ",null";
                        }

                        //SoVaoSo, SoVaoSoMax
                        if (SoVaoSo != "" && SoVaoSo != "0")
                            strSQL += ", " + intSoVaoSo + ", " + intSoVaoSo;
                        else strSQL += ", 0, 0 ";

                        // Holds the lay_so_ho_so_goc result for MaVach. It is reused at 2137 for
                        // the SoHieuGiayChungNhan lookup.
                        String strTemp23;
                        //SoHoSoGoc, ThoiHan, NgayHetHan, SovaoSoCu, 

                        if (odr["SoHoSoGoc"].ToString() == "")
                        {
                            // With no SoHoSoGoc and a strMaTinh other than "58", SoHoSoGoc and
                            // soHoSoGocGoiY are derived from MaVach through lay_so_ho_so_goc:
                            // quoted text first, then the same text unquoted, or null when it is
                            // empty.
                            if (GlobalDefining.strMaTinh != "58")
                            {
                                if (odr["MaVach"].ToString().Trim() != "")
                                {
                                    strSQL += " ,N'" + lay_so_ho_so_goc(MaVach) + "' ";
                                    strTemp23 = lay_so_ho_so_goc(MaVach);
                                    if (strTemp23 != "")
                                    {
                                        strSQL += "  ," + lay_so_ho_so_goc(MaVach) + " ";
                                    }
                                    else
                                    {
                                        strSQL += " , null ";
                                    }
                                }
                                else
                                {
                                    strSQL += ",null, null ";
                                }
                            }
                            else
                            {
                                strSQL += ",null, null ";
                            }
                        }
                        else
                        {
                            // A source SoHoSoGoc gives text and number. The text is cut to 48
                            // characters from 50 up, and the number is its long value, so "0123"
                            // yields '0123' and 123. Unparsable text gives 0.
                            long iSoHoSoGoc = 0;
                            bool blTryParse45 = long.TryParse(odr["SoHoSoGoc"].ToString().Trim(), out iSoHoSoGoc);
                            if (odr["SoHoSoGoc"].ToString().Length < 50)
                            {
                                strSQL += " ,N'" + odr["SoHoSoGoc"].ToString() + "' ," + iSoHoSoGoc + " ";
                            }
                            else
                            {
                                strSQL += " ,N'" + odr["SoHoSoGoc"].ToString().Substring(0, 48) + "' ," + iSoHoSoGoc + " ";
                            }
                        }

                        // ThoiHan is the trimmed HanSuDung, kept below 120 characters and cut to
                        // its first 118 otherwise.
                        if (odr["HanSuDung"].ToString().Trim() != "")
                        {
                            if (odr["HanSuDung"].ToString().Trim().Length < 120)
                            {
                                strSQL += ", N'" + odr["HanSuDung"].ToString().Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                strSQL += ", N'" + odr["HanSuDung"].ToString().Trim().Substring(0, 118).Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            strSQL += ", null";
                        }

                        // NgayHetHan is set only when HanSuDung contains "/", which is treated as
                        // a date and passed through C2M. Text like "Lâu dài" gives null.
                        if (odr["HanSuDung"].ToString() != "")
                        {
                            if (odr["HanSuDung"].ToString().Contains("/"))
                            {
                                strSQL += ", '" + C2M(odr["HanSuDung"].ToString().Replace("'", "''")) + "'";
                            }
                            else
                            {
                                strSQL += ", null ";
                            }
                        }
                        else
                        {
                            strSQL += ", null";
                        }

                        // SovaoSoCu is quoted text, cut to 48 characters from 50 up. It is null
                        // when blank, "0", or cleared by the shift at 1288.
                        if (SoVaoSoCu != "" && (SoVaoSoCu != "0"))
                        {
                            if (SoVaoSoCu.Length < 50)
                            {
                                strSQL += " ,'" + SoVaoSoCu + "'";
                            }
                            else
                            {
                                strSQL += " ,'" + SoVaoSoCu.Substring(0, 48) + "'";
                            }
                        }
                        else
                        {
                            strSQL += ",null ";
                        }

                        // SoHoSoGocCu is always null.
                        strSQL += ",null ";

                        if (strNgayVaoSoCu != "")
                        {
                            strSQL += " ,'" + strNgayVaoSoCu + "' ";
                        }
                        else
                        {
                            strSQL += " ,null ";
                        }

                        // SoHieuGiayChungNhan repeats the SoPhatHanh text, and GhiChuTrang2
                        // receives GhiChu.
                        if (SoPhatHanh != "0" && SoPhatHanh != "")
                        {
                            strSQL += " ,N'" + SoPhatHanh + "'";
                        }
                        else
                        {
                            strSQL += " , null ";
                        }

                        if (odr["GhiChu"].ToString() != "")
                        {
                            strSQL += ", N'" + odr["GhiChu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null";
                        }

                        // MaVach keeps its last 30 characters when longer, so a 32-character value
                        // drops its first two. CoInMaVach is 1 with a MaVach and 0 without.
                        if (MaVach != "")
                        {
                            if (MaVach.Length > 30)
                            {
                                strSQL += " ,'" + MaVach.Substring(MaVach.Length - 30) + "', 1 ";
                            }
                            else
                            {
                                strSQL += " ,'" + MaVach + "', 1 ";
                            }
                        }
                        else
                        {
                            strSQL += ",null, 0 ";
                        }

                        //XaID,DonViChinhSua, SoHieuGiayChungNhanID,SoVaoSoGiayChungNhanID,
                        strSQL += "," + KhoaDonViHanhChinhXa + ", " + lay_thua_dat_id_moi_nhat();
                        strTemp23 = "";
                        // SoHieuGiayChungNhanID is looked up from the row written at 1872 or an
                        // existing one. "" or "0" gives null.
                        strTemp23 = lay_so_hieu_gcn_id(SoPhatHanh);
                        if (strTemp23 != "" && strTemp23 != "0")
                        {
                            strSQL += ", " + strTemp23;
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // From here on, SoVaoSo holds the SoVaoSoGiayChungNhan ID rather than the
                        // register number. "" or "0" gives null.
                        SoVaoSo = lay_so_vao_so_gcn_id(SoVaoSo);
                        if (SoVaoSo != "" && SoVaoSo != "0")
                        {
                            strSQL += ", " + SoVaoSo;
                        }
                        else
                        {
                            strSQL += ", null ";
                        }

                        // By position, FontIndex receives SH_BD and oid receives Ma_Thua, both
                        // unquoted.
                        strSQL += ", " + odr["SH_BD"].ToString() + ", " + odr["Ma_Thua"].ToString() + "";

                        // SoMaVachGoiY comes from lay_so_ma_vach_goi_y for MaVach. A blank MaVach
                        // gives null.
                        if (MaVach != "")
                        {
                            strSQL += " ,'" + lay_so_ma_vach_goi_y(MaVach) + "' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }


                        // HinhThucSoHuu is 5 for every row.
                        strSQL += " , 5 "; // HinhThucSoHuu

                        // CoQuanCap and DonViCap are derived from NoiCapGCN and the trimmed
                        // Ma_DTSD. DonViCap is inserted unquoted.
                        strSQL += " , N'" + lay_co_quan_cap(odr["NoiCapGCN"].ToString(), odr["Ma_DTSD"].ToString().Trim()).Replace("'", "''") + "'";// CoQuanCap
                        strSQL += " , " + lay_don_vi_cap(odr["NoiCapGCN"].ToString(), odr["Ma_DTSD"].ToString().Trim()).Replace("'", "''");//DonViCap

                        // UyQuyenKy and KyThay are 1 and 0 when NoiCapGCN is "CT", and 0 and 1 for
                        // other places. Both are 0 when DaCapGiay is false.
                        if (DaCapGiay == true)
                        {
                            if (odr["NoiCapGCN"].ToString() == "CT")
                            {
                                strSQL += " , 1, 0 ";
                            }
                            else
                            {
                                strSQL += " , 0,  1 ";
                            }
                        }
                        else
                        {
                            strSQL += " , 0 , 0 ";
                        }

                        // thamDinhHoSoCapTinh is 0 only for the trimmed NoiCapGCN "CH". Every
                        // other value, including blank, gives 1.
                        if (odr["NoiCapGCN"].ToString().Trim() != "CH")
                        {
                            strSQL += " , 1 ";
                        }
                        else
                        {
                            strSQL += " , 0 ";
                        }

                        if (odr["NguoiKyGCN"].ToString() != "")
                        {
                            strSQL += ", N'" + odr["NguoiKyGCN"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", null";
                        }

                        // By position, nguoiThamDinhId receives SH_BD and soToTrinh receives
                        // Ma_Thua, both quoted. TinhTrangGiayChungNhan and trangThai are 1.
                        strSQL += ", '" + odr["SH_BD"].ToString() + "','";
                        strSQL += odr["Ma_Thua"].ToString() + "'";
                        strSQL += " , 1 , 1 )";
                        ket_noi_voi_co_so_du_lieu(strSQL);
                    }
                    intCt += 1;
                    if (intCt > 1000)
                    {
                        intCt = 0;
                        this.prb_Main.Value = 0;
                    }
                    this.prb_Main.PerformStep();
                }
            }
            //--------------
            //Đang ky
            //--------------
            frmViLis.GiaTriStrSQL = "Select MSXa, DonDangKy, MaVach, DangKy, NgayDangKy, NguonGocKhac from DangKy  where MSXa = '" + GlobalDefining.strMaXa + "' ";
            // Grouping on all six selected columns collapses DangKy rows that repeat the same
            // values into one DonDangKy row.
            frmViLis.GiaTriStrSQL += " Group by MSXa, DonDangKy, MaVach , DangKy, NgayDangKy, NguonGocKhac  ";
            frmViLis.GiaTriStrSQL += " order by DonDangKy ";
            frmViLis.objMyDataSet1.ConnectDB(frmViLis.GiaTriStrSQL);
            if (frmViLis.objMyDataSet1.oDataSet.Tables.Count > 0)
            {
                frmViLis.objDataTable = frmViLis.objMyDataSet1.oDataSet.Tables[0];
                // i restarts at 0, so the first group gets 1.
                i = 0;
                foreach (DataRow odr in frmViLis.objDataTable.Rows)
                {
                    // Every group takes the next number, even one not inserted at 2297. Skipped
                    // groups leave gaps, such as 1, 3, 4.
                    long iSoTN = ++i;

                    // Values fill these columns by position. DaiDienKhaiTrinhID gets the running
                    // number, oid gets DonDangKy unquoted (0 when blank), and GhiChu is always
                    // null.
                    frmViLis.GiaTriStrSQL = "Insert into DonDangKy(XaID,DaiDienKhaiTrinhID, oid,  MaVach, MaDon, maHoSoLuu,  GhiChu, dieuKienDonDangKy,  NgayDangKy,  DongSuDung, TrangThai)";
                    frmViLis.GiaTriStrSQL += " Values( '" + KhoaDonViHanhChinhXa + "',";
                    frmViLis.GiaTriStrSQL += iSoTN;
                    if (odr["DonDangKy"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += "," + odr["DonDangKy"].ToString();
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ",0 ";
                    }
                    // A MaVach that parses to a non-zero long fills MaVach. If it is longer than 8
                    // characters, MaDon and maHoSoLuu both get the lay_so_ho_so_goc result. Zero
                    // or non-numeric text gives three nulls.
                    if (odr["MaVach"].ToString() != "")
                    {
                        long _maVach = 0;
                        bool blTemp30 = long.TryParse(odr["MaVach"].ToString(), out _maVach);
                        if (_maVach != 0)
                        {
                            frmViLis.GiaTriStrSQL += " ,'" + odr["MaVach"].ToString() + "' ";
                            if (odr["MaVach"].ToString().Length > 8)
                            {
                                String strTemp31 = lay_so_ho_so_goc(odr["MaVach"].ToString());
                                frmViLis.GiaTriStrSQL += ", '" + strTemp31 + "','" + strTemp31 + "' ";
                            }
                            else
                            {
                                frmViLis.GiaTriStrSQL += ", null, null ";
                            }
                        }
                        else
                        {
                            frmViLis.GiaTriStrSQL += ",null, null, null ";
                        }
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ",null, null, null ";
                    }

                    frmViLis.GiaTriStrSQL += ", null ";

                    // By position, dieuKienDonDangKy receives NguonGocKhac, and NgayDangKy
                    // receives its C2M date.
                    if (odr["NguonGocKhac"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += ", N'" + odr["NguonGocKhac"].ToString() + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }
                    if (odr["NgayDangKy"].ToString() != "")
                    {
                        frmViLis.GiaTriStrSQL += ", '" + C2M(odr["NgayDangKy"].ToString()) + "' ";
                    }
                    else
                    {
                        frmViLis.GiaTriStrSQL += ", null ";
                    }

                    frmViLis.GiaTriStrSQL += " ,0 "; // Dong su dung
                    frmViLis.GiaTriStrSQL += " , 1 )";

                    // With chkChuyenTatCaDonDangKy unchecked, only groups whose DangKy is true are
                    // inserted. Convert.ToBoolean throws on blank DangKy in that case only.
                    if (this.chkChuyenTatCaDonDangKy.Checked == false)
                    {
                        if (Convert.ToBoolean(odr["DangKy"].ToString()) == true)
                        {
                            bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                        }
                    }
                    else
                    {
                        bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);
                    }

                    intCt += 1;
                    if (intCt > 1000)
                    {
                        intCt = 0;
                        this.prb_Main.Value = 0;
                    }
                    this.prb_Main.PerformStep();
                }
            }
            //--------------
            //Muc dich su dung dat
            //--------------
            frmViLis.GiaTriStrSQL = "Select * from MucDichSuDung where MSXa = '" + GlobalDefining.strMaXa + "' order by SoHieuToBanDo, SoThuTuThua, MSChu, MucDichSuDung desc";
            // The sort puts rows of the same parcel together, ordered by MSChu and then descending
            // MucDichSuDung.
            frmViLis.objMyDataSet1.ConnectDB(frmViLis.GiaTriStrSQL);
            if (frmViLis.objMyDataSet1.oDataSet.Tables.Count > 0)
            {
                frmViLis.objDataTable = frmViLis.objMyDataSet1.oDataSet.Tables[0];
                foreach (DataRow odr in frmViLis.objDataTable.Rows)
                {
                    // SuDungChung is false for blank or unparsable text, whatever its initial
                    // value.
                    bool SuDungChung = true;//su dung chung
                    bool Mac1 = Boolean.TryParse(odr["SuDungChung"].ToString(), out SuDungChung);

                    double DienTich = 0;
                    bool blMac1 = Double.TryParse(odr["DIENTICH"].ToString(), out DienTich);
                    // Area is rounded to one decimal and written with InvariantCulture, so 12.345
                    // is stored as 12.3.
                    DienTich = System.Math.Round(DienTich, 1);

                    // These rows carry SoHieuToBanDo and SoThuTuThua but no ThuaDatID. That link
                    // is added by the update pass after this section.
                    String strSQL = "Insert into DaMucDichSuDung( XaID, SoHieuToBanDo, SoThuTuThua, DienTich, LaMucDichChinh,";
                    if (this.chkChuyenThongTinMoRong.Checked)
                    {
                        strSQL = "Insert into DaMucDichSuDung( XaID, SoHieuToBanDo, SoThuTuThua, DienTich, LaMucDichChinh, KyHieuNguonGoc2,  ";
                    }
                    strSQL += " LoaiMucDichSuDungID,LoaiMucDichSuDungQuyHoachID, LoaiMucDichSuDungKiemKeID, mucDichSuDungChiTiet, SuDungChung,ThoiHanSuDung, thoiHanSuDungLauDai, ngayHetHanSuDung, SoHieu, oid,TrangThai)";
                    strSQL += " Values( " + KhoaDonViHanhChinhXa;
                    strSQL += ", " + odr["SoHieuToBanDo"].ToString() + ", " + odr["SoThuTuThua"].ToString();
                    strSQL += " ," + DienTich.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // LaMucDichChinh is 1 on every row, including several rows for one parcel.
                    // With the extended option, KyHieuNguonGoc2 follows as NguonGoc or 'CNQ-KTT'.
                    strSQL += ", 1   ";
                    if (this.chkChuyenThongTinMoRong.Checked)
                    {
                        if (odr["NguonGoc"].ToString() != "")
                        {
                            strSQL += ", '" + odr["NguonGoc"].ToString() + "' ";
                        }
                        else
                        {
                            strSQL += ", 'CNQ-KTT' ";
                        }
                    }
                    // lay_loai_muc_dich_id maps MucDichSuDungGCN to LoaiMucDichSuDungID. An empty
                    // result gives null.
                    String strTemp4 = lay_loai_muc_dich_id(odr["MucDichSuDungGCN"].ToString());

                    if (strTemp4 != "")
                    {
                        strSQL += ", " + strTemp4 + " ";
                    }
                    else
                    {
                        strSQL += ", null";
                    }

                    // The QuyHoach ID is looked up only for a non-blank MucDichSuDungQuyHoach. The
                    // KiemKe ID at 2376 is looked up for every row and emitted unquoted.
                    if (odr["MucDichSuDungQuyHoach"].ToString() != "")
                    {
                        strSQL += ", " + lay_loai_muc_dich_id(odr["MucDichSuDungQuyHoach"].ToString());
                    }
                    else
                    {
                        strSQL += ", null";
                    }

                    strSQL += ", " + lay_loai_muc_dich_id(odr["MucDichSuDung"].ToString());

                    // mucDichSuDungChiTiet is null only for "0". A blank value is stored as an
                    // empty string.
                    if (odr["MucDichSuDungChiTiet"].ToString() != "0")
                    {
                        strSQL += " ,N'" + odr["MucDichSuDungChiTiet"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL += ", null";
                    }

                    if (SuDungChung == true)
                    {
                        strSQL += " ,1";
                    }
                    else
                    {
                        strSQL += ",0";
                    }

                    // ThoiHanSuDung copies HanSuDung. thoiHanSuDungLauDai is 1 only for the
                    // trimmed text "Lâu dài" or "Lâu Dài", and blank gives null and 0.
                    if (odr["HanSuDung"].ToString() != "")
                    {
                        if (odr["HanSuDung"].ToString().Trim() == "Lâu dài" || odr["HanSuDung"].ToString().Trim() == "Lâu Dài")
                        {
                            strSQL += ", N'" + odr["HanSuDung"].ToString().Replace("'", "''") + "',  1  ";
                        }
                        else
                        {
                            strSQL += ", N'" + odr["HanSuDung"].ToString().Replace("'", "''") + "',  0 ";
                        }
                    }
                    else
                    {
                        strSQL += ", null, 0 ";
                    }

                    // ngayHetHanSuDung is set only when HanSuDung contains "/", passed through
                    // C2M.
                    if (odr["HanSuDung"].ToString() != "")
                    {
                        if (odr["HanSuDung"].ToString().Contains("/"))
                        {
                            strSQL += ", '" + C2M(odr["HanSuDung"].ToString().Replace("'", "''")) + "'";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                    }
                    else
                    {
                        strSQL += ", null";
                    }

                    // By position, SoHieu receives NguonGoc, cut to 48 characters from 50 up, or
                    // 'CNQ-KTT' when blank.
                    if (odr["NguonGoc"].ToString() != "")
                    {
                        if (odr["NguonGoc"].ToString().Length < 50)
                        {
                            strSQL += ", N'" + odr["NguonGoc"].ToString() + "' ";
                        }
                        else
                        {
                            strSQL += ", N'" + odr["NguonGoc"].ToString().Substring(0, 48) + "' ";
                        }
                    }
                    else
                    {
                        strSQL += ", 'CNQ-KTT' ";
                    }

                    // oid is 2 and TrangThai is 1 on every row.
                    strSQL += " ,2 ,1)";
                    bolSuccess = ket_noi_voi_co_so_du_lieu(strSQL);

                    intCt += 1;
                    if (intCt > 1000)
                    {
                        intCt = 0;
                        this.prb_Main.Value = 0;
                    }
                    this.prb_Main.PerformStep();
                }
            }
            //Update ThuaDatID
            frmViLis.GiaTriStrSQL = " select b.ThuaDatID, b.SoHieuToBanDo, b.SoThuTuThua, a.DaMucDichSuDungID from DaMucDichSuDung a, ThuaDat b ";
            // Matches each DaMucDichSuDung row still lacking a ThuaDatID, meaning null or 0, to
            // the ThuaDat row with the same sheet, parcel and XaID. Rows linked on an earlier run
            // are left alone.
            frmViLis.GiaTriStrSQL += " Where a.SoHieuTobanDo = b.SoHieuToBanDo and a.SoThuTuThua = b.SoThuTuThua  and a.xaID = b.XaID and b.xaID = " + KhoaDonViHanhChinhXa;
            frmViLis.GiaTriStrSQL += " and (a.ThuaDatID is null or a.ThuaDatID = 0)  ";
            frmViLis.GiaTriStrSQL += " order by b.SoHieuToBanDo, b.SoThuTuThua ";
            // This pass reads through doc_du_lieu into dsDuLieu rather than objMyDataSet1. It
            // still repoints the shared objDataTable.
            doc_du_lieu(frmViLis.GiaTriStrSQL);
            if (dsDuLieu.Tables.Count > 0)
            {
                frmViLis.objDataTable = dsDuLieu.Tables[0];
                foreach (DataRow odr in frmViLis.objDataTable.Rows)
                {
                    // Each update sets one DaMucDichSuDungID. When several ThuaDat rows match,
                    // each is applied in turn and the last one in the sort order remains.
                    frmViLis.GiaTriStrSQL = "Update DaMucDichSuDung ";
                    frmViLis.GiaTriStrSQL += " set ThuaDatID = " + odr["ThuaDatID"].ToString();
                    frmViLis.GiaTriStrSQL += "  Where DaMucDichSuDungID = " + odr["DaMucDichSuDungID"].ToString();
                    bolSuccess = ket_noi_voi_co_so_du_lieu(frmViLis.GiaTriStrSQL);

                    intCt += 1;
                    if (intCt > 1000)
                    {
                        intCt = 0;
                        this.prb_Main.Value = 0;
                    }
                    this.prb_Main.PerformStep();
                }
            }

            // Leaves the progress bar empty once all sections have finished. The shared intCt
            // keeps its value.
            this.prb_Main.Value = 0;
        }
    }
}
