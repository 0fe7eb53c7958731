/*
 * Copies one map sheet's data from a source database into the CHUSD, ThuaDat and Dia_Danh tables.
 * Each SQL statement is built as a string and run through dataAccess.DoSQL. The steps must stay in
 * order: owners are inserted first, keyed by NguoiID; parcels then carry the owner's NguoiID in
 * Ma_CSD and the source ThuaDatID in NghiaVuTaiChinh; the ID-paper, land-use and certificate
 * updates that follow find their rows through those values. Every query result is read back
 * through the shared ds and dt fields, so each step replaces the previous step's table.
 * SoNguyenSQL turns numeric text into SQL literals.
 */
using System;
using System.Windows.Forms;
using LIS.Components;
using System.Data;

namespace LIS
{
    public partial class frmLayThongTinTugCadas : Form
    {
        /// <summary>
        /// mato is the sheet number. It filters the owner, parcel and land-use queries, while the
        /// place-name and certificate steps cover the whole commune given by xaID.
        /// </summary>
        private void laythongtin(string mato)
        {
            long j;
            int k;
            string hoten;
            string hoDem = "", ten = "";
            string sql = "";
            bool kq = false;
            long STT = 0;
            STT = DemSLCSD();

            try
            {
                // The owner query below selects voChongDongSuDung, so the column is added first.
                // Any exception, such as the column already being there, is swallowed so the
                // import goes on.
                sql = "ALTER TABLE Nguoi add  voChongDongSuDung bit Null";
                kq = ExecSQL(sql);
            }
            catch
            { }
            sql = " select loaiDoiTuongID,hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            sql += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID ";
            sql += " from Nguoi a, DangKyThua b, ThuaDat c ";
            sql += " Where a.NguoiID =  b.NguoiID ";
            sql += "  and b.ThuadatID = c.ThuaDatID ";
            // A mato that is not a whole number becomes null here, so the query returns no rows
            // for this sheet.
            sql += "  and SoHieuToBanDo = " + SoNguyenSQL(mato);
            sql += " and c.XaID = " + xaID;
            // The join yields one row per registration, and grouping on every selected column
            // collapses a person who registered several parcels on the sheet into a single owner
            // row.
            sql += " Group by  loaiDoiTuongID, hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            sql += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID ";
            sql += " order by a.NguoiID ";

            DataLoad(sql);

            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        STT += 1;

                        sql = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,   HO_CSD, TEN_CSD, MA_DTSD, TENTC, NAM_SINH, NamMat,Gioi_Tinh,";
                        sql += " Dia_Chi, Dia_DanhO,  [HO_TEN(V/C)],HoTenVoChong, NamSinhVC,  DiaChiVC, DN, ChuHo, VoChong,";
                        sql += " codeten89,  QuocTich )";
                        // The source NguoiID becomes Ma_CSD; it is written again into codeten89 so
                        // later steps can find this owner.
                        sql += " Values( '" + r["NguoiID"].ToString().Replace("'", "''") + "', '" + GlobalDefining.strMaXa + "'  ";
                        hoten = convertString(r["hoTen"].ToString().Trim());
                        // The name is split at its last space: "Nguyen Van An" gives "Nguyen Van"
                        // as the family part and "An" as the given name. A one-word name keeps the
                        // whole word as the family part and "." as the given name.
                        k = hoten.LastIndexOf(' ');
                        hoDem = "";
                        ten = "";
                        if (k > 0)
                        {
                            hoDem = hoten.Substring(0, k).Trim();
                            ten = hoten.Substring(k).Trim();
                        }
                        else
                        {
                            hoDem = hoten;
                            ten = ".";
                        }

                        sql += ",'" + hoDem.Replace("'", "''") + "' ";
                        sql += ",'" + ten.Replace("'", "''") + "' ";

                        // For a non-empty type id, the converted number goes into MA_DTSD. The
                        // full name goes into TENTC only when the number is not 1. An empty id
                        // writes '1' and leaves TENTC null.
                        if (r["loaiDoiTuongID"].ToString() != "")
                        {
                            k = convertInt(r["loaiDoiTuongID"].ToString());
                            sql += ", '" + k + "' ";
                            if (k != 1)
                            {
                                sql += ",'" + hoten.Replace("'", "''") + "' ";
                            }
                            else
                            {
                                sql += ", null ";
                            }
                        }
                        else
                        {
                            sql += ", '1', null ";
                        }

                        // Birth and death years are copied as quoted text; an empty value becomes
                        // null.
                        if (r["namSinh"].ToString() != "")
                        {
                            sql += ",'" + r["namSinh"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        if (r["namMat"].ToString() != "")
                        {
                            sql += ",'" + r["namMat"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        // Boolean source columns are read as their text, and only "True" or "1"
                        // counts as true; anything else, including an empty value, writes False.
                        if ((r["gioiTinh"].ToString() == "True") || (r["gioiTinh"].ToString() == "1"))
                        {
                            sql += ", True ";
                        }
                        else
                        {
                            sql += ", False ";
                        }

                        // An address under 50 characters goes to Dia_DanhO with Dia_Chi left null.
                        // A longer one goes to Dia_Chi, with Dia_DanhO set to 'Xâm canh'. Both
                        // stay null when the address is empty.
                        if (r["diaChi"].ToString() != "")
                        {
                            string diachi = r["diaChi"].ToString();
                            if (diachi.Length < 50)
                            {
                                sql += ", null,  '" + diachi.Replace("'", "''") + "' ";
                            }
                            else
                            {
                                sql += ",'" + diachi.Replace("'", "''") + "', 'Xâm canh' ";
                            }
                        }
                        else
                        {
                            sql += ", null, null ";
                        }

                        // The second person's name fills two columns, [HO_TEN(V/C)] and
                        // HoTenVoChong, so both are set or both are null.
                        hoten = convertString(r["hoTen2"].ToString());
                        if (hoten != "")
                        {
                            sql += ",'" + hoten.Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        if (hoten != "")
                        {
                            sql += ",'" + hoten.Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        if (r["namSinh2"].ToString() != "")
                        {
                            sql += ",'" + r["namSinh2"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        // The second address is kept only when it differs from the owner's address
                        // after trimming; a matching or empty address writes null.
                        if (r["diaChi2"].ToString() != "")
                        {
                            if (r["diaChi2"].ToString().Trim() != r["diaChi"].ToString().Trim())
                            {
                                sql += ",'" + r["diaChi2"].ToString().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                sql += ", null ";
                            }
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        // DN is written as True for every imported owner.
                        sql += ", True ";//DN

                        if ((r["hoGiaDinh"].ToString() == "True") || (r["hoGiaDinh"].ToString() == "1"))
                        {
                            sql += ", True ";
                        }
                        else
                        {
                            sql += ", False ";
                        }

                        if ((r["voChongDongSuDung"].ToString() == "True") || (r["voChongDongSuDung"].ToString() == "1"))
                        {
                            sql += ", True ";
                        }
                        else
                        {
                            sql += ", False ";
                        }

                        // codeten89 holds the source NguoiID so the ID-paper step can match on it;
                        // a missing id writes '-1'.
                        if (r["NguoiID"].ToString() != "")
                        {
                            sql += ", '" + r["NguoiID"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql += ", '-1' ";
                        }
                        sql += ", 'Việt Nam')";
                        kq = dataAccess.DoSQL(sql);

                        // The bar advances one step per row and wraps back to 0 after 100, so it
                        // shows activity rather than a true percentage.
                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }

                    }
                }
            }

            //thong tin thua
            sql = " select loaiDoiTuongID,hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            sql += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID, c.ThuaDatID, ";
            sql += " soHieuToBanDo, soThuTuThua, DienTich, DienTichPhapLy, c.DiaChi as DiaChiDat, b.ngayDangKy ";
            sql += " , soHieuToBanDoCu, soThuTuThuaCu,mucDichSuDungGhep,nguonGocHinhThanh, thoiDiemHinhThanh, DaDangKy ";
            sql += " from Nguoi a, DangKyThua b, ThuaDat c";
            sql += " Where a.NguoiID =  b.NguoiID ";
            sql += "  and b.ThuadatID = c.ThuaDatID";
            sql += "  and SoHieuToBanDo = " + SoNguyenSQL(mato);
            sql += " and c.XaID = " + xaID;
            // Unlike the owner query, this one keeps only people whose trangThai is 1.
            sql += " and a.trangThai = 1 ";
            sql += " Group by loaiDoiTuongID, hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            sql += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID, c.ThuaDatID, ";
            sql += " soHieuToBanDo, soThuTuThua, DienTich, DienTichPhapLy, c.DiaChi, b.ngayDangKy  ";
            sql += " , soHieuToBanDoCu, soThuTuThuaCu,mucDichSuDungGhep,nguonGocHinhThanh, thoiDiemHinhThanh, DaDangKy ";

            DataLoad(sql);

            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {

                    foreach (DataRow r in dt.Rows)
                    {

                        sql = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dia_Danh,Dien_Tich, ";
                        sql += " HinhThucSoHuu, ToCu, ThuaCu, DienTichPhapLy, Ma_MDSD, ";
                        sql += " NguonGocTat, NguonGoc, ThoiDiemSuDungDat,NghiaVuTaiChinh,  ";
                        sql += " LoaiDon, DaDangKy, MucDichChinh, SuDungChung, NgayDangKyLanDau, DuDieuKienCapGiay )";
                        // Ma_CSD gets the same NguoiID that was written into CHUSD.Ma_CSD above,
                        // which ties the parcel to its owner.
                        sql += " Values( '" + GlobalDefining.strMaXa + "', '" + r["NguoiID"].ToString().Replace("'", "''") + "'";
                        if (r["soHieuToBanDo"].ToString() != "")
                        {
                            // A numeric sheet number is written unquoted; an empty one writes 0,
                            // and non-numeric text becomes null.
                            sql += ", " + SoNguyenSQL(r["soHieuToBanDo"].ToString());
                        }
                        else
                        {
                            sql += ", 0 ";
                        }

                        if (r["soThuTuThua"].ToString() != "")
                        {
                            sql += ",'" + r["soThuTuThua"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", 0 ";
                        }

                        // The parcel address is cut to its first 248 characters before quoting.
                        if (r["DiaChiDat"].ToString() != "")
                        {
                            string dccu = r["DiaChiDat"].ToString();
                            if (dccu.Length < 248)
                            {

                                if (dccu != "")
                                {
                                    sql += ",'" + dccu.Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    sql += ", null ";
                                }
                            }
                            else
                            {
                                sql += ",'" + dccu.Substring(0, 248).Replace("'", "''") + "' ";
                            }
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        if (r["dienTich"].ToString() != "")
                        {
                            sql += ",'" + r["dienTich"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", 0 ";
                        }

                        // The fixed 5 fills HinhThucSoHuu, the seventh column in the list.
                        sql += ", 5 ";

                        if (r["soHieuToBanDoCu"].ToString() != "")
                        {
                            sql += ", '" + r["soHieuToBanDoCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        if (r["soThuTuThuaCu"].ToString() != "")
                        {
                            sql += ",'" + r["soThuTuThuaCu"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        if (r["dienTichPhapLy"].ToString() != "")
                        {
                            sql += ",'" + r["dienTichPhapLy"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", 0 ";
                        }

                        // Ma_MDSD comes from convertMucDichSuDung applied to the joined use text;
                        // when that text is empty, 'BCS' is written. The land-use step below may
                        // overwrite this value.
                        string mdsd = "";
                        if (r["mucDichSuDungGhep"].ToString() != "")
                        {
                            mdsd = convertMucDichSuDung(r["mucDichSuDungGhep"].ToString());
                            sql += ",'" + mdsd.Replace("'", "''") + "' ";

                        }
                        else
                        {
                            sql += ", 'BCS'";
                        }

                        // Every imported parcel gets these same NguonGocTat and NguonGoc values.
                        sql += ", 'CNQ-KTT' ";
                        sql += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";

                        if (r["thoiDiemHinhThanh"].ToString() != "")
                        {
                            sql += ",'" + r["thoiDiemHinhThanh"].ToString().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }

                        // The source ThuaDatID is parked in NghiaVuTaiChinh, and the certificate
                        // step matches on it. Its value is cleared once that step ends. A missing
                        // id writes '-1'.
                        if (r["ThuaDatID"].ToString() != "")
                        {
                            sql += ", '" + r["ThuaDatID"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql += ", '-1' ";
                        }

                        sql += ", 1 ";

                        // Convert.ToBoolean accepts only "True" or "False" text, ignoring case;
                        // any other text in DaDangKy, including "" or "1", throws here and stops
                        // the import.
                        if (Convert.ToBoolean(r["DaDangKy"].ToString()) == false)
                        {
                            sql += ", False ";
                        }
                        else
                        {
                            sql += ", True ";
                        }
                        // These two values fill MucDichChinh (True) and SuDungChung (False); the
                        // land-use step later rewrites SuDungChung.
                        sql += ", True, False ";
                        if (r["NgayDangKy"].ToString() != "")
                        {
                            sql += ",'" + insertdate(r["NgayDangKy"].ToString()) + "' ";
                        }
                        else
                        {
                            sql += ", null ";
                        }
                        sql += ", True ) ";
                        dataAccess.DoSQL(sql);
                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                }

            }


            sql = " select b.*  ";
            // This reads the extra record of every active person in the source, not only the
            // people on this sheet, ordered by NguoiID.
            sql += " from Nguoi a, ThongTinBoSung b Where a.NguoiID = b.NguoiID and a.trangThai = 1  order by b.NguoiID  ";
            DataLoad(sql);

            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        // Records without a paper number are skipped, and no update is built for
                        // them.
                        if (r["soGiayTo"].ToString() != "")
                        {
                            sql = "Update ChuSD set ";

                            // When the paper belongs to the owner, it fills the owner's ID fields.
                            // Otherwise it fills the spouse fields ending in VC, plus LoaiGiayTo2.
                            if ((r["laThongTinCuaChuThe"].ToString() == "True") || (r["laThongTinCuaChuThe"].ToString() == "1"))
                            {
                                sql += " SO_CMND = '" + r["soGiayTo"].ToString().Replace("'", "''") + "'";

                                if (r["NgayCap"].ToString() != "")
                                {
                                    sql += ", NGAY_CAP = '" + insertdate(r["NgayCap"].ToString()) + "'";
                                }

                                if (r["noiCap"].ToString() != "")
                                {
                                    sql += ", CAP_TAI = '" + r["noiCap"].ToString().Replace("'", "''") + "'";
                                }

                                if (r["LoaiGiayTo"].ToString() != "")
                                {
                                    sql += ", LoaiGiayTo1 = '" + r["LoaiGiayTo"].ToString().Replace("'", "''") + "'";

                                    string LoaiGiayTo = r["LoaiGiayTo"].ToString().Trim();
                                    // A GPKD paper also copies its number, date and issuer into
                                    // the business-licence columns. A QĐTL paper copies them into
                                    // the decision columns. Any other type sets only the common
                                    // fields.
                                    if (LoaiGiayTo == "GPKD")
                                    {
                                        sql += ", GiayPhepDKKD = '" + r["soGiayTo"].ToString().Replace("'", "''") + "'";

                                        if (r["NgayCap"].ToString() != "")
                                        {
                                            sql += ", NgayCapDKKD = '" + insertdate(r["NgayCap"].ToString()) + "'";
                                        }

                                        if (r["noiCap"].ToString() != "")
                                        {
                                            sql += ", CoQuanQDTL = '" + r["noiCap"].ToString().Replace("'", "''") + "'";
                                        }
                                    }
                                    else if (LoaiGiayTo == "QĐTL")
                                    {
                                        sql += ", So_QDTL = '" + r["soGiayTo"].ToString().Replace("'", "''") + "'";

                                        if (r["NgayCap"].ToString() != "")
                                        {
                                            sql += ", NGAY_QD = '" + insertdate(r["NgayCap"].ToString()) + "'";
                                        }

                                        if (r["noiCap"].ToString() != "")
                                        {
                                            sql += ", CoQuanQDTL = '" + r["noiCap"].ToString().Replace("'", "''") + "'";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                sql += " CMNDVC = '" + r["soGiayTo"].ToString().Replace("'", "''") + "'";
                                if (r["NgayCap"].ToString() != "")
                                {
                                    sql += ", NgayCapVC = '" + insertdate(r["NgayCap"].ToString()) + "'";
                                }

                                if (r["noiCap"].ToString() != "")
                                {
                                    sql += ", CapTaiVC = '" + r["noiCap"].ToString().Replace("'", "''") + "'";
                                }

                                if (r["LoaiGiayTo"].ToString() != "")
                                {
                                    sql += ", LoaiGiayTo2 = '" + r["LoaiGiayTo"].ToString().Replace("'", "''") + "'";
                                }
                            }

                            // The owner is found by codeten89. A non-numeric NguoiID turns into "=
                            // null", which matches no row, so that update changes nothing.
                            sql += " Where codeten89 = " + SoNguyenSQL(r["NguoiID"].ToString());
                            kq = dataAccess.DoSQL(sql);
                        }//if soGiayTo


                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }

                    }
                }

            }


            //dien tich 
            sql = "select  d.DaMucDichSuDungId, d.ThuaDatID , d.dienTich, t.SoHieuToBanDo, t.SoThuTuThua, ";
            sql += "   thoiHanSuDung, mucDichSuDungChiTiet,   suDungChung,  d.loaiMucDichSuDungKiemKeId ";
            sql += "   from DaMucDichSuDung d,";
            sql += "   ThuaDat t ";
            // Rows come sorted by sheet, parcel and ThuaDatID, so all use rows of one parcel
            // arrive together. The loop below depends on this to detect where each parcel ends.
            sql += "    Where  t.SoHieuToBanDo = " + mato;
            sql += " and d.XaID = " + xaID;
            sql += "   and t.ThuaDatID = d.ThuaDatID ";
            sql += "   order by t.SoHieuToBanDo, t.SoThuTuThua, d.ThuaDatID";
            DataLoad(sql);

            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string sotothua = "", sothuatu = "";
                    // Five slots hold up to five use rows of the current parcel. Slot 0 is the
                    // main use, and slots 1 and 2 feed the combined code.
                    string[] dd = new string[5];
                    string[] mdsd = new string[5];
                    string[] mdsdchitiet = new string[5];
                    string[] thoihan = new string[5];
                    string[] sdchung = new string[5];

                    // nC counts every row seen so far, nN is the slot of the current row within
                    // its parcel, and NO holds the update for the parcel that just ended.
                    double dientich = 0;
                    int nN = 0;
                    int nC = 0;
                    string NO = "";
                    // dong trong cuoi de ghi thong tin cho thua cuoi cung
                    dt.Rows.Add(dt.NewRow());
                    foreach (DataRow r in dt.Rows)
                    {
                        if (nC == 0)
                        {
                            dd[0] = r["DienTich"].ToString();
                            mdsd[0] = convertMucDichSuDung(r["loaiMucDichSuDungKiemKeId"].ToString());
                            mdsdchitiet[0] = r["mucDichSuDungChiTiet"].ToString();

                        }
                        //kiem tra thua dang ghi dien tich da sang thua khac chưa?

                        if ((sotothua != r["SoHieuToBanDo"].ToString()) || (sothuatu != r["SoThuTuThua"].ToString()))
                        {
                            // nN still 0 means the previous parcel had a single use row. Its code
                            // goes to Ma_MDSD directly, with Ma_LD and MDSDKiemKe derived from it.
                            // An empty code writes 'BCS', '55' and 'BCS'.
                            if (nN == 0)//update thong tin cho thua cu
                            {
                                NO = "Update ThuaDat set ";

                                if (mdsd[0] != "")
                                {
                                    NO += "  Ma_MDSD = '" + mdsd[0].Replace("'", "''") + "', Ma_LD = '" + convert4MDSDto3loaidat(mdsd[0]) + "' ";
                                    NO += ", MDSDKiemKe = '" + Convert4MDSDto2MDSDKiemke(mdsd[0]) + "'";
                                }
                                else
                                {
                                    NO += "  Ma_MDSD = 'BCS', Ma_LD = '55' ";
                                    NO += ", MDSDKiemKe = 'BCS'";
                                }
                                if (mdsdchitiet[0] != "")
                                {
                                    NO += ", MDSDChiTiet = '" + mdsdchitiet[0].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    NO += ", MDSDChiTiet = null ";
                                }

                                if (!string.IsNullOrEmpty(thoihan[0]))
                                {

                                    NO += ",  HanSuDung = '" + thoihan[0].Replace("'", "''") + "' ";

                                }

                                NO += ", SuDungChung = '" + sdchung[0] + "'";
                                NO += " Where SH_BD = " + SoNguyenSQL(sotothua) + " and Ma_Thua = " + SoNguyenSQL(sothuatu);

                            }
                            else
                            {
                                string shddat = "0";
                                // With several use rows, the codes are joined by "+": two rows
                                // give "A+B", and three or more give "A+B+C". Slot 0's area goes
                                // to DienTichTho, and slot 2's area goes to DienTich2 when there
                                // are at least three rows.
                                string madat = mdsd[0] + "+" + mdsd[1];
                                if (nN > 1) madat = madat + "+" + mdsd[2];

                                NO = "Update ThuaDat set ";
                                NO += " DienTichTho = " + dd[0];
                                if (nN > 1) NO += ", DienTich2 = " + dd[2];
                                NO += " , Ma_MDSD = '" + madat.Replace("'", "''") + "', Ma_LD = '" + convert4MDSDto3loaidat(madat) + "' ";
                                NO += ", MDSDKiemKe = '" + Convert4MDSDto2MDSDKiemke(madat) + "'";



                                if (mdsdchitiet[0] != "")
                                {
                                    NO += ", MDSDDatO = '" + mdsdchitiet[0].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    NO += ", MDSDDatO = null ";
                                }
                                if (thoihan[0] != "")
                                {
                                    NO += ", hanSuDungDatO = '" + thoihan[0].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    NO += ", hanSuDungDatO = null ";
                                }

                                if (thoihan[1] != "")
                                {
                                    NO += ", hanSuDung = '" + thoihan[1].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    NO += ", hanSuDung = null ";
                                }

                                if (thoihan[2] != "")
                                {
                                    NO += ", hanSuDung2 = '" + thoihan[2].Replace("'", "''") + "'";
                                }
                                else
                                {
                                    NO += ", hanSuDung2 = null ";
                                }

                                // Shared-use flags are joined by "-", so rows flagged 0 then 1
                                // give "0-1". A third row adds its flag, giving "0-1-0". A
                                // single-row parcel gets just "0" or "1".
                                shddat = sdchung[0] + "-" + sdchung[1];
                                if (sdchung[2] != "")
                                {
                                    shddat = shddat + "-" + sdchung[2];
                                }
                                NO += ", SuDungChung = '" + shddat + "' ";
                                NO += " Where SH_BD = " + SoNguyenSQL(sotothua) + " and Ma_Thua = " + SoNguyenSQL(sothuatu);
                            }

                            // On the first row no earlier parcel exists yet, so the update built
                            // here is only run once nC is above 0.
                            if (nC > 0) kq = dataAccess.DoSQL(NO);
                            dientich = 0;
                            j = 0;
                            while (j < 5)
                            {
                                dd[j] = "";
                                mdsd[j] = "";
                                thoihan[j] = "";
                                sdchung[j] = "";
                                j += 1;
                            }
                            nN = 0;
                        }
                        else
                        {
                            // An area that does not parse counts as 0, and nN moves to the next
                            // slot for this row.
                            double dtThua = 0;
                            bool ok = Double.TryParse(r["DienTich"].ToString(), out dtThua);
                            dientich = dientich + dtThua;
                            nN += 1;
                        }
                        nC += 1;

                        // Rows past the fifth of a parcel are not stored, so the fixed arrays of
                        // five never overflow.
                        if (nN < 5)
                        {
                            dd[nN] = r["DienTich"].ToString();
                            mdsd[nN] = convertMucDichSuDung(r["loaiMucDichSuDungKiemKeId"].ToString().Trim());
                            mdsdchitiet[nN] = r["mucDichSuDungChitiet"].ToString();
                            thoihan[nN] = r["thoiHanSuDung"].ToString().Trim();
                            if ((r["suDungChung"].ToString() == "True") || (r["suDungChung"].ToString() == "1"))
                            {
                                sdchung[nN] = "1";
                            }
                            else
                            {
                                sdchung[nN] = "0";
                            }

                            // A row whose use id is 120 or 121 is swapped into slot 0, and the old
                            // slot 0 moves to this row's slot. For example, a use X of 300
                            // followed by a 120 use of 200 leaves 120 first, so DienTichTho
                            // becomes 200 and the code starts with the 120 use.
                            if ((r["loaiMucDichSuDungKiemKeId"].ToString() == "120")
                                || (r["loaiMucDichSuDungKiemKeId"].ToString() == "121"))
                            {
                                if (nN>0)
                                {
                                    dd[nN]=dd[0];
                                    mdsd[nN]=mdsd[0];
                                    mdsdchitiet[nN]=mdsdchitiet[0];
                                    thoihan[nN]=thoihan[0];
                                    
                                    dd[0]=r["DienTich"].ToString();
                                    mdsd[0]=convertMucDichSuDung(r["loaiMucDichSuDungKiemKeId"].ToString());
                                    mdsdchitiet[0]=r["mucDichSuDungChiTiet"].ToString();
                                    thoihan[0]=r["thoiHanSuDung"].ToString();

                                    string sdc= sdchung[nN];
                                    sdchung[nN]=sdchung[0];
                                    sdchung[0]=sdc;
                                }
                            }
                        }
                        sotothua = r["SoHieuToBanDo"].ToString();
                        sothuatu = r["SoThuTuThua"].ToString();

                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                    kq = dataAccess.DoSQL(NO);
                }

            }


            //truong hop thua luu ban do giay nhung chua co doi tuong
            DemSLThaDat();

            //thong tin dia danh

            sql = " select Distinct DiaChi from ThuaDat Where XaID = " + xaID;
            sql += "  order by DiaChi ";
            DataLoad(sql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    k = 0;
                    foreach (DataRow r in dt.Rows)
                    {
                        k += 1;
                        // Numbering skips 10, which the 'Xâm canh' entry below takes. The ninth
                        // name gets 9, and the tenth gets 11.
                        if (k == 10) k += 1;
                        sql = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                        if (r["DiaChi"].ToString() != "")
                        {
                            sql += " '" + r["DiaChi"].ToString().Replace("'", "''") + "', '" + k + "')";
                        }
                        kq = dataAccess.DoSQL(sql);

                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }
                }
            }

            sql = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
            sql += " 'Xâm canh', '10')";
            kq = dataAccess.DoSQL(sql);


            // A placeholder owner is added with Ma_CSD '-1' and Ma_DTSD '1'.
            sql = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','SD', '..Thùng rác','..','-1','1') ";
            kq = dataAccess.DoSQL(sql);

            //ke toa phat hanh

            sql = " select  a.ThuaDatID, loaiGiayChungNhanID,soPhatHanh, maVach, b.canCuPhapLy , ngayVaoSo,thoiHan, ghiChuTrang2,   ";
            sql += " thoiHanSuDung, duDieuKien, b.soHieuGiayChungNhan, SoVaoSo, a.XaID,  b.DonViCap, a.NguoiID  ";
            sql += " from DangKyThua a, GiayChungNhan b ";
            sql += " Where a.GiayChungNhanId = b.GiayChungNhanId ";
            sql += " and a.XaId = " + xaID;
            sql += " and a.trangThai = 1 and b.trangThai = 1   ";
            DataLoad(sql);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        int kieuluugcn = 0;
                        string loai = r["loaiGiayChungNhanID"].ToString().Trim();

                        // A certificate type that is not a number leaves kieuluugcn at 0 before it
                        // goes to NhomTrangInGCN.
                        bool kq1 = Int32.TryParse(r["loaiGiayChungNhanID"].ToString().Trim(), out kieuluugcn);

                        int qundinh81 = 10;
                        qundinh81 = NhomTrangInGCN(kieuluugcn);


                        // MSLoaiGCN is set in both branches, so every later optional part can
                        // begin with a comma. An empty type id writes '11'.
                        sql = "Update ThuaDat set ";
                        if (r["loaiGiayChungNhanID"].ToString() != "")
                        {
                            sql = sql + " MSLoaiGCN = '" + qundinh81 + "'";
                        }
                        else
                        {
                            sql += " MSLoaiGCN = '11' ";
                        }

                        // Each optional field is added only when its source value is non-empty, so
                        // an empty value leaves the column as it is.
                        if (r["soHieuGiayChungNhan"].ToString() != "")
                        {
                            sql += ", SoPhatHanhGCN = '" + r["soHieuGiayChungNhan"].ToString().Replace("'", "''") + "'";
                        }

                        if (r["maVach"].ToString() != "")
                        {
                            sql += ", MaVach = '" + r["maVach"].ToString().Replace("'", "''") + "'";
                        }

                        if (r["canCuPhapLy"].ToString() != "")
                        {
                            sql += ", CanCuPhapLy = '" + r["canCuPhapLy"].ToString().Replace("'", "''") + "'";
                        }

                        if (r["soVaoSo"].ToString() != "")
                        {
                            sql += ", SoGCN = '" + r["soVaoSo"].ToString().Replace("'", "''") + "'";
                        }

                        if (r["ngayVaoSo"].ToString() != "")
                        {
                            sql += ", NgayCapGCN = '" + insertdate(r["ngayVaoSo"].ToString()) + "'";
                        }

                        // thoiHan is used first, and thoiHanSuDung only when thoiHan is empty.
                        // Either one is skipped when its trimmed text is "Lâu dài".
                        if (r["thoiHan"].ToString() != "")
                        {
                            if (r["thoiHan"].ToString().Trim() != "Lâu dài")
                            {
                                sql += ", HanSuDung = '" + r["thoiHan"].ToString().Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            if (r["thoiHanSuDung"].ToString() != "")
                            {
                                if (r["thoiHanSuDung"].ToString().Trim() != "Lâu dài")
                                {
                                    sql += ", HanSuDung = '" + r["thoiHanSuDung"].ToString().Replace("'", "''") + "'";
                                }
                            }
                        }

                        if (r["ghiChuTrang2"].ToString() != "")
                        {
                            sql += ", GhiChu = '" + r["ghiChuTrang2"].ToString().Replace("'", "''") + "'";
                        }

                        if ((r["duDieuKien"].ToString() == "True") || (r["duDieuKien"].ToString() == "1"))
                        {
                            sql += ", DuDieuKienCapGiay = True ";

                        }
                        else
                        {
                            sql += ", DuDieuKienCapGiay = False ";
                        }

                        string dvcap = r["donViCap"].ToString().Trim();
                        if (dvcap != "")
                        {
                            // A DonViCap of "1" gives 'CT' and "2" gives 'CS'; any other non-empty
                            // value gives 'CH'. The number itself is also stored, or null when it
                            // is not numeric.
                            if (dvcap == "1")
                            {
                                sql += ", NoiCapGCN = 'CT' ";
                            }
                            else if (dvcap == "2")
                            {
                                sql += ", NoiCapGCN = 'CS' ";
                            }
                            else
                            {
                                sql += ", NoiCapGCN = 'CH' ";
                            }

                            sql += ", DonViCap =  " + SoNguyenSQL(dvcap);
                        }

                        // The parcel is found through the source ThuaDatID held in
                        // NghiaVuTaiChinh, limited to the current commune.
                        sql += "  Where NghiaVuTaiChinh = '" + r["thuaDatID"].ToString().Replace("'", "''") + "'";
                        sql += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        kq = dataAccess.DoSQL(sql);

                        if (progressBar1.Value < 100)
                        {
                            progressBar1.Value += 1;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }

                    }
                }
            }

            // NghiaVuTaiChinh only carried the source parcel id for the certificate match above,
            // so it is cleared once that match has run and not before.
            sql = "Update ThuaDat set NghiaVuTaiChinh = null Where Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            kq = dataAccess.DoSQL(sql);

            sql = "Update DangKy set GhiChu = null Where MSXa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            kq = dataAccess.DoSQL(sql);

            // A single use code such as 'BCS' is 3 characters, while a joined one such as
            // 'BCS+BCS' is 7. Parcels whose code is under 5 characters therefore lose the main-use
            // area and origin fields.
            sql = "Update ThuaDat set DienTichTho = null, NguonGocDatO = null Where len(Ma_MDSD) < 5 ";
            kq = dataAccess.DoSQL(sql);


            // Parcels with a code over 3 characters, such as a joined code, get 'Lâu dài' as the
            // main-use term.
            sql = "Update ThuaDat set HanSuDungDatO = 'Lâu dài' Where len(Ma_MDSD) > 3 ";
            kq = dataAccess.DoSQL(sql);

            // Parcels whose whole code is 'ONT' or 'ODT' get 'Lâu dài' as their term.
            sql = "Update ThuaDat set HanSuDung = 'Lâu dài' Where Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
            kq = dataAccess.DoSQL(sql);

            sql = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','SD', '..Thùng rác','..','-1','1') ";
            kq = dataAccess.DoSQL(sql);

            // The bar is reset to 0 once the sheet is done.
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Returns the number in canonical form when the trimmed text is a whole number that fits a
        /// long, so " 007 " gives "7" and "-3" stays "-3". Null, "", "1.5" and numbers too large
        /// for a long give "null", which inserts NULL in a value list and matches no row in a
        /// comparison.
        /// </summary>
        private static string SoNguyenSQL(string giaTri)
        {
            long so;
            if (giaTri != null && long.TryParse(giaTri.Trim(), out so))
            {
                return so.ToString();
            }
            return "null";
        }
    }
}
