/*
 * Copies one commune's land records, chosen by ex_XaId, from data read through SQL_GetData into
 * the mdbDiaChinhEx target, using generated INSERT and UPDATE statements. ExGDT runs its steps in
 * a fixed order: owners into CHUSD, parcels into ThuaDat and DangKy, identity papers onto CHUSD,
 * land-use purposes onto ThuaDat, place names into Dia_Danh, certificate data onto ThuaDat and
 * DangKy, then a final clean-up. Later steps find their target rows through source IDs that
 * earlier steps parked in codeten89, NghiaVuTaiChinh and DangKy.GhiChu. Every step shares the
 * strSQL, dsTemp and dtbTemp fields, and branches on GlobalDefining.strMaTinh values 95, 72 and 67
 * add columns or change rules.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmLayThongTinTuViLis : Form
    {

        
        /// <summary>
        /// Expects ex_XaId, ex_ThanhPho, ex_TenHuyen and the two rdTachThua radio buttons to be set
        /// before the call. The steps depend on each other's order: owners and parcels must be
        /// inserted before the updates that look them up by codeten89, NghiaVuTaiChinh or GhiChu,
        /// and those temporary keys are cleared only at the very end. The DoSQL results are at most
        /// stored in a local and never acted on, so one failed statement does not stop the
        /// remaining steps.
        /// </summary>
        private void ExGDT()
        {
            long dem = 0;
            dem = ex_XaId;
            // Adds a fixed CHUSD row whose Ma_CSD is '-1'. Parcels whose source NguoiID is empty
            // are later written with Ma_CSD '-1', so they point at this row instead of at no
            // owner.
            strSQL = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','SD', '..Thùng rác','..','-1','1') ";
            mdbDiaChinhEx.DoSQL(strSQL);
            // The owner query below selects voChongDongSuDung from Nguoi, so the column is added
            // first. This statement goes through Execute_SQL, not through mdbDiaChinhEx like the
            // inserts.
            strSQL = "ALTER TABLE Nguoi add  voChongDongSuDung bit Null";
            Execute_SQL(strSQL);

            // Lấy dữ liệu chủ và số liệu phục vụ lập sổ mở
            strSQL = " select loaiDoiTuongID,hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            // Joins each active person to their active registrations and parcels in this commune.
            // GROUP BY lists every selected column, which collapses repeats when a person holds
            // several parcels, but because b.DaDangKy (and c.DangKy for codes 95 and 72) is in the
            // list, a person whose parcels differ in those values comes back once per distinct
            // value and so gets several CHUSD rows with the same Ma_CSD.
            strSQL += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID, b.DaDangKy ";
            // The three extra columns must appear both here and in the GROUP BY below, and they
            // are read later only under the same 95 or 72 condition; adding one without the other
            // breaks the query or the row reads.
            if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " , DiaDanhO, c.DangKy, DN  ";
            }
            strSQL += " from Nguoi a, DangKyThua b, ThuaDat c, Xa x ";
            strSQL += " Where a.NguoiID =  b.NguoiID ";
            strSQL += "  and b.ThuadatID = c.ThuaDatID ";
            strSQL += " and c.XaID = " + ex_XaId;
            strSQL += " and c.XaID = x.XaID and a.trangThai = 1 and c.trangThai = 1  and b.trangThai = 1  ";
            // For code 67 the parcel set is split by whether the area text contains a dot:
            // rdTachThua_Khong keeps areas without one, rdTachThua_Co keeps areas with one, and
            // with neither checked no filter is added. The same filter is repeated in the parcel
            // and land-use queries so all three steps work on the same parcels.
            if (GlobalDefining.strMaTinh == "67")
            {
                if (rdTachThua_Khong.Checked)
                {
                    strSQL += " and c.dienTich not like '%.%' ";
                }
                else
                {
                    if (rdTachThua_Co.Checked)
                    {
                        strSQL += " and c.dienTich like '%.%' ";
                    }
                }
            }
            strSQL += " Group by  loaiDoiTuongID, hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            strSQL += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID, b.DaDangKy ";
            if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " , DiaDanhO, c.DangKy, DN  ";
            }
            // Sorting by NguoiID keeps all rows of one person together in the insert order.
            strSQL += " order by NguoiID ";
            SQL_GetData(strSQL);
            // An empty result, or no table at all, skips the owner step silently; the later steps
            // still run.
            if (dsTemp.Tables.Count > 0)
            {
                dtbTemp = dsTemp.Tables[0];
                if (dtbTemp.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtbTemp.Rows)
                    {
                        dem++;
                        // The column list has twenty entries and the values below are appended
                        // strictly in the same order, one branch per column, so adding or removing
                        // a column means changing exactly one value branch in the matching place.
                        // Ma_CSD and codeten89 both receive the source NguoiID; codeten89 is the
                        // key the identity-paper step uses to find this row again.
                        strSQL = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,   HO_CSD, TEN_CSD, MA_DTSD, TENTC, NAM_SINH, NamMat,Gioi_Tinh,";
                        strSQL += " Dia_Chi, Dia_DanhO,  [HO_TEN(V/C)],HoTenVoChong, NamSinhVC,  DiaChiVC, DN, ChuHo, VoChong,";
                        strSQL += " codeten89,  QuocTich )";
                        strSQL += " Values( '" + dr["NguoiID"].ToString() + "', '" + GlobalDefining.strMaXa + "'  ";

                        string strHoTen = convertNguoi(dr["hoTen"].ToString().Trim());
                        
                        // Splits the converted full name at its last space into family part and
                        // given name. For "Nguyen Van An" the index is 10, so HO_CSD gets "Nguyen
                        // Van" and TEN_CSD gets "An"; a one-word name has no space, so it all goes
                        // into HO_CSD and TEN_CSD gets ".".
                        int idxName = strHoTen.LastIndexOf(' ');
                        string tHo = "";
                        string tTen = "";
                        if (idxName > 0)
                        {
                            tHo = strHoTen.Substring(0, idxName).Trim();
                            tTen = strHoTen.Substring(idxName).Trim();
                        }
                        else
                        {
                            tHo = strHoTen;
                            tTen = ".";
                        }
                        // Single quotes are doubled before every free-text value because each
                        // value is pasted straight into the SQL literal.
                        strSQL += ",'" + tHo.Replace("'", "''") + "' ";
                        strSQL += ",'" + tTen.Replace("'", "''") + "' ";

                        // Fills MA_DTSD and TENTC together. The code returned by laymadoituong
                        // goes into MA_DTSD; for any code other than 1 the full name is also
                        // stored in TENTC, for code 1 TENTC stays null. An empty loaiDoiTuongID
                        // falls back to code '1' with null TENTC.
                        if (dr["loaiDoiTuongID"].ToString() != "")
                        {
                            int iLoai = laymadoituong(dr["loaiDoiTuongID"].ToString());
                            strSQL += ", '" + iLoai + "' ";
                            if (iLoai != 1)
                            {
                                strSQL += ",'" + strHoTen.Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strSQL += ", null ";
                            }
                        }
                        else
                        {
                            strSQL += ", '1', null ";
                        }
                        // Birth and death years are copied as text only when present; empty values
                        // become SQL null rather than an empty string.
                        if (dr["namSinh"].ToString() != "")
                        {
                            strSQL += ",'" + dr["namSinh"].ToString() + "' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (dr["namMat"].ToString() != "")
                        {
                            strSQL += ",'" + dr["namMat"].ToString() + "' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // Boolean source columns may come back as "1" or as "True", so both
                        // spellings are accepted; anything else, including empty, is written as
                        // False.
                        if (dr["gioiTinh"].ToString() == "1" || dr["gioiTinh"].ToString() == "True")
                        {
                            strSQL += ", True ";
                        }
                        else
                        {
                            strSQL += ", False ";
                        }
                        // These branches fill the pair Dia_Chi, Dia_DanhO. For codes 95 and 72 a
                        // non-empty diaDanhO wins: the text "xâm canh" in any case keeps the
                        // street address in Dia_Chi with 'Xâm canh' as place, and any other place
                        // name goes to Dia_DanhO with Dia_Chi null.
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            if (dr["diaDanhO"].ToString() != "")
                            {
                                string strDD = dr["diaDanhO"].ToString();
                                if (strDD.ToLower() == "xâm canh")
                                {

                                    if (dr["diaChi"].ToString() != "")
                                    {
                                        strSQL += ",'" + dr["diaChi"].ToString().Replace("'", "''") + "', 'Xâm canh' ";
                                    }
                                    else
                                    {
                                        strSQL += ",null , 'Xâm canh' ";
                                    }
                                }
                                else
                                {
                                    strSQL += ",null , '" + strDD.Replace("'", "''") + "' ";

                                }
                            }
                            else
                            {
                                // Without diaDanhO the rule falls back to the street address, the
                                // same way as for other codes below.
                                if (dr["diaChi"].ToString() != "")
                                {
                                    string strDD = dr["diaChi"].ToString();
                                    if (strDD.Contains(ex_ThanhPho))
                                    {
                                        strDD = strDD.Replace(ex_ThanhPho, "");
                                        strSQL += ", null,  '" + strDD.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strSQL += ",'" + strDD.Replace("'", "''") + "', 'Xâm canh' ";
                                    }
                                }
                                else
                                {
                                    strSQL += ", null, null ";
                                }
                            }
                        }
                        else
                        {
                            // An address containing ex_ThanhPho is treated as local: that text is
                            // removed and the rest goes to Dia_DanhO with Dia_Chi null. Otherwise
                            // the full address goes to Dia_Chi and the place is 'Xâm canh'. For
                            // example "Tổ 3 ABC" with ex_ThanhPho " ABC" stores Dia_DanhO "Tổ 3".
                            if (dr["diaChi"].ToString() != "")
                            {
                                string strDD = dr["diaChi"].ToString();
                                if (strDD.Contains(ex_ThanhPho))
                                {
                                    strDD = strDD.Replace(ex_ThanhPho, "");
                                    strSQL += ", null,  '" + strDD.Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    strSQL += ",'" + strDD.Replace("'", "''") + "', 'Xâm canh' ";
                                }
                            }
                            else
                            {
                                strSQL += ", null, null ";
                            }
                        }
                        // The converted second name fills both [HO_TEN(V/C)] and HoTenVoChong, so
                        // both columns always hold the same value or both are null.
                        string taiChinh = convertNguoi(dr["hoTen2"].ToString());
                        if (taiChinh != "")
                        {
                            strSQL += ",'" + taiChinh.Replace("'", "''") + "' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        if (taiChinh != "")
                        {
                            strSQL += ",'" + taiChinh.Replace("'", "''") + "' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // The second person's birth year follows the same present-or-null rule as
                        // the first person's.
                        if (dr["namSinh2"].ToString() != "")
                        {
                            strSQL += ",'" + dr["namSinh2"].ToString() + "' ";
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // The second address is stored only when it differs from the first after
                        // trimming, so a shared address is not written twice; empty or identical
                        // gives null.
                        if (dr["diaChi2"].ToString().Trim() != "")
                        {
                            if (dr["diaChi2"].ToString().Trim() != dr["diaChi"].ToString().Trim())
                            {
                                strSQL += ",'" + dr["diaChi2"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strSQL += ", null ";
                            }
                        }
                        else
                        {
                            strSQL += ", null ";
                        }
                        // For codes 95 and 72 the DN column comes from the DN field, where text
                        // that bool.TryParse cannot read leaves bChk false and writes False.
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            bool bChk = false;
                            if (dr["DN"].ToString().Trim() != "")
                            {
                                bool.TryParse(dr["DN"].ToString().Trim(), out bChk);
                            }
                            if (bChk == false)
                            {
                                strSQL += ", False ";
                            }
                            else
                            {
                                strSQL += ", True ";
                            }
                        }
                        else
                        {
                            // Other codes take DN from b.DaDangKy. Convert.ToBoolean on a string
                            // accepts only "True" or "False" text in any case, so this line needs
                            // DaDangKy to come back as a boolean; empty or numeric text would
                            // throw and end the whole run.
                            if (!Convert.ToBoolean(dr["DaDangKy"].ToString()))
                            {
                                strSQL += ", False ";
                            }
                            else
                            {
                                strSQL += ", True ";
                            }
                        }
                        // hoGiaDinh fills ChuHo and voChongDongSuDung fills VoChong, with the same
                        // "1" or "True" test as gender.
                        if (dr["hoGiaDinh"].ToString() == "1" || dr["hoGiaDinh"].ToString() == "True")
                        {
                            strSQL += ", True ";
                        }
                        else
                        {
                            strSQL += ", False ";
                        }
                        if (dr["voChongDongSuDung"].ToString() == "1" || dr["voChongDongSuDung"].ToString() == "True")
                        {
                            strSQL += ", True ";
                        }
                        else
                        {
                            strSQL += ", False ";
                        }
                        // codeten89 gets NguoiID, or '-1' when it is empty, matching the fixed
                        // '-1' owner row.
                        if (dr["NguoiID"].ToString() != "")
                        {
                            strSQL += ", '" + dr["NguoiID"].ToString() + "'";
                        }
                        else
                        {
                            strSQL += ", '-1' ";
                        }
                        strSQL += ", 'Việt Nam')"; // Quoc tich
                        // The closing value fills QuocTich with a fixed nationality. The DoSQL
                        // result lands in bChkData but nothing reads it, so the loop carries on
                        // after a failed insert.
                        bool bChkData = mdbDiaChinhEx.DoSQL(strSQL);


                        #region progress bar

                        // The bar is a moving activity marker, not a percentage: it counts up to
                        // 100 and wraps to 0, whatever the number of rows. The same block follows
                        // each loop in this method.
                        if (pbData.Value < 100)
                        {
                            pbData.Value++;
                        }
                        else
                        {
                            pbData.Value = 0;
                        }
                        #endregion
                    }
                }
            }
            // Lay thong tin don gio -- thuathua
            strSQL = " select MaXa, ";
            // Lists every active registration-parcel pair in the commune, without joining Nguoi,
            // so parcels whose owner is inactive are still copied. For codes 95 and 72 the extra
            // columns are added and only parcels with BanDo = 1 are kept; GROUP BY repeats the
            // select list to drop exact duplicates.
            strSQL += "  b.NguoiID, c.ThuaDatID, ";
            strSQL += " soHieuToBanDo, soThuTuThua, DienTich, DienTichPhapLy, c.DiaChi as DiaChiDat, b.ngayDangKy ";
            if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " , DangKy, DiaDanh, DienTich2, DienTichCu, DienTichThoCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, HanSuDungCu " +
                    ", LoaiDon , DuDieuKienCapGiay, NguonGoc , NguonGocTat,  NguonGocDatO, c.GhiChu  ";
            }
            strSQL += " , soHieuToBanDoCu, soThuTuThuaCu,mucDichSuDungGhep,nguonGocHinhThanh, thoiDiemHinhThanh, DaDangKy,DuDieuKien  ";
            strSQL += " from  DangKyThua b, ThuaDat c, Xa x ";
            strSQL += " Where  ";
            strSQL += "   b.ThuadatID = c.ThuaDatID ";
            strSQL += " and c.XaID = " + ex_XaId;
            if (GlobalDefining.strMaTinh == "67")
            {
                if (rdTachThua_Khong.Checked)
                {
                    strSQL += " and c.dienTich not like '%.%' ";
                }
                else
                {
                    if (rdTachThua_Co.Checked)
                    {
                        strSQL += " and c.dienTich like '%.%' ";
                    }
                }
            }
            strSQL += " and c.XaID = x.XaID and c.trangThai = 1  and b.trangThai = 1  ";
            if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " and BanDo = 1 ";
            }
            strSQL += " Group by MaXa,   ";
            strSQL += " b.NguoiID, c.ThuaDatID, ";
            strSQL += " soHieuToBanDo, soThuTuThua, DienTich, DienTichPhapLy, c.DiaChi, b.ngayDangKy  ";
            if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " , DangKy, DiaDanh, DienTich2, DienTichCu, DienTichThoCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, HanSuDungCu, LoaiDon , DuDieuKienCapGiay, NguonGoc, NguonGocTat, NguonGocDatO, c.GhiChu  ";
            }
            strSQL += " , soHieuToBanDoCu, soThuTuThuaCu,mucDichSuDungGhep,nguonGocHinhThanh, thoiDiemHinhThanh, DaDangKy,DuDieuKien  ";
            SQL_GetData(strSQL);
            if (dsTemp.Tables.Count > 0)
            {
                dtbTemp = dsTemp.Tables[0];
                if (dtbTemp.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtbTemp.Rows)
                    {
                        // The ThuaDat column list changes with the code: codes 95 and 72 insert
                        // eight extra columns after Dia_Danh. The values below follow this order
                        // exactly, and NghiaVuTaiChinh is used to carry the source ThuaDatID
                        // rather than its own meaning until the final clean-up.
                        string strThuaTmp = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dia_Danh,";
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            strThuaTmp += "  DienTichCu, DienTichThoCu, MDSDCu, SoPhatHanhCu, SoVaoSoGCNCu, " +
                                "HanSuDungCu, GhiChu, DienTich2,  ";
                        }
                        strThuaTmp += "  Dien_Tich, ";
                        strThuaTmp += " HinhThucSoHuu, ToCu, ThuaCu, DienTichPhapLy, Ma_MDSD, ";
                        strThuaTmp += " NguonGocTat, NguonGoc, NguonGocDatO,  ThoiDiemSuDungDat,NghiaVuTaiChinh,  ";
                        strThuaTmp += " LoaiDon, DaDangKy, MucDichChinh, SuDungChung, NgayDangKyLanDau, DuDieuKienCapGiay )";
                        strThuaTmp += " Values( '" + dr["MaXa"].ToString() + "' ";
                        // Ma_CSD links the parcel to the CHUSD row whose Ma_CSD is the same
                        // NguoiID, or to the fixed '-1' row when it is empty.
                        if (dr["NguoiID"].ToString().Trim() != "")
                        {
                            strThuaTmp += ",     '" + dr["NguoiID"].ToString() + "'";
                        }
                        else
                        {
                            strThuaTmp += ", '-1' ";
                        }
                        // SH_BD is written without quotes, as a number, while Ma_Thua is quoted;
                        // both fall back to 0. The land-use step later finds parcels again by
                        // these two values.
                        if (dr["soHieuToBanDo"].ToString() != "")
                        {
                            strThuaTmp += ", " + dr["soHieuToBanDo"].ToString();
                        }
                        else
                        {
                            strThuaTmp += ", 0 ";
                        }
                        if (dr["soThuTuThua"].ToString() != "")
                        {
                            strThuaTmp += ",'" + dr["soThuTuThua"].ToString() + "' ";
                        }
                        else
                        {
                            strThuaTmp += ", 0 ";
                        }
                        // For codes 95 and 72 the parcel address is copied whole into Dia_Danh
                        // when present, and null otherwise.
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            if (dr["DiaChiDat"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["DiaChiDat"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                if (dr["DiaChiDat"].ToString() != "")
                                {
                                    string strDD = dr["DiaChiDat"].ToString();
                                    strDD = strDD.Replace(ex_ThanhPho, "");
                                    strDD = strDD.Replace(ex_TenHuyen, "");
                                    if (strDD.Length < 248)
                                    {
                                        if (strDD != "")
                                        {
                                            strThuaTmp += ",'" + strDD.Replace("'", "''") + "' ";
                                        }
                                        else
                                        {
                                            strThuaTmp += ", null ";
                                        }
                                    }
                                    else
                                    {
                                        strThuaTmp += ",'" + strDD.Substring(0, 248).Replace("'", "''") +
                                            "' ";
                                    }
                                }
                                else
                                {
                                    strThuaTmp += ", null ";
                                }
                            }
                        }
                        else
                        {
                            // For other codes the city and district names are removed from the
                            // parcel address, and what is left is cut to 248 characters; a
                            // 300-character address keeps its first 248. Text that becomes empty
                            // after removal is written as null.
                            if (dr["DiaChiDat"].ToString() != "")
                            {
                                string strDD = dr["DiaChiDat"].ToString();
                                strDD = strDD.Replace(ex_ThanhPho, "");
                                strDD = strDD.Replace(ex_TenHuyen, "");
                                if (strDD.Length < 248)
                                {
                                    if (strDD != "")
                                    {
                                        strThuaTmp += ",'" + strDD.Replace("'", "''") + "' ";
                                    }
                                    else
                                    {
                                        strThuaTmp += ", null ";
                                    }
                                }
                                else
                                {
                                    strThuaTmp += ",'" + strDD.Substring(0, 248).Replace("'", "''") +
                                        "' ";
                                }
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                        }
                        // The eight extra values for codes 95 and 72, in the same order as the
                        // extra columns above: old and residential areas default to 0, text fields
                        // to null, DienTich2 to 0.
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            if (dr["dienTichCu"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["dienTichCu"].ToString() + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", 0 ";
                            }
                            if (dr["dienTichThoCu"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["dienTichThoCu"].ToString() + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", 0 ";
                            }
                            if (dr["MDSDCu"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["MDSDCu"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            if (dr["SoPhatHanhCu"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["SoPhatHanhCu"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            if (dr["SoVaoSoGCNCu"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["SoVaoSoGCNCu"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            if (dr["HanSuDungCu"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["HanSuDungCu"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            if (dr["GhiChu"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["GhiChu"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            if (dr["dienTich2"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["dienTich2"].ToString() + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", 0 ";
                            }
                        }
                        if (dr["dienTich"].ToString() != "")
                        {
                            strThuaTmp += ",'" + dr["dienTich"].ToString() + "' ";
                        }
                        else
                        {
                            strThuaTmp += ", 0 ";
                        }
                        // HinhThucSoHuu is always 5 for imported parcels.
                        strThuaTmp += ", 5 "; //Hinh thuc su dung
                        // ToCu and ThuaCu hold the old map sheet and parcel numbers, null when
                        // absent.
                        if (dr["soHieuToBanDoCu"].ToString() != "")
                        {
                            strThuaTmp += ", '" + dr["soHieuToBanDoCu"].ToString() + "'";
                        }
                        else
                        {
                            strThuaTmp += ", null ";
                        }
                        if (dr["soThuTuThuaCu"].ToString() != "")
                        {
                            strThuaTmp += ",'" + dr["soThuTuThuaCu"].ToString() + "' ";
                        }
                        else
                        {
                            strThuaTmp += ", null ";
                        }
                        if (dr["dienTichPhapLy"].ToString() != "")
                        {
                            strThuaTmp += ",'" + dr["dienTichPhapLy"].ToString() + "' ";
                        }
                        else
                        {
                            strThuaTmp += ", 0 ";
                        }
                        #region Convert mdsd
                        // Ma_MDSD starts from the combined source purpose through laymamucdich, or
                        // 'BCS' when empty. The land-use step further down replaces it, and Ma_LD,
                        // for every parcel it finds in DaMucDichSuDung.
                        string strMDSD = "";
                        if (dr["mucDichSuDungGhep"].ToString() != "")
                        {
                            strMDSD = laymamucdich(dr["mucDichSuDungGhep"].ToString());
                            strThuaTmp += ",'" + strMDSD + "' ";
                        }
                        else
                        {
                            strThuaTmp += ", 'BCS'";
                        }
                        #endregion
                        // Codes 95 and 72 copy the three origin fields from the source; other
                        // codes get a fixed origin code and text, with NguonGocDatO null.
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            if (dr["NguonGocTat"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["NguonGocTat"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            if (dr["NguonGoc"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["NguonGoc"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            if (dr["NguonGocDatO"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["NguonGocDatO"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                        }
                        else
                        {
                            strThuaTmp += ", 'CNQ-KTT' ";
                            strThuaTmp += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                            strThuaTmp += ", null  ";
                        }
                        // ThoiDiemSuDungDat comes from thoiDiemHinhThanh, null when absent.
                        if (dr["thoiDiemHinhThanh"].ToString() != "")
                        {
                            strThuaTmp += ",'" + dr["thoiDiemHinhThanh"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            strThuaTmp += ", null ";
                        }
                        // The source ThuaDatID goes into NghiaVuTaiChinh as a temporary link; the
                        // certificate step matches on it and the clean-up at the end sets the
                        // column back to null.
                        if (dr["ThuaDatID"].ToString() != "")
                        {
                            strThuaTmp += ", '" + dr["ThuaDatID"].ToString() + "'";
                        }
                        else
                        {
                            strThuaTmp += ", '-1' ";
                        }

                        // Codes 95 and 72 copy LoaiDon and mark the parcel registered only when
                        // both DaDangKy and DangKy are true. Other codes use LoaiDon 1 and take
                        // DaDangKy alone; each Convert.ToBoolean call needs "True" or "False"
                        // text.
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            if (dr["LoaiDon"].ToString() != "")
                            {
                                strThuaTmp += ",'" + dr["LoaiDon"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                strThuaTmp += ", null ";
                            }
                            // trang thai
                            if (!Convert.ToBoolean(dr["DaDangKy"].ToString()) ||
                                !Convert.ToBoolean(dr["DangKy"].ToString()))
                            {
                                strThuaTmp += ", False ";
                            }
                            else
                            {
                                strThuaTmp += ", True ";
                            }
                        }
                        else
                        {
                            strThuaTmp += ", 1 "; // LoaiDon
                            if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                            {
                                if (!Convert.ToBoolean(dr["DangKy"].ToString()))
                                {
                                    strThuaTmp += ", False ";
                                }
                                else
                                {
                                    strThuaTmp += ", True ";
                                }
                            }
                            else
                            {
                                if (!Convert.ToBoolean(dr["DaDangKy"].ToString()))
                                {
                                    strThuaTmp += ", False ";
                                }
                                else
                                {
                                    strThuaTmp += ", True ";
                                }
                            }
                        }
                        // MucDichChinh is set True and SuDungChung False for every parcel; the
                        // land-use step rewrites SuDungChung from the purpose rows.
                        strThuaTmp += ", True, False ";

                        // Ngay ky dang ky
                        if (dr["NgayDangKy"].ToString() != "")
                        {
                            // NgayDangKyLanDau takes the registration date after convertngay, or
                            // null.
                            strThuaTmp += ",'" + convertngay(dr["NgayDangKy"].ToString()) + "' ";
                        }
                        else
                        {
                            strThuaTmp += ", null ";
                        }
                        // DuDieuKienCapGiay closes the statement: for codes 95 and 72 it is True
                        // when either DuDieuKien or DuDieuKienCapGiay is true, for others it
                        // follows DuDieuKien alone.
                        if (GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "72")
                        {
                            if (!Convert.ToBoolean(dr["DuDieuKien"].ToString()) && !Convert.ToBoolean(dr["DuDieuKienCapGiay"].ToString()))
                            {
                                strThuaTmp += ", False )";
                            }
                            else
                            {
                                strThuaTmp += ", True ) ";
                            }
                        }
                        else
                        {
                            if (!Convert.ToBoolean(dr["DuDieuKien"].ToString()))
                            {
                                strThuaTmp += ", False )";
                            }
                            else
                            {
                                strThuaTmp += ", True ) ";
                            }
                        }
                        mdbDiaChinhEx.DoSQL(strThuaTmp);
                        // Adds the matching DangKy row. MSChu takes NguoiID as it is, with no '-1'
                        // fallback here, and GhiChu carries the source ThuaDatID as a temporary
                        // link that the certificate step matches on and the clean-up clears.
                        string strDK = "Insert into DangKy(MSXa, MSChu, SoHieuToBanDo, SoThuTuThua, DangKy, GhiChu ) ";
                        strDK += " Values( '" + dr["MaXa"].ToString() + "', '" + dr["NguoiID"].ToString() + "'";
                        if (dr["soHieuToBanDo"].ToString() != "")
                        {
                            strDK += ", " + dr["soHieuToBanDo"].ToString();
                        }
                        else
                        {
                            strDK += ", 0 ";
                        }
                        if (dr["soThuTuThua"].ToString() != "")
                        {
                            strDK += ",'" + dr["soThuTuThua"].ToString() + "' ";
                        }
                        else
                        {
                            strDK += ", 0 ";
                        }
                        // DangKy always follows DaDangKy alone, for every code, unlike the ThuaDat
                        // column above.
                        if (!Convert.ToBoolean(dr["DaDangKy"].ToString()))
                        {
                            strDK += ", False ";
                        }
                        else
                        {
                            strDK += ", True ";
                        }
                        strDK += ", '" + dr["ThuaDatID"].ToString() + "' ) ";
                        mdbDiaChinhEx.DoSQL(strDK);
                        #region progress bar

                        if (pbData.Value < 100)
                        {
                            pbData.Value++;
                        }
                        else
                        {
                            pbData.Value = 0;
                        }
                        #endregion
                    }
                }
            }

            // Lay thong tin thong tin bo sung
            strSQL = " select b.*  ";
            // Reads the extra identity data of every active person, without a commune filter; rows
            // whose NguoiID has no CHUSD row here match nothing in the update.
            strSQL += " from Nguoi a, ThongTinBoSung b Where a.NguoiID = b.NguoiID and a.trangThai = 1 ";
            strSQL += " order by b.NguoiID  ";
            SQL_GetData(strSQL);
            if (dsTemp.Tables.Count > 0)
            {
                dtbTemp = dsTemp.Tables[0];
                if (dtbTemp.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtbTemp.Rows)
                    {
                        // Rows with no document number are skipped; only the progress bar moves
                        // for them.
                        if (dr["soGiayTo"].ToString() != "")
                        {
                            strSQL = "Update ChuSD set ";
                            // A row marked as the holder's own data fills the holder's ID columns;
                            // any other row fills the spouse columns CMNDVC, NgayCapVC, CapTaiVC
                            // and LoaiGiayTo2. When a person has several rows, each runs its own
                            // update, so later rows overwrite columns set by earlier ones.
                            if (dr["laThongTinCuaChuThe"].ToString() == "1" ||
                                dr["laThongTinCuaChuThe"].ToString() == "True")
                            {
                                strSQL += " SO_CMND = '" + dr["soGiayTo"].ToString().Replace("'", "''") + "'";
                                if (dr["NgayCap"].ToString() != "")
                                {
                                    strSQL += ", NGAY_CAP = '" + convertngay(dr["NgayCap"].ToString()) + "'";

                                }
                                if (dr["noiCap"].ToString() != "")
                                {
                                    strSQL += ", CAP_TAI = '" + dr["noiCap"].ToString().Replace("'", "''") + "'";
                                }
                                if (dr["LoaiGiayTo"].ToString() != "")
                                {
                                    strSQL += ", LoaiGiayTo1 = '" + dr["LoaiGiayTo"].ToString().Replace("'", "''") + "'";
                                    string strLGT = dr["LoaiGiayTo"].ToString().Trim();
                                    // For the holder, document type GPKD also copies number, date
                                    // and issuer into the business-licence columns, and QĐTL
                                    // copies them into the decision columns; other types fill only
                                    // the ID columns.
                                    if (strLGT == "GPKD")
                                    {
                                        strSQL += ", GiayPhepDKKD = '" + dr["soGiayTo"].ToString().Replace("'", "''") + "'";
                                        if (dr["NgayCap"].ToString() != "")
                                        {
                                            strSQL += ", NgayCapDKKD = '" + convertngay(dr["NgayCap"].ToString()) + "'";

                                        }
                                        if (dr["noiCap"].ToString() != "")
                                        {
                                            strSQL += ", CoQuanQDTL = '" + dr["noiCap"].ToString().Replace("'", "''") + "'";
                                        }
                                    }
                                    else
                                    {
                                        if (strLGT == "QĐTL")
                                        {
                                            strSQL += ", So_QDTL = '" + dr["soGiayTo"].ToString().Replace("'", "''") + "'";
                                            if (dr["NgayCap"].ToString() != "")
                                            {
                                                strSQL += ", NGAY_QD = '" + convertngay(dr["NgayCap"].ToString()) + "'";

                                            }
                                            if (dr["noiCap"].ToString() != "")
                                            {
                                                strSQL += ", CoQuanQDTL = '" + dr["noiCap"].ToString().Replace("'", "''") + "'";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                strSQL += " CMNDVC = '" + dr["soGiayTo"].ToString().Replace("'", "''") + "'";
                                if (dr["NgayCap"].ToString() != "")
                                {
                                    strSQL += ", NgayCapVC = '" + convertngay(dr["NgayCap"].ToString()) + "'";

                                }
                                if (dr["noiCap"].ToString() != "")
                                {
                                    strSQL += ", CapTaiVC = '" + dr["noiCap"].ToString().Replace("'", "''") + "'";
                                }
                                if (dr["LoaiGiayTo"].ToString() != "")
                                {
                                    strSQL += ", LoaiGiayTo2 = '" + dr["LoaiGiayTo"].ToString().Replace("'", "''") + "'";
                                }
                            }
                            // CHUSD rows are found through codeten89, which the owner step filled
                            // with NguoiID; the value is pasted unquoted.
                            strSQL += " Where codeten89 = " + dr["NguoiID"].ToString();
                            mdbDiaChinhEx.DoSQL(strSQL);
                        }
                        #region progress bar

                        if (pbData.Value < 100)
                        {
                            pbData.Value++;
                        }
                        else
                        {
                            pbData.Value = 0;
                        }
                        #endregion
                    }
                }
            }

            //Cap nhat khu vuc dia chi danh
            cvKhoitaoDiaChiThua();

            // Cập nhật lại đặc thù mdsd
            strSQL = "select  d.DaMucDichSuDungId, d.ThuaDatID , d.dienTich,kyHieuMucDich, x.MaXa, t.SoHieuToBanDo, t.SoThuTuThua, ";
            strSQL += "   thoiHanSuDung, mucDichSuDungChiTiet,   suDungChung,  d.loaiMucDichSuDungId ";
            strSQL += "   from DaMucDichSuDung d, Xa x ";
            strSQL += "   , loaiMucDichSuDung md, ThuaDat t ";
            strSQL += "    Where d.XaID = x.XaID and d.trangThai = 1 and t.trangThai = 1 ";
            strSQL += " and d.XaID = " + ex_XaId;
            if (GlobalDefining.strMaTinh == "67")
            {
                if (rdTachThua_Khong.Checked)
                {
                    strSQL += " and t.dienTich not like '%.%' ";
                }
                else
                {
                    if (rdTachThua_Co.Checked)
                    {
                        strSQL += " and t.dienTich like '%.%' ";
                    }
                }
            }
            // The ORDER BY is required: the loop below groups consecutive rows with the same
            // SoHieuToBanDo and SoThuTuThua, so an unsorted result would split one parcel into
            // several updates.
            strSQL += "   and md.loaiMucDichSuDungId = d.loaiMucDichSuDungId and t.ThuaDatID = d.ThuaDatID ";
            strSQL += "   order by SoHieuToBanDo, SoThuTuThua, ThuaDatID";
            SQL_GetData(strSQL);
            if (dsTemp.Tables.Count > 0)
            {
                dtbTemp = dsTemp.Tables[0];
                if (dtbTemp.Rows.Count > 0)
                {
                    // Group state: the arrays hold up to five purposes of the current parcel,
                    // objCount is the index of the last stored purpose, objCnt counts rows seen so
                    // far, and strSQLCommand holds the pending update for the previous parcel.
                    string strSoHieuToBanDo = "";
                    string strThuaDat = "";
                    string[] tDienTich = new string[5];
                    string[] strMDSD = new string[5];
                    string[] strMDSD2 = new string[5];
                    string[] strThoiHan = new string[5];
                    string[] suDungChung = new string[5];
                    double objSum = 0;
                    int objCount = 0;
                    int objCnt = 0;
                    string strSQLCommand = "";
                    foreach (DataRow dr in dtbTemp.Rows)
                    {
                        // On the very first row, slot 0 is prefilled from that row before any
                        // group logic runs.
                        if (objCnt == 0)
                        {
                            tDienTich[0] = dr["DienTich"].ToString();
                            strMDSD[0] = laymamucdich(dr["kyHieuMucDich"].ToString());
                            strMDSD2[0] = dr["mucDichSuDungChiTiet"].ToString();

                        }
                        // A change of map sheet or parcel number ends the previous parcel: its
                        // UPDATE is built from the arrays, run, and the arrays are cleared before
                        // the current row is stored.
                        if (strSoHieuToBanDo != dr["SoHieuToBanDo"].ToString()
                            || strThuaDat != dr["SoThuTuThua"].ToString())
                        {
                            // Parcel with a single purpose: Ma_MDSD gets the code, Ma_LD comes
                            // from Linhvuc_theoMDSD and MDSDKiemKe from MaMucDich_ExGDT; with no
                            // code, fixed 'BCS' values and Ma_LD '55' are used.
                            if (objCount == 0)
                            {
                                
                                strSQLCommand = "Update ThuaDat set ";
                                if (strMDSD[0] != "")
                                {
                                     strSQLCommand += "  Ma_MDSD = '" + strMDSD[0] + 
                                          "', Ma_LD = '" + Linhvuc_theoMDSD(strMDSD[0]) + 
                                          "' ";
                                    strSQLCommand += ", MDSDKiemKe = '" + MaMucDich_ExGDT(strMDSD[0]) + "'";
                                }
                                else
                                {
                                    strSQLCommand += "  Ma_MDSD = 'BCS', Ma_LD = '55' ";
                                    strSQLCommand += ", MDSDKiemKe = 'BCS'";
                                }
                                if (strMDSD2[0] != "")
                                {
                                    strSQLCommand += ", MDSDChiTiet = '" + strMDSD2[0].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    strSQLCommand += ", MDSDChiTiet = null ";
                                }
                                if (strThoiHan[0] != "")
                                {
                                    strSQLCommand += ",  HanSuDung = '" +strThoiHan[0].Replace("'", "''") + "' ";
                                }
                                strSQLCommand += ", SuDungChung = '" + suDungChung[0] + "'";
                                // The parcel is matched only by SH_BD and Ma_Thua, so every
                                // ThuaDat row with the same sheet and number gets this update.
                                strSQLCommand += " Where SH_BD = " + strSoHieuToBanDo + " and Ma_Thua = "
                                    + strThuaDat;
                            }
                            else
                            {
                                // Parcel with two or three purposes: codes are joined with '+'.
                                // For example ONT 100 and CLN 200 give Ma_MDSD of the form
                                // "ONT-code+CLN-code", DienTichTho 100 from slot 0, and with a
                                // third purpose DienTich2 from slot 2. Only slots 0 to 2 are
                                // written, even when up to five were stored.
                                string strLoaiMDSD = "0";
                                string strMucDichS = strMDSD[0] + "+" + strMDSD[1];
                                if (objCount > 1)
                                    strMucDichS = strMucDichS + "+" + strMDSD[2];
                                strSQLCommand = "Update ThuaDat set ";
                                strSQLCommand += " DienTichTho = " + tDienTich[0];
                                if (objCount > 1)
                                    strSQLCommand += ", DienTich2 = " + tDienTich[2];
                                strSQLCommand += " , Ma_MDSD = '" + strMucDichS + 
                                    "', Ma_LD = '" + Linhvuc_theoMDSD(strMucDichS) + "' ";

                                // MDSDKiemKe is derived from the whole joined code string, the
                                // same string used for Ma_LD.
                                strSQLCommand += ", MDSDKiemKe = '" + MaMucDich_ExGDT(strMucDichS) + "'";
                                if (strMDSD2[0] != "")
                                {
                                    strSQLCommand += ", MDSDDatO = '" + strMDSD2[0].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    strSQLCommand += ", MDSDDatO = null ";
                                }
                                // The slot-0 term goes to hanSuDungDatO, slot 1 to hanSuDung and
                                // slot 2 to hanSuDung2; empty slots become null.
                                if (strThoiHan[0] != "")
                                {
                                    strSQLCommand += ", hanSuDungDatO = '" + strThoiHan[0].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    strSQLCommand += ", hanSuDungDatO = null ";
                                }
                                if (strThoiHan[1] != "")
                                {
                                    strSQLCommand += ", hanSuDung = '" + strThoiHan[1].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    strSQLCommand += ", hanSuDung = null ";
                                }
                                if (strThoiHan[2] != "")
                                {
                                    strSQLCommand += ", hanSuDung2 = '" + strThoiHan[2].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    strSQLCommand += ", hanSuDung2 = null ";
                                }
                                // SuDungChung becomes the shared-use flags joined with '-', one
                                // per stored purpose, for example "1-0" or "1-0-1" when a third
                                // slot is filled.
                                strLoaiMDSD = suDungChung[0] + "-" + suDungChung[1];
                                if (suDungChung[2] != "")
                                {
                                    strLoaiMDSD = strLoaiMDSD + "-" + suDungChung[2];
                                }
                                strSQLCommand += ", SuDungChung = '" + strLoaiMDSD + "' ";
                                strSQLCommand += " Where SH_BD = " + strSoHieuToBanDo + " and Ma_Thua = "
                                    + strThuaDat;
                            }
                            // objCnt is still 0 on the first row, when there is no earlier parcel,
                            // so nothing is run then.
                            if (objCnt > 0)
                            {
                                bool bUpd = mdbDiaChinhEx.DoSQL(strSQLCommand);
                            }
                            // Clears the per-parcel slots so the next parcel starts empty;
                            // objCount returns to 0, so the current row is stored in slot 0 below.
                            objSum = 0;
                            for (long i = 0; i < 5; i++)
                            {
                                tDienTich[i] = "";
                                strMDSD[i] = "";
                                strThoiHan[i] = "";
                                suDungChung[i] = "";
                            }
                            objCount = 0;
                        }
                        else
                        {
                            // Same parcel as the previous row: the next slot index is taken and
                            // the area is added to objSum; text that is not a number adds 0.
                            double tmp = 0;
                            bool isop = double.TryParse(dr["DienTich"].ToString(), out tmp);
                            objSum += tmp;
                            objCount++;

                        }
                        objCnt++;
                        // At most five purposes per parcel are stored; a sixth or later row of the
                        // same parcel is counted but its data is dropped.
                        if (objCount < 5)
                        {
                            tDienTich[objCount] = dr["DienTich"].ToString();

                            strMDSD[objCount] = laymamucdich(dr["kyHieuMucDich"].ToString().Trim());
                            strMDSD2[objCount] = dr["mucDichSuDungChiTiet"].ToString();
                            strThoiHan[objCount] = dr["thoiHanSuDung"].ToString().Trim();
                            if (dr["suDungChung"].ToString() == "1" || dr["suDungChung"].ToString() == "True")
                            {
                                suDungChung[objCount] = "1";
                            }
                            else
                            {
                                suDungChung[objCount] = "0";
                            }
                            // A residential purpose (ONT or ODT) found after slot 0 is swapped
                            // into slot 0, so DienTichTho, MDSDDatO and hanSuDungDatO always
                            // describe it. For CLN then ONT, slot 0 ends as ONT and slot 1 as CLN,
                            // and their shared-use flags are swapped too.
                            if (dr["kyHieuMucDich"].ToString() == "ONT" || dr["kyHieuMucDich"].ToString() == "ODT")
                            {
                                if (objCount > 0)
                                {
                                    tDienTich[objCount] = tDienTich[0];
                                    strMDSD[objCount] = strMDSD[0];
                                    strMDSD2[objCount] = strMDSD2[0];
                                    strThoiHan[objCount] = strThoiHan[0];
                                    tDienTich[0] = dr["DienTich"].ToString();
                                    strMDSD[0] = laymamucdich(dr["kyHieuMucDich"].ToString());
                                    strMDSD2[0] = dr["mucDichSuDungChiTiet"].ToString();
                                    strThoiHan[0] = dr["thoiHanSuDung"].ToString();
                                    string tmp = suDungChung[objCount];
                                    suDungChung[objCount] = suDungChung[0];
                                    suDungChung[0] = tmp;
                                }
                            }
                        }
                        // Remembers this row's parcel so the next row can tell whether it starts a
                        // new one.
                        strSoHieuToBanDo = dr["SoHieuToBanDo"].ToString();
                        strThuaDat = dr["SoThuTuThua"].ToString();
                        #region progress bar

                        if (pbData.Value < 100)
                        {
                            pbData.Value++;
                        }
                        else
                        {
                            pbData.Value = 0;
                        }
                        #endregion
                    }
                    // The last parcel never meets a following row, so its pending update is run
                    // here after the loop.
                    mdbDiaChinhEx.DoSQL(strSQLCommand);
                }
            }
            // House data is loaded only for codes other than 95 and 72.
            if (GlobalDefining.strMaTinh != "95" && GlobalDefining.strMaTinh != "72")
            {
                //Lay thong tin nha
                LayThongTinNha();
            }
            // Cap nhatt dia danh
            strSQL = " select Distinct TenToDanPho, MaXa from ToDanPho t , Xa x Where t.XaID = x.XaID and t.XaID = " + ex_XaId;
            // Each distinct residential group name in the commune becomes a Dia_Danh row numbered
            // from 1 in DD_ID.
            strSQL += "  order by MaXa ";
            SQL_GetData(strSQL);
            if (dsTemp.Tables.Count > 0)
            {
                dtbTemp = dsTemp.Tables[0];
                if (dtbTemp.Rows.Count > 0)
                {
                    int objcnt = 0;
                    string strMaXa = "";
                    foreach (DataRow dr in dtbTemp.Rows)
                    {
                        objcnt++;
                        // DD_ID 10 is skipped because the 'Xâm canh' entry below is always
                        // inserted with DD_ID '10'; the ninth name gets 9 and the tenth gets 11.
                        if (objcnt == 10) objcnt++;
                        strSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" +
                            GlobalDefining.strMaXa + "', ";
                        // Names go under GlobalDefining.strMaXa, while the 'Xâm canh' row and the
                        // extra '-1' owner row use the MaXa from the query.
                        if (dr["TenToDanPho"].ToString() != "")
                        {
                            strSQL += " '" + dr["TenToDanPho"].ToString().Replace("'", "''") + "', '" + objcnt + "')";
                            mdbDiaChinhEx.DoSQL(strSQL);

                        }
                        // On the first row, and whenever MaXa changes, the commune gets one 'Xâm
                        // canh' place row and one more fixed '-1' CHUSD row.
                        if (strMaXa != dr["MaXa"].ToString())
                        {
                            strSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" +
                            dr["MaXa"].ToString() + "', ";
                            strSQL += " 'Xâm canh', '10')";
                            mdbDiaChinhEx.DoSQL(strSQL);
                            strSQL = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" +
                                dr["MaXa"].ToString() + "','SD', '..Thùng rác','..','-1','1') ";
                            mdbDiaChinhEx.DoSQL(strSQL);
                        }
                        strMaXa = dr["MaXa"].ToString();
                        #region progress bar

                        if (pbData.Value < 100)
                        {
                            pbData.Value++;
                        }
                        else
                        {
                            pbData.Value = 0;
                        }
                        #endregion
                    }
                    
                }
            }
            // Cập nhật lại thông tin GCN
            strSQL = " select  a.ThuaDatID, loaiGiayChungNhanID,soPhatHanh,b.maVach,  b.canCuPhapLy , ngayVaoSo,thoiHan, ghiChuTrang2, ghiChuTrang4,   ";
            strSQL += " thoiHanSuDung, duDieuKien, b.soHieuGiayChungNhan, SoVaoSo, a.XaID, x.MaXa , b.DonViCap, a.NguoiID  ";
            strSQL += " from DangKyThua a, GiayChungNhan b, Xa x ";
            // For codes 67 and 72 the registration must also match a ThuaDat row in the same
            // commune; other codes do not join ThuaDat.
            if (GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " , ThuaDat t ";
            }
            strSQL += " Where a.GiayChungNhanId = b.GiayChungNhanId ";
            strSQL += " and a.XaId = " + ex_XaId;
            if (GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " and a.ThuadatID = t.ThuaDatID  and a.XaID = t.XaID  ";
            }
            strSQL += " and a.XaId = x.XaID and a.trangThai = 1 and b.trangThai = 1   ";
            SQL_GetData(strSQL);
            if (dsTemp.Tables.Count > 0)
            {
                dtbTemp = dsTemp.Tables[0];
                if (dtbTemp.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtbTemp.Rows)
                    {
                        // Cap nhat thua dat
                        strSQL = "Update ThuaDat set ";

                        // MSLoaiGCN falls back to '11' when the certificate type is empty; every
                        // other column in this SET is added only when it has a value, so existing
                        // values stay untouched.
                        if (dr["loaiGiayChungNhanID"].ToString() != "")
                        {
                            strSQL += " MSLoaiGCN = '" + dr["loaiGiayChungNhanID"].ToString() + "'";
                        }
                        else
                        {
                            strSQL += " MSLoaiGCN = '11' ";
                        }
                        if (dr["soHieuGiayChungNhan"].ToString() != "")
                        {
                            strSQL += ", SoPhatHanhGCN = '" + dr["soHieuGiayChungNhan"].ToString().Replace("'", "''") + "'";
                        }
                        if (dr["maVach"].ToString() != "")
                        {
                            strSQL += ", MaVach = '" + dr["maVach"].ToString().Replace("'", "''") + "'";
                        }
                        if (dr["canCuPhapLy"].ToString() != "")
                        {
                            strSQL += ", CanCuPhapLy = '" + dr["canCuPhapLy"].ToString().Replace("'", "''") + "'";
                        }
                        if (dr["soVaoSo"].ToString() != "")
                        {
                            strSQL += ", SoGCN = '" + dr["soVaoSo"].ToString().Replace("'", "''") + "'";
                        }
                        if (dr["ngayVaoSo"].ToString() != "")
                        {
                            strSQL += ", NgayCapGCN = '" + convertngay(dr["ngayVaoSo"].ToString()) + "'";
                        }
                        // The term comes from the certificate's thoiHan, or from thoiHanSuDung
                        // when that is empty; the value "Lâu dài" is never written here, leaving
                        // HanSuDung as it was.
                        if (dr["thoiHan"].ToString() != "")
                        {
                            if (dr["thoiHan"].ToString().Trim() != "Lâu dài")
                            {
                                strSQL += ", HanSuDung = '" + dr["thoiHan"].ToString().Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            if (dr["thoiHanSuDung"].ToString() != "")
                            {
                                if (dr["thoiHanSuDung"].ToString().Trim() != "Lâu dài")
                                {
                                    strSQL += ", HanSuDung = '" + dr["thoiHanSuDung"].ToString().Replace("'", "''") + "'";
                                }
                            }
                        }
                        // The page 4 note takes priority; the page 2 note is used only when page 4
                        // is empty.
                        if (dr["ghiChuTrang4"].ToString() != "")
                        {
                            strSQL += ", GhiChu = '" + dr["ghiChuTrang4"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            if (dr["ghiChuTrang2"].ToString() != "")
                            {
                                strSQL += ", GhiChu = '" + dr["ghiChuTrang2"].ToString().Replace("'", "''") + "'";
                            }
                        }
                        // DuDieuKienCapGiay is always written, so a certificate without the flag
                        // resets it to False.
                        if (dr["duDieuKien"].ToString() == "1" || dr["duDieuKien"].ToString() == "True")
                        {
                            strSQL += ", DuDieuKienCapGiay = True ";
                        }
                        else
                        {
                            strSQL += ", DuDieuKienCapGiay = False ";
                        }
                        // A non-empty donViCap sets NoiCapGCN to 'CT' for "1", 'CS' for "2" and
                        // 'CH' for any other value, and the raw value goes unquoted into DonViCap.
                        string dvCap = dr["donViCap"].ToString().Trim();
                        if (dvCap != "")
                        {
                            if (dvCap == "1")
                            {
                                strSQL += ", NoiCapGCN = 'CT' ";
                            }
                            else
                            {
                                if (dvCap == "2")
                                {
                                    strSQL += ", NoiCapGCN = 'CS' ";
                                }
                                else
                                {
                                    strSQL += ", NoiCapGCN = 'CH' ";
                                }
                            }
                            strSQL += ", DonViCap =  " + dvCap;
                        }
                        // The imported parcel is found by the ThuaDatID parked in NghiaVuTaiChinh
                        // plus Ma_Xa; this only works before the clean-up below clears that
                        // column.
                        strSQL += "  Where NghiaVuTaiChinh = '" + dr["thuaDatID"].ToString() + "'";
                        strSQL += " and Ma_Xa = '" + dr["MaXa"].ToString() + "'";
                        mdbDiaChinhEx.DoSQL(strSQL);

                        // Cap nhat dang ky
                        strSQL = "Update DangKy set ";
                        // DangKy gets the certificate number and barcode, null when missing, and
                        // MSChu is overwritten with the certificate's NguoiID.
                        if (dr["soHieuGiayChungNhan"].ToString() != "")
                        {
                            strSQL += " SoPhatHanh = '" + dr["soHieuGiayChungNhan"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += " SoPhatHanh = null ";
                        }
                        if (dr["maVach"].ToString() != "")
                        {
                            strSQL += ", MaVach = '" + dr["maVach"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strSQL += ", MaVach = null ";
                        }
                        strSQL += ", MSChu = '" + dr["NguoiID"].ToString() + "'";
                        // The registration row is found through the ThuaDatID parked in GhiChu
                        // plus MSXa.
                        strSQL += "  Where GhiChu = '" + dr["thuaDatID"].ToString() + "'";
                        strSQL += " and MSXa = '" + dr["MaXa"].ToString() + "'";
                    mdbDiaChinhEx.DoSQL(strSQL);

                        #region progress bar

                        if (pbData.Value < 100)
                        {
                            pbData.Value++;
                        }
                        else
                        {
                            pbData.Value = 0;
                        }
                        #endregion
                    }
                }
            }

            // Clears both temporary link columns; this must stay after the certificate step, which
            // is the last reader of these links.
            strSQL = "Update ThuaDat set NghiaVuTaiChinh = null";
            mdbDiaChinhEx.DoSQL(strSQL);
            strSQL = "Update DangKy set GhiChu = null";
            mdbDiaChinhEx.DoSQL(strSQL);

            // Single-code parcels have a Ma_MDSD shorter than 5 characters (such as "ONT"), so
            // they lose DienTichTho and NguonGocDatO; joined codes like "ONT+CLN" keep them.
            strSQL = "Update ThuaDat set DienTichTho = null, NguonGocDatO = null Where len(Ma_MDSD) < 5 ";
            mdbDiaChinhEx.DoSQL(strSQL);

            // Parcels with a Ma_MDSD longer than 3 characters, which includes every joined code,
            // get the fixed term 'Lâu dài' for the residential part.
            strSQL = "Update ThuaDat set HanSuDungDatO = 'Lâu dài' Where len(Ma_MDSD) > 3 ";
            mdbDiaChinhEx.DoSQL(strSQL);

            // Parcels whose only purpose is ONT or ODT get the fixed term 'Lâu dài' in HanSuDung,
            // overriding any value copied from the certificate.
            strSQL = "Update ThuaDat set HanSuDung = 'Lâu dài' Where Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
            mdbDiaChinhEx.DoSQL(strSQL);
            // Inserts the fixed '-1' owner row for GlobalDefining.strMaXa again, after all other
            // rows.
            strSQL = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','SD', '..Thùng rác','..','-1','1') ";
            mdbDiaChinhEx.DoSQL(strSQL);
            // Resets the progress bar to empty when the import has finished.
            pbData.Value = 0;
        }
    }
}
