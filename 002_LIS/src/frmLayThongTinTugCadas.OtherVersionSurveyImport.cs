/*
 * Copies land records read through LayDuLieuCadas into the CHUSD, ThuaDat and Dia_Danh tables by
 * building SQL text row by row and sending each statement through sqlAccess.DoSQL.
 * CapNhatThongTinTuCadas runs fixed phases in order: owners with their parcels, identity papers
 * for owners, parcels with no owner, land-use details, certificate data, a call to CapNhatMaVach,
 * place names, and two fixed rows. Each phase fills dsCadas, reads its first table into dtCadas
 * and walks the rows. The counter i hands out owner codes across the first and third phases. Later
 * phases find their target rows through keys that earlier phases stored: codeten89 for owners, and
 * SH_BD with Ma_Thua or NghiaVuTaiChinh for parcels. ChuoiSql and SoSql turn values into SQL
 * literal text, and prbTienTrinh is moved once per row in every phase.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Microsoft.Win32;
using MdiTabControl;
using LIS.Components;

namespace LIS
{
    public partial class frmLayThongTinTugCadas : System.Windows.Forms.Form
    {

        /// <summary>
        /// Prepares text for placing between single quotes in the SQL built below by doubling each
        /// quote, so O'Neil becomes O''Neil. The caller writes the surrounding quotes itself.
        /// </summary>
        private static string ChuoiSql(string giaTri)
        {
            // Null becomes an empty string, so a missing value is written as '' between the
            // caller's quotes and never as SQL null.
            if (giaTri == null) return "";
            return giaTri.Replace("'", "''");
        }

        /// <summary>
        /// Turns a value into an unquoted SQL number, for columns and WHERE tests where the value
        /// is not put in quotes.
        /// </summary>
        private static string SoSql(string giaTri)
        {
            double so;
            // NumberStyles.Float with the invariant culture accepts surrounding spaces, a sign, a
            // decimal point and an exponent, but no thousands separator. So " 12 " and "-1.5e2"
            // pass, while "12a" and "1,5" fail.
            if (giaTri != null && Double.TryParse(giaTri, NumberStyles.Float, CultureInfo.InvariantCulture, out so))
            {
                // The original text is returned trimmed rather than reformatted from the parsed
                // double, so " 12 " gives 12 and 3.50 stays 3.50.
                return giaTri.Trim();
            }
            // Null and anything that does not parse give the bare word null, so a test such as
            // "SH_BD = " + SoSql(x) becomes "SH_BD = null" for such input.
            return "null";
        }

        /// <summary>
        /// Runs the whole import for one map sheet, or for every sheet when soHieuToBanDo is empty.
        /// The sheet filter applies to the owner, unowned-parcel and land-use queries, but not to
        /// the certificate or place-name queries. i starts at LayMaChuSuDungLonNhat() + 1 and only
        /// grows, so codes handed out in this run stay above the largest code found before it.
        /// Several phases update rows written by earlier phases, so the order of the blocks below
        /// must be kept.
        /// </summary>
        private void CapNhatThongTinTuCadas(string soHieuToBanDo)
        {
            Int64 i = 0;
            Int64 j = 0;
            i = LayMaChuSuDungLonNhat() + 1;
            string chuThuaTruoc = "";

            try
            {
                // The owner query below selects voChongDongSuDung from Nguoi, so this ALTER runs
                // before that query. Any exception it throws is swallowed, and the import
                // continues either way.
                strSQL = "ALTER TABLE Nguoi add  voChongDongSuDung bit Null";
                bool rs = ThucThiSQLCadas(strSQL);
            }
            catch { }

            //Bang Chu su dung
            strSQL = " select loaiDoiTuongID,hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            strSQL += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID ";
            strSQL += " , c.ThuaDatID, c.soHieuToBanDo, c.soThuTuThua, c.DienTich, c.DienTichPhapLy, c.DiaChi as DiaChiDat, b.ngayDangKy ";
            strSQL += " , soHieuToBanDoCu, soThuTuThuaCu,mucDichSuDungGhep,nguonGocHinhThanh, thoiDiemHinhThanh, DaDangKy ";
            strSQL += " , dienTichCu, SoPhatHanhCu, NgayCapGiayCu, soVaoSoCu , NguonGocSuDungCu, MucDichSuDungCu,  loaiGiayToHienCo, loaiDatCu, dondangkyID  ";
            // Each result row pairs one person with one of their parcels through DangKyThua. A
            // person with three parcels gives three rows, and a parcel shared by two people
            // appears once under each of them.
            strSQL += " from Nguoi a, DangKyThua b, ThuaDat c ";
            strSQL += " Where a.NguoiID =  b.NguoiID  ";
            strSQL += "  and b.ThuadatID = c.ThuaDatID ";
            //Neu co so to Ban Do
            if (soHieuToBanDo != "")
            {
                // The sheet number goes through SoSql, so a value that does not parse as a number
                // turns this test into "= null".
                strSQL += "  and c.SoHieuToBanDo = " + SoSql(soHieuToBanDo);
            }
            // Group by to loai bo nhung chu dung chung thua
            strSQL += " Group by  loaiDoiTuongID, hoten, hoDem, ten, namSinh, namMat, a.DiaChi, GioiTinh,  ";
            strSQL += " hoten2, namSinh2, DiaChi2, voChongDongSuDung, hoGiaDinh, a.NguoiID ";
            strSQL += " , c.ThuaDatID, c.soHieuToBanDo, c.soThuTuThua, c.DienTich, c.DienTichPhapLy, c.DiaChi , b.ngayDangKy ";
            strSQL += " , soHieuToBanDoCu, soThuTuThuaCu,mucDichSuDungGhep,nguonGocHinhThanh, thoiDiemHinhThanh, DaDangKy ";
            strSQL += " , dienTichCu, SoPhatHanhCu, NgayCapGiayCu, soVaoSoCu , NguonGocSuDungCu, MucDichSuDungCu, loaiGiayToHienCo, loaiDatCu, dondangkyID  ";
            // Sorting by NguoiID keeps all rows of one person next to each other. The loop below
            // needs this, because it starts a new owner record only when NguoiID changes from one
            // row to the next.
            strSQL += " order by a.NguoiID ";
            //Cap nhat Thong tin Gia Chu
            LayDuLieuCadas(strSQL);

            string cauTruyVan;
            bool trave;
            // strNguoiID holds the NguoiID of the previous row. It starts empty, so the first row
            // always opens a new owner.
            string strNguoiID = "";
            // Each phase reads only Tables[0] of dsCadas after its own LayDuLieuCadas call. A
            // phase does nothing when no table or no row comes back.
            if (dsCadas.Tables.Count > 0)
            {
                dtCadas = dsCadas.Tables[0];
                if (dtCadas.Rows.Count > 0)
                {
                    // A row opens a new owner when its NguoiID differs from the previous row's, or
                    // when both are empty. So consecutive rows with the same non-empty id share
                    // one owner record, while every row with an empty NguoiID gets an owner record
                    // of its own.
                    foreach (DataRow cadasRow in dtCadas.Rows)
                    {
                        //cap nhat Chu su dung
                        if (strNguoiID != cadasRow["NguoiID"].ToString().Trim() ||
                            (strNguoiID == "" && cadasRow["NguoiID"].ToString().Trim() == ""))
                        {
                            i = i + 1;
                            // The VALUES list must follow these twenty columns in order. Each
                            // block below adds one or two of them: MA_DTSD with TENTC, Dia_Chi
                            // with Dia_DanhO, and the two spouse-name columns come in pairs.
                            cauTruyVan = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,   HO_CSD, TEN_CSD, MA_DTSD, TENTC, NAM_SINH, NamMat,Gioi_Tinh,";
                            cauTruyVan += " Dia_Chi, Dia_DanhO,  [HO_TEN(V/C)],HoTenVoChong, NamSinhVC,  DiaChiVC, DN, ChuHo, VoChong,";
                            cauTruyVan += " codeten89,  QuocTich )";
                            // Ma_CSD is i written as quoted text. Ma_Xa comes from
                            // GlobalDefining.strMaXa, which every insert in this method uses for
                            // the commune.
                            cauTruyVan += " Values( '" + i + "', '" + GlobalDefining.strMaXa + "'  ";

                            //HoTen
                            string hoTen = ChuanHoaHoTen(cadasRow["hoTen"].ToString().Trim());
                            // The normalized full name is split at its last space. "Nguyen Van An"
                            // has its last space at index 10, so it gives HO_CSD "Nguyen Van" and
                            // TEN_CSD "An".
                            Int16 vitridau = (Int16)hoTen.LastIndexOf(' ');
                            string hoDem = "";
                            string Ten = "";
                            hoDem = cadasRow["hoDem"].ToString().Trim();
                            Ten = cadasRow["Ten"].ToString().Trim();
                            if (vitridau > 0)
                            {
                                hoDem = hoTen.Substring(0, vitridau).Trim();
                                Ten = hoTen.Substring(vitridau).Trim();
                            }
                            else
                            {
                                // When there is no space (LastIndexOf gives -1) or the only space
                                // is the first character, the whole name becomes HO_CSD and
                                // TEN_CSD becomes ".". An empty name becomes "." as well, so
                                // neither name column is left empty.
                                hoDem = hoTen;
                                if (hoDem == "") hoDem = ".";
                                Ten = ".";
                            }
                            cauTruyVan += ",'" + hoDem.Replace("'", "''") + "' ";
                            cauTruyVan += ",'" + Ten.Replace("'", "''") + "' ";

                            //TP 19
                            if (cadasRow["loaiDoiTuongID"].ToString() != "")
                            {
                                // LayLoaiDoiTuong maps the source type id to the MA_DTSD code. For
                                // any code other than 1, the full name is also written to TENTC,
                                // while code 1 leaves TENTC null. A missing type id is written as
                                // '1' with TENTC null, the same as code 1.
                                int loaiDoiTuongID = LayLoaiDoiTuong(cadasRow["loaiDoiTuongID"].ToString());
                                cauTruyVan += ", '" + loaiDoiTuongID + "' ";
                                if (loaiDoiTuongID != 1)
                                {
                                    cauTruyVan += ",'" + hoTen.Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    cauTruyVan += ", null ";
                                }
                            }
                            else
                            {
                                cauTruyVan += ", '1', null ";
                            }

                            //Nam Sinh
                            if (cadasRow["namSinh"].ToString() != "")
                            {
                                // Birth and death years are copied as quoted text with no check
                                // that they are numbers. An empty value gives SQL null.
                                cauTruyVan += ",'" + ChuoiSql(cadasRow["namSinh"].ToString()) + "' ";
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }
                            //Nam Mat
                            if (cadasRow["namMat"].ToString() != "")
                            {
                                cauTruyVan += ",'" + ChuoiSql(cadasRow["namMat"].ToString()) + "' ";
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }

                            //gioi Tinh
                            if ((cadasRow["gioiTinh"].ToString() == "1") || (cadasRow["gioiTinh"].ToString() == "True"))
                            {
                                // The flags in this method accept "1" or "True". This covers a bit
                                // column read as a bool, which DataRow turns into "True", as well
                                // as one read as a number. Any other value, including an empty
                                // one, counts as false.
                                cauTruyVan += ", True ";
                            }
                            else
                            {
                                cauTruyVan += ", False ";
                            }

                            //dia chi
                            if (cadasRow["diaChi"].ToString() != "")
                            {
                                // Addresses shorter than 30 characters go to Dia_DanhO, with
                                // Dia_Chi null. Longer addresses go to Dia_Chi, and Dia_DanhO gets
                                // the fixed place name that is inserted into Dia_Danh with DD_ID
                                // 10 at the end of this method. A 29-character address therefore
                                // lands in Dia_DanhO and a 30-character one in Dia_Chi.
                                string diaChi = cadasRow["diaChi"].ToString();
                                if (diaChi.Length < 30)
                                {
                                    cauTruyVan += ", null,  '" + diaChi.Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    cauTruyVan += ",'" + diaChi.Replace("'", "''") + "', 'Xâm canh' ";
                                }
                            }
                            else
                            {
                                cauTruyVan += ", null, null ";
                            }

                            //ho ten vo chong
                            string strHovoChong = ChuanHoaHoTen(cadasRow["hoTen2"].ToString());
                            // The spouse name is normalized once and written to both [HO_TEN(V/C)]
                            // and HoTenVoChong. That is why the same test appears twice.
                            if (strHovoChong != "")
                            {
                                cauTruyVan += ",'" + strHovoChong.Replace("'", "''") + "' ";
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }
                            //Ho ten vo chong
                            if (strHovoChong != "")
                            {
                                cauTruyVan += ",'" + strHovoChong.Replace("'", "''") + "' ";
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }

                            if (cadasRow["namSinh2"].ToString() != "")
                            {
                                cauTruyVan += ",'" + ChuoiSql(cadasRow["namSinh2"].ToString()) + "' ";
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }

                            if (cadasRow["diaChi2"].ToString() != "")
                            {
                                // The spouse's address is kept only when it differs from the
                                // owner's address after both are trimmed. An equal address is
                                // stored as null.
                                if (cadasRow["diaChi2"].ToString().Trim() != cadasRow["diaChi"].ToString().Trim())
                                {
                                    cauTruyVan += ",'" + cadasRow["diaChi2"].ToString().Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    cauTruyVan += ", null ";
                                }
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }


                            //Dai Ngay
                            if (cadasRow["dondangkyID"].ToString().Trim() != "")
                            {
                                // DN here, and dadangKy in the parcel insert, are both true
                                // exactly when the row carries a non-blank dondangkyID.
                                cauTruyVan += ",  True  ";
                            }
                            else
                            {
                                cauTruyVan += ",  False  ";
                            }

                            //ChuHo
                            if ((cadasRow["hoGiaDinh"].ToString() == "1") || (cadasRow["hoGiaDinh"].ToString() == "True"))
                            {
                                cauTruyVan += ", True ";
                            }
                            else
                            {
                                cauTruyVan += ", False ";
                            }

                            //Cap Vo chong
                            if ((cadasRow["voChongDongSuDung"].ToString() == "1") || (cadasRow["voChongDongSuDung"].ToString() == "True"))
                            {
                                cauTruyVan += ", True ";
                            }
                            else
                            {
                                cauTruyVan += ", False ";
                            }

                            //codeten89
                            if (cadasRow["NguoiID"].ToString() != "")
                            {
                                // codeten89 stores the source NguoiID, and the ThongTinBoSung
                                // phase below finds this owner again by it. A missing id becomes
                                // '-1'.
                                cauTruyVan += ", '" + ChuoiSql(cadasRow["NguoiID"].ToString()) + "'";
                            }
                            else
                            {
                                cauTruyVan += ", '-1' ";
                            }

                            // This closes the VALUES list. QuocTich is the same fixed text for
                            // every owner.
                            cauTruyVan += ", 'Việt Nam')";

                            // Only the first row of each person reaches this insert. The parcel
                            // insert below runs for every row, including this one.
                            trave = sqlAccess.DoSQL(cauTruyVan);

                            // prbTienTrinh counts one step per row up to 100 and then drops back
                            // to 0, so it shows activity rather than the share of rows done. The
                            // same pattern ends each loop in this method.
                            if (prbTienTrinh.Value < 100)
                            {
                                prbTienTrinh.Value++;
                            }
                            else
                            {
                                prbTienTrinh.Value = 0;
                            }
                        }
                        // Cap nhat Thua Ngat
                        cauTruyVan = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dia_Danh, Dien_Tich, DienTichCu,  ";
                        cauTruyVan += " HinhThucSoHuu, ToCu, ThuaCu, MDSDCu, DienTichPhapLy,  ";
                        cauTruyVan += " NguonGocTat, NguonGoc, ThoiDiemSuDungDat,NghiaVuTaiChinh,  ";
                        cauTruyVan += " Ma_MDSD, dadangKy,  ";
                        cauTruyVan += " SoPhatHanhCu, NgayCapCu, soVaoSoGCNCu , NguonGocSuDungCu, GiayToKemTheo,  ";
                        cauTruyVan += " DuDieuKienCapGiay )";
                        // The parcel row gets Ma_CSD = i, the code of the owner opened on this row
                        // or on an earlier row with the same NguoiID. The values follow the 24
                        // columns listed above in order.
                        cauTruyVan += " Values( '" + GlobalDefining.strMaXa + "', '" + i + "'";
                        if (cadasRow["soHieuToBanDo"].ToString() != "")
                        {
                            // SH_BD is written unquoted through SoSql, so a non-numeric sheet
                            // becomes null and an empty one becomes 0. Ma_Thua is quoted text,
                            // with 0 when empty. The land-use phase later finds the parcel by
                            // these two columns.
                            cauTruyVan += ", " + SoSql(cadasRow["soHieuToBanDo"].ToString());
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }
                        if (cadasRow["soThuTuThua"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["soThuTuThua"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }
                        if (cadasRow["DiaChiDat"].ToString() != "")
                        {
                            string dc = cadasRow["DiaChiDat"].ToString();
                            // Dia_Danh takes at most 248 characters. A 300-character address keeps
                            // its first 248, and quotes are doubled after the cut.
                            if (dc.Length < 248)
                            {
                                if (dc != "")
                                {
                                    cauTruyVan += ",'" + dc.Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    cauTruyVan += ", null ";
                                }
                            }
                            else
                            {
                                cauTruyVan += ",'" + dc.Substring(0, 248).Replace("'", "''") + "' ";
                            }
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        // Dien Tich
                        if (cadasRow["dienTich"].ToString() != "")
                        {
                            // Dien_Tich falls back to 0 when empty, while DienTichCu falls back to
                            // null.
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["dienTich"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }
                        // Dien Tich
                        if (cadasRow["dienTichCu"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["dienTichCu"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }


                        //Hinh Thuc Su Huu
                        cauTruyVan += ", 5 ";
                        //So Hieu Ban Do Cu
                        if (cadasRow["soHieuToBanDoCu"].ToString() != "")
                        {
                            cauTruyVan += ", '" + ChuoiSql(cadasRow["soHieuToBanDoCu"].ToString()) + "'";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //So Thua Cu
                        if (cadasRow["soThuTuThuaCu"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["soThuTuThuaCu"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //Muc Dich Su Dung Cu
                        if (cadasRow["MucDichSuDungCu"].ToString() != "")
                        {
                            // MDSDCu takes MucDichSuDungCu, then loaiDatCu when that is empty,
                            // then null.
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["MucDichSuDungCu"].ToString()) + "' ";
                        }
                        else
                        {
                            if (cadasRow["loaiDatCu"].ToString() != "")
                            {
                                cauTruyVan += ",'" + ChuoiSql(cadasRow["loaiDatCu"].ToString()) + "' ";
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }
                        }
                        //Dien Tich Phap Ly
                        if (cadasRow["dienTichPhapLy"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["dienTichPhapLy"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }

                        //Nguon Goc Sua (De 1 nguon goc mot lan , neu trong CADaS xac dinh, ta se cap nhat nguon goc neu co)
                        cauTruyVan += ", 'CNQ-KTT' ";
                        //Nguon Goc
                        cauTruyVan += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";


                        //Thoi diem su dung
                        if (cadasRow["thoiDiemHinhThanh"].ToString() != "")
                        {
                            // ThoiDiemSuDungDat copies thoiDiemHinhThanh as quoted text without
                            // conversion.
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["thoiDiemHinhThanh"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }

                        //Nghia vu tai chinh
                        if (cadasRow["ThuaDatID"].ToString() != "")
                        {
                            // NghiaVuTaiChinh holds the source ThuaDatID, or '-1' when it is
                            // missing. The certificate phase matches parcels by this value, and
                            // the last statement of the method empties it again.
                            cauTruyVan += ", '" + ChuoiSql(cadasRow["ThuaDatID"].ToString()) + "'";
                        }
                        else
                        {
                            cauTruyVan += ", '-1' ";
                        }

                        //Muc dich su dung ghep
                        if (cadasRow["MucDichSuDungGhep"].ToString() != "")
                        {
                            // Ma_MDSD starts from MucDichSuDungGhep, or 'BCS' when that is empty.
                            // The land-use phase overwrites it for parcels that have rows in
                            // DaMucDichSuDung.
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["MucDichSuDungGhep"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 'BCS' ";
                        }

                        //Da Dang Ky
                        if (cadasRow["dondangkyID"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  True  ";
                        }
                        else
                        {
                            cauTruyVan += ",  False  ";
                        }

                        //So Phat Hanh
                        if (cadasRow["soPhatHanhCu"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["soPhatHanhCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //Ngay Cap
                        if (cadasRow["NgayCapGiayCu"].ToString().Trim() != "")
                        {
                            // Issue dates go through ChuyenDoiNgay before quoting, while the other
                            // text fields here pass only through ChuoiSql.
                            cauTruyVan += ",  '" + ChuyenDoiNgay(cadasRow["NgayCapGiayCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //So Vao So
                        if (cadasRow["soVaoSoCu"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["soVaoSoCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }

                        //Nguon Goc Su Dung Cu
                        if (cadasRow["NguonGocSuDungCu"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["NguonGocSuDungCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }

                        //Giay To Kem Theo
                        if (cadasRow["loaiGiayToHienCo"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["loaiGiayToHienCo"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }

                        // DuDieuKienCapGiay starts true for every parcel inserted here. The
                        // certificate phase sets it again from duDieuKien for parcels that have a
                        // certificate.
                        cauTruyVan += ", True ) ";

                        trave = sqlAccess.DoSQL(cauTruyVan);
                        // i moves on only before every new owner, so all parcels of one owner
                        // share its code and no two owners inserted in one run share a code. With
                        // a largest code of 100, the first owner is 102 and the next owner is 103.

                        //Cap Nhat Thong Tin Dang Ky Thua
                        if (cadasRow["dondangkyID"].ToString().Trim() != "")
                        {
                            // CapNhatDangKyThua writes the registration details only for rows that
                            // carry a dondangkyID. It is given that id together with the sheet and
                            // parcel numbers.
                            CapNhatDangKyThua(cadasRow["dondangkyID"].ToString().Trim(), cadasRow["soHieuToBanDo"].ToString().Trim(), cadasRow["soThuTuThua"].ToString().Trim());
                        }
                        // The id is stored after the parcel is written, so the next row is
                        // compared against this person.
                        strNguoiID = cadasRow["NguoiID"].ToString().Trim();
                    }
                }
            }

            //View De cap nhat Thong tin bo sung
            strSQL = " select b.*  ";
            // Only people with trangThai = 1 are read. Each row becomes its own UPDATE, so when
            // one person has several rows, a later row overwrites the columns that an earlier row
            // set.
            strSQL += " from Nguoi a, ThongTinBoSung b Where a.NguoiID = b.NguoiID and a.trangThai = 1  order by b.NguoiID  ";

            LayDuLieuCadas(strSQL);
            if (dsCadas.Tables.Count > 0)
            {
                dtCadas = dsCadas.Tables[0];
                if (dtCadas.Rows.Count > 0)
                {                    
                    foreach (DataRow cadasRow in dtCadas.Rows)
                    {
                        //cap nhat Chu su dung
                        if (cadasRow["soGiayTo"].ToString() != "")
                        {
                            // A row without soGiayTo is skipped apart from the progress step.
                            // laThongTinCuaChuThe decides whose paper it is: true writes the
                            // owner's columns, and anything else writes the spouse's columns
                            // CMNDVC, NgayCapVC, CapTaiVC and LoaiGiayTo2.
                            cauTruyVan = "Update ChuSD set ";
                            if ((cadasRow["laThongTinCuaChuThe"].ToString() == "1") || (cadasRow["laThongTinCuaChuThe"].ToString() == "True"))
                            {
                                //So GPS
                                cauTruyVan += " SO_CMND = '" + ChuoiSql(cadasRow["soGiayTo"].ToString()) + "'";
                                if (cadasRow["NgayCap"].ToString() != "")
                                {
                                    cauTruyVan += ", NGAY_CAP = '" + ChuyenDoiNgay(cadasRow["NgayCap"].ToString()) + "'";
                                }
                                // The substrings "CA", "Công an" and "công an" are removed, in
                                // that order, before the place of issue goes to CAP_TAI. If
                                // nothing is left, CAP_TAI is not set.
                                string noiCap = cadasRow["noiCap"].ToString().Replace("CA", "").Replace("Công an", "").Replace("công an", "");
                                if (noiCap != "")
                                {
                                    cauTruyVan += ", CAP_TAI = '" + ChuoiSql(noiCap) + "'";
                                }

                                if (cadasRow["LoaiGiayTo"].ToString() != "")
                                {
                                    cauTruyVan += ", LoaiGiayTo1 = '" + ChuoiSql(cadasRow["LoaiGiayTo"].ToString()) + "'";
                                    string strMa = cadasRow["LoaiGiayTo"].ToString().Trim();

                                    // For the GPKD and QĐTL paper types, the same number and date
                                    // are also copied into the matching licence or decision
                                    // columns, and the unstripped noiCap goes to CoQuanQDTL. Other
                                    // types set only the common columns.
                                    if (strMa == "GPKD")
                                    {
                                        cauTruyVan += ", GiayPhepDKKD = '" + ChuoiSql(cadasRow["soGiayTo"].ToString()) + "'";
                                        if (cadasRow["NgayCap"].ToString() != "")
                                        {
                                            cauTruyVan += ", NgayCapDKKD = '" + ChuyenDoiNgay(cadasRow["NgayCap"].ToString()) + "'";
                                        }
                                        if (cadasRow["noiCap"].ToString() != "")
                                        {
                                            cauTruyVan += ", CoQuanQDTL = '" + ChuoiSql(cadasRow["noiCap"].ToString())  + "'";
                                        }
                                    }
                                    else
                                    {
                                        if (strMa == "QĐTL")
                                        {
                                            cauTruyVan += ", So_QDTL = '" + ChuoiSql(cadasRow["soGiayTo"].ToString()) + "'";
                                            if (cadasRow["NgayCap"].ToString() != "")
                                            {
                                                cauTruyVan += ", NGAY_QD = '" + ChuyenDoiNgay(cadasRow["NgayCap"].ToString()) + "'";
                                            }
                                            if (cadasRow["noiCap"].ToString() != "")
                                            {
                                                cauTruyVan += ", CoQuanQDTL = '" + ChuoiSql(cadasRow["noiCap"].ToString())  + "'";
                                            }
                                        }                                        
                                    }
                                }
                            }
                            else
                            {
                                //So GPS
                                cauTruyVan += " CMNDVC = '" + ChuoiSql(cadasRow["soGiayTo"].ToString()) + "'";
                                if (cadasRow["NgayCap"].ToString() != "")
                                {
                                    cauTruyVan += ", NgayCapVC = '" + ChuyenDoiNgay(cadasRow["NgayCap"].ToString()) + "'";
                                }
                                string noiCap = cadasRow["noiCap"].ToString().Replace("CA", "").Replace("Công an", "").Replace("công an", "");
                                if (noiCap != "")
                                {
                                    cauTruyVan += ", CapTaiVC = '" + ChuoiSql(noiCap) + "'";
                                }

                                if (cadasRow["LoaiGiayTo"].ToString() != "")
                                {
                                    cauTruyVan += ", LoaiGiayTo2 = '" + ChuoiSql(cadasRow["LoaiGiayTo"].ToString()) + "'";
                                }
                            }
                            // The update targets the owner rows that the first phase wrote with
                            // this NguoiID in codeten89. A non-numeric NguoiID turns the test into
                            // "= null".
                            cauTruyVan += " Where codeten89 = " + SoSql(cadasRow["NguoiID"].ToString());
                            sqlAccess.DoSQL(cauTruyVan);
                        }

                        // The progress step runs for every row, including rows skipped for an
                        // empty soGiayTo.
                        if (prbTienTrinh.Value < 100)
                        {
                            prbTienTrinh.Value++;
                        }
                        else
                        {
                            prbTienTrinh.Value = 0;
                        }
                    }
                }
            }

            // Tạm lấy những thửa chưa có chủ sử dụng
            i = i + 1;
            // Parcels with no row in DangKyThua each get a placeholder owner. i was raised once
            // just before this query and rises again after each parcel. If the last real owner got
            // 150, the first such parcel and its placeholder owner get 151, and the next get 152.
            strSQL = "select SoHieuToBanDo, SoThuTuThua ";
            strSQL += " , dienTich, DiaChi,dienTichCu, soHieuToBanDoCu, soThuTuThuaCu, MucDichSuDungCu,  loaiGiayToHienCo ";
            strSQL += " , loaiDatCu, thoiDiemHinhThanh,dienTichPhapLy, soPhatHanhCu, soVaoSoCu, NgayCapGiayCu, NguonGocSuDungCu, ThuaDatID  ";
            strSQL += " , MucDichSuDungGhep ";
            strSQL += " from ThuaDat Where ThuaDatID not in ";
            strSQL += "   (Select distinct ThuaDatID from DangKyThua) ";
            //Neu co so to Ban Do
            if (soHieuToBanDo != "")
            {
                // The sheet test is appended after the NOT IN subquery, so it combines with it
                // through AND.
                strSQL += "  and SoHieuToBanDo = " + SoSql(soHieuToBanDo);
            }
            strSQL += "   order by SoHieuToBanDo, SoThuTuThua ";

            LayDuLieuCadas(strSQL);
            if (dsCadas.Tables.Count > 0)
            {
                dtCadas = dsCadas.Tables[0];
                if (dtCadas.Rows.Count > 0)
                {
                    foreach (DataRow cadasRow in dtCadas.Rows)
                    {

                        // Cap nhat Thua Ngat
                        cauTruyVan = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dia_Danh, Dien_Tich, DienTichCu,  ";
                        cauTruyVan += " HinhThucSoHuu, ToCu, ThuaCu, MDSDCu, DienTichPhapLy,  ";
                        cauTruyVan += " NguonGocTat, NguonGoc, ThoiDiemSuDungDat,NghiaVuTaiChinh,  ";
                        cauTruyVan += " Ma_MDSD, dadangKy,  ";
                        cauTruyVan += " SoPhatHanhCu, NgayCapCu, soVaoSoGCNCu , NguonGocSuDungCu, GiayToKemTheo,  ";
                        cauTruyVan += " LoaiDon, DuDieuKienCapGiay )";
                        // This insert matches the owner-phase parcel insert, except that it adds
                        // LoaiDon = 1, always writes dadangKy as false, and does not call
                        // CapNhatDangKyThua.
                        cauTruyVan += " Values( '" + GlobalDefining.strMaXa + "', '" + i + "'";
                        if (cadasRow["soHieuToBanDo"].ToString() != "")
                        {
                            cauTruyVan += ", " + SoSql(cadasRow["soHieuToBanDo"].ToString());
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }
                        if (cadasRow["soThuTuThua"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["soThuTuThua"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }
                        // DiaChi here is the ThuaDat column itself. The owner phase reads the same
                        // value under the alias DiaChiDat.
                        if (cadasRow["DiaChi"].ToString() != "")
                        {
                            string dc = cadasRow["DiaChi"].ToString();
                            if (dc.Length < 248)
                            {
                                if (dc != "")
                                {
                                    cauTruyVan += ",'" + dc.Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    cauTruyVan += ", null ";
                                }
                            }
                            else
                            {
                                cauTruyVan += ",'" + dc.Substring(0, 248).Replace("'", "''") + "' ";
                            }
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        // Dien Tich
                        if (cadasRow["dienTich"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["dienTich"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }
                        // Dien Tich
                        if (cadasRow["dienTichCu"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["dienTichCu"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }


                        //Hinh Thuc Su Huu
                        cauTruyVan += ", 5 ";
                        //So Hieu Ban Do Cu
                        if (cadasRow["soHieuToBanDoCu"].ToString() != "")
                        {
                            cauTruyVan += ", '" + ChuoiSql(cadasRow["soHieuToBanDoCu"].ToString()) + "'";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //So Thua Cu
                        if (cadasRow["soThuTuThuaCu"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["soThuTuThuaCu"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //Muc Dich Su Dung Cu
                        if (cadasRow["MucDichSuDungCu"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["MucDichSuDungCu"].ToString()) + "' ";
                        }
                        else
                        {
                            if (cadasRow["loaiDatCu"].ToString() != "")
                            {
                                cauTruyVan += ",'" + ChuoiSql(cadasRow["loaiDatCu"].ToString()) + "' ";
                            }
                            else
                            {
                                cauTruyVan += ", null ";
                            }
                        }
                        //Dien Tich Phap Ly
                        if (cadasRow["dienTichPhapLy"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["dienTichPhapLy"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 0 ";
                        }

                        //Nguon Goc Sua (De 1 nguon goc mot lan , neu trong CADaS xac dinh, ta se cap nhat nguon goc neu co)
                        cauTruyVan += ", 'CNQ-KTT' ";
                        //Nguon Goc
                        cauTruyVan += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";


                        //Thoi diem su dung
                        if (cadasRow["thoiDiemHinhThanh"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["thoiDiemHinhThanh"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }

                        //Nghia vu tai chinh
                        if (cadasRow["ThuaDatID"].ToString() != "")
                        {
                            cauTruyVan += ", '" + ChuoiSql(cadasRow["ThuaDatID"].ToString()) + "'";
                        }
                        else
                        {
                            cauTruyVan += ", '-1' ";
                        }

                        //Muc dich su dung ghep
                        if (cadasRow["MucDichSuDungGhep"].ToString() != "")
                        {
                            cauTruyVan += ",'" + ChuoiSql(cadasRow["MucDichSuDungGhep"].ToString()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", 'BCS' ";
                        }

                        //Da Dang Ky
                        cauTruyVan += ",  False  ";

                        //So Phat Hanh
                        if (cadasRow["soPhatHanhCu"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["soPhatHanhCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //Ngay Cap
                        if (cadasRow["NgayCapGiayCu"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuyenDoiNgay(cadasRow["NgayCapGiayCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }
                        //So Vao So
                        if (cadasRow["soVaoSoCu"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["soVaoSoCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }

                        //Nguon Goc Su Dung Cu
                        if (cadasRow["NguonGocSuDungCu"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["NguonGocSuDungCu"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }

                        //Giay To Kem Theo
                        if (cadasRow["loaiGiayToHienCo"].ToString().Trim() != "")
                        {
                            cauTruyVan += ",  '" + ChuoiSql(cadasRow["loaiGiayToHienCo"].ToString().Trim()) + "' ";
                        }
                        else
                        {
                            cauTruyVan += ", null ";
                        }


                        cauTruyVan += " , 1 , True ) ";

                        trave = sqlAccess.DoSQL(cauTruyVan);


                        // The placeholder owner takes the same code i as the parcel just inserted,
                        // with "." as both name parts, MA_DTSD '1' and no address. This way each
                        // unowned parcel still points to an owner row.
                        cauTruyVan = " INSERT INTO CHUSD(Ma_CSD, Ma_Xa,   HO_CSD, TEN_CSD, MA_DTSD, Gioi_Tinh,";
                        cauTruyVan += " Dia_Chi, Dia_DanhO,   DN, ChuHo, VoChong,";
                        cauTruyVan += "   QuocTich )";
                        cauTruyVan += " Values( '" + i + "', '" + GlobalDefining.strMaXa + "'  ";
                        //HoTen                        
                        cauTruyVan += ", '.' , '.' , '1', True, null, null, False, False, True    ";                        
                        cauTruyVan += ", 'Việt Nam' )";

                        trave = sqlAccess.DoSQL(cauTruyVan);

                        if (prbTienTrinh.Value < 100)
                        {
                            prbTienTrinh.Value++;
                        }
                        else
                        {
                            prbTienTrinh.Value = 0;
                        }
                        // Raising i here gives the next unowned parcel and its placeholder a fresh
                        // code.
                        i = i + 1;
                    }
                }
            }

            
            //Kieu: Su dung ke thua
            //Get Thong tin su dung
            strSQL = "select  d.DaMucDichSuDungId, t.ThuaDatID , d.dienTich,loaiMucDichSuDungId,  loaiMucDichSuDungKiemKeId,  t.SoHieuToBanDo, t.SoThuTuThua, ";
            strSQL += "   thoiHanSuDung, mucDichSuDungChiTiet,   d.suDungChung,  d.loaiMucDichSuDungId ";
            // Each row is one land use of a parcel from DaMucDichSuDung, joined to ThuaDat for the
            // sheet and parcel numbers.
            strSQL += "   from DaMucDichSuDung d, ";
            strSQL += "    ThuaDat t ";
            strSQL += "    Where  d.ThuaDatID = t.ThuaDatID ";
            //Neu co so to Ban Do
            if (soHieuToBanDo != "")
            {
                // This is the same sheet filter as in the owner query, passed through SoSql.
                strSQL += "  and t.SoHieuToBanDo = " + SoSql(soHieuToBanDo);
            }
            strSQL += "   Group by  d.DaMucDichSuDungId, t.ThuaDatID , d.dienTich,loaiMucDichSuDungId,  loaiMucDichSuDungKiemKeId,  t.SoHieuToBanDo, t.SoThuTuThua, ";
            strSQL += "   thoiHanSuDung, mucDichSuDungChiTiet,   d.suDungChung,  d.loaiMucDichSuDungId ";
            // Ordering by sheet, parcel number and ThuaDatID keeps every use of one parcel
            // together. The grouping loop below relies on that, because it writes a parcel's
            // statement only when the key changes.
            strSQL += "   order by t.SoHieuToBanDo, t.SoThuTuThua, t.ThuaDatID";

            LayDuLieuCadas(strSQL);

            if (dsCadas.Tables.Count > 0)
            {
                dtCadas = dsCadas.Tables[0];
                if (dtCadas.Rows.Count > 0)
                {
                    // soToBanDo and soThuaDo hold the sheet and parcel of the previous row. Each
                    // ds_ array has five slots for up to five uses of the current parcel, and slot
                    // 0 is the one written as the main use.
                    string soToBanDo = "";
                    string soThuaDo = "";

                    string[] ds_dienTich = new string[5];
                    string[] ds_mdsdTrenGCN = new string[5];
                    string[] ds_mdsdChiTiet = new string[5];
                    string[] ds_thoiHanSuDung = new string[5];
                    string[] ds_suDungChung = new string[5];

                    double dienTich = 0;
                    // soLuongCTSD is the slot index for the current row: 0 for a parcel's first
                    // use, 1 for its second, and so on. soLuongDong counts all rows seen, so that
                    // the statement built when the very first row arrives, for the empty previous
                    // key, is not sent.
                    int soLuongCTSD = 0;
                    int soLuongDong = 0;
                    string cauTruyVanClone = "";
                    string mdsdTrenGCN = "";
                    string mdsdKiemKe = "";
                    string mdsdTen = "";
                    // An empty row at the end gives a final change of parcel key, so the uses
                    // collected for the last real parcel are written out inside the loop.
                    dtCadas.Rows.Add(dtCadas.NewRow());
                    // On a row whose sheet or parcel differs from the previous row, the statement
                    // for the previous parcel is built from the slots and sent, and then the slots
                    // are reset. Otherwise the row counts as one more use of the same parcel.
                    // Either way, the row's own use is then stored in slot soLuongCTSD.
                    foreach (DataRow rowDMDSD in dtCadas.Rows)
                    {
                        // Fills slot 0 from the first row read. Slot 0 is written again from the
                        // same row lower down, once the key-change branch has set soLuongCTSD to
                        // 0.
                        if (soLuongDong == 0)
                        {
                            ds_dienTich[0] = rowDMDSD["DienTich"].ToString();
                            mdsdTen = LayTenMucDichSuDung(rowDMDSD["loaiMucDichSuDungKiemKeId"].ToString());
                            ds_mdsdTrenGCN[0] = LayMaMucDichSuDung(mdsdTen);
                            ds_mdsdChiTiet[0] = rowDMDSD["mucDichSuDungChiTiet"].ToString();
                            ds_thoiHanSuDung[0] = rowDMDSD["thoiHanSuDung"].ToString();
                        }
                        if ((soToBanDo != rowDMDSD["SoHieuToBanDo"].ToString()) || (soThuaDo != rowDMDSD["SoThuTuThua"].ToString()))
                        {
                            // soLuongCTSD still holds the last slot index of the finished parcel,
                            // so 0 means it had a single use. That use code is written with its
                            // land type from LayMaLoaiDat and its inventory code from
                            // LayMaMucDichKiemKe. A parcel whose code came back empty gets 'BCS'
                            // and land type '55' instead.
                            if (soLuongCTSD == 0)
                            {
                                cauTruyVanClone = "Update ThuaDat set ";
                                if (ds_mdsdTrenGCN[0] != "")
                                {
                                    mdsdTrenGCN = ds_mdsdTrenGCN[0] ;
                                    cauTruyVanClone += "  Ma_MDSD = '" + mdsdTrenGCN + "', Ma_LD = '" + LayMaLoaiDat(mdsdTrenGCN) + "' ";
                                    cauTruyVanClone += ", MDSDKiemKe = '" + LayMaMucDichKiemKe(mdsdTrenGCN) + "'";
                                }
                                else
                                {
                                    cauTruyVanClone += "  Ma_MDSD = 'BCS', Ma_LD = '55' ";
                                    cauTruyVanClone += ", MDSDKiemKe = 'BCS'";
                                }
                                if (ds_mdsdChiTiet[0] != "")
                                {
                                    cauTruyVanClone += ", MDSDChiTiet = '" + ChuoiSql(ds_mdsdChiTiet[0]) + "'";
                                }
                                else
                                {
                                    cauTruyVanClone += ", MDSDChiTiet = null ";
                                }
                                if (ds_thoiHanSuDung[0] != "")
                                {
                                    cauTruyVanClone += ",  HanSuDung = '" + ChuoiSql(ds_thoiHanSuDung[0]) + "' ";
                                }
                                cauTruyVanClone += ", SuDungChung = '" + ds_suDungChung[0] + "'";
                                cauTruyVanClone += " Where SH_BD = " + SoSql(soToBanDo) + " and Ma_Thua = " + SoSql(soThuaDo);
                            }
                            else
                            {   //Cau lenh cho mot thua dat                          
                                string sdChung = "0";
                                mdsdKiemKe = ds_mdsdTrenGCN[0] + "+" + ds_mdsdTrenGCN[1];
                                if (soLuongCTSD > 1)
                                {
                                    mdsdKiemKe = mdsdKiemKe + "+" + ds_mdsdTrenGCN[2];
                                }
                                // With two or more uses, slot 0 gives DienTichTho, MDSDDatO and
                                // hanSuDungDatO, and slot 1 gives hanSuDung. Slot 2 gives
                                // hanSuDung2 and, only with three or more uses, DienTich2. Slots 3
                                // and 4 are not written.
                                cauTruyVanClone = "Update ThuaDat set ";
                                cauTruyVanClone += " DienTichTho = " + SoSql(ds_dienTich[0]);
                                if (soLuongCTSD > 1)
                                {
                                    cauTruyVanClone += ", DienTich2 = " + SoSql(ds_dienTich[2]);
                                }
                                if (ds_mdsdChiTiet[0] != "")
                                {
                                    cauTruyVanClone += ", MDSDDatO = '" + ChuoiSql(ds_mdsdChiTiet[0]) + "'";
                                }
                                else
                                {
                                    cauTruyVanClone += ", MDSDDatO = null ";
                                }
                                if (ds_thoiHanSuDung[0] != "")
                                {
                                    cauTruyVanClone += ", hanSuDungDatO = '" + ChuoiSql(ds_thoiHanSuDung[0]) + "'";
                                }
                                else
                                {
                                    cauTruyVanClone += ", hanSuDungDatO = null ";
                                }
                                if (ds_thoiHanSuDung[1] != "")
                                {
                                    cauTruyVanClone += ", hanSuDung = '" + ChuoiSql(ds_thoiHanSuDung[1]) + "'";
                                }
                                else
                                {
                                    cauTruyVanClone += ", hanSuDung = null ";
                                }
                                if (ds_thoiHanSuDung[2] != "")
                                {
                                    cauTruyVanClone += ", hanSuDung2 = '" + ChuoiSql(ds_thoiHanSuDung[2]) + "'";
                                }
                                else
                                {
                                    cauTruyVanClone += ", hanSuDung2 = null ";
                                }

                                // SuDungChung joins the shared-use flags with "-": flags 1 and 0
                                // give "1-0", and a third use adds another "-" and its flag.
                                // Because the reset leaves slot 2 empty for a parcel with only two
                                // uses, that slot is then left out.
                                sdChung = ds_suDungChung[0] + "-" + ds_suDungChung[1];
                                if (ds_suDungChung[2] != "")
                                {
                                    sdChung = sdChung + "-" + ds_suDungChung[2];
                                }
                                cauTruyVanClone += ", SuDungChung = '" + sdChung + "' ";
                                cauTruyVanClone += " Where SH_BD = " + SoSql(soToBanDo) + " and Ma_Thua = " + SoSql(soThuaDo);
                            }
                            if (soLuongDong > 0)
                            {
                                // The statement is sent only once at least one row has been seen.
                                // This skips the statement built on the very first row for the
                                // empty previous key.
                                trave = sqlAccess.DoSQL(cauTruyVanClone);
                            }
                            //Reset lai de nhan Thua Dat tiep theo
                            dienTich = 0;
                            // The area, code, term and shared-use slots are emptied, and
                            // soLuongCTSD goes back to 0, before the new parcel's first use is
                            // stored.
                            j = 0;
                            for (j = 0; j < 5; j++)
                            {
                                ds_dienTich[j] = "";
                                ds_mdsdTrenGCN[j] = "";
                                ds_thoiHanSuDung[j] = "";
                                ds_suDungChung[j] = "";
                            }
                            soLuongCTSD = 0;
                        }
                        else
                        {
                            double dtich = 0;
                            // A further use of the same parcel moves to the next slot. Its area is
                            // parsed with the current culture, and a value that does not parse
                            // counts as 0.
                            bool docDuoc = Double.TryParse(rowDMDSD["DienTich"].ToString(), out dtich);
                            dienTich = dienTich + dtich;
                            soLuongCTSD = soLuongCTSD + 1;
                        }
                        soLuongDong++;
                        //Dat lai Gia tri Moi khi du 5 chi tiet su dung
                        if (soLuongCTSD < 5)
                        {
                            // Only the first five uses of a parcel are stored. A sixth or later
                            // use is still counted but leaves the slots unchanged.
                            ds_dienTich[soLuongCTSD] = rowDMDSD["DienTich"].ToString();
                            // LayTenMucDichSuDung turns the inventory use id into a name, and
                            // LayMaMucDichSuDung turns that name into the code kept in
                            // ds_mdsdTrenGCN.
                            mdsdTen = LayTenMucDichSuDung(rowDMDSD["loaiMucDichSuDungKiemKeId"].ToString());
                            ds_mdsdTrenGCN[soLuongCTSD] = LayMaMucDichSuDung(mdsdTen);
                            mdsdKiemKe = ds_mdsdTrenGCN[soLuongCTSD] ;
                            ds_mdsdChiTiet[soLuongCTSD] = rowDMDSD["mucDichSuDungChiTiet"].ToString();
                            ds_thoiHanSuDung[soLuongCTSD] = rowDMDSD["thoiHanSuDung"].ToString().Trim();
                            // Shared use is stored per slot as "1" or "0", using the same "1" or
                            // "True" test as the other flags.
                            if ((rowDMDSD["suDungChung"].ToString() == "1") || (rowDMDSD["suDungChung"].ToString() == "True"))
                            {
                                ds_suDungChung[soLuongCTSD] = "1";
                            }
                            else
                            {
                                ds_suDungChung[soLuongCTSD] = "0";
                            }
                            // When a later use has code ONT or ODT, it is swapped into slot 0 and
                            // the former first use moves to this slot, so that use is the one
                            // written as DienTichTho. Its area is capped at 400 for ONT and 300
                            // for ODT. A first use of another code with 500 followed by an ONT use
                            // of 450 ends as slot 0 = ONT with "400" and slot 1 = the other code
                            // with 500. An ONT or ODT use that is already first is neither moved
                            // nor capped.
                            if ((mdsdKiemKe == "ONT") || (mdsdKiemKe == "ODT"))
                            {
                                if (soLuongCTSD > 0)
                                {
                                    ds_dienTich[soLuongCTSD] = ds_dienTich[0];
                                    ds_mdsdTrenGCN[soLuongCTSD] = ds_mdsdTrenGCN[0];
                                    ds_mdsdChiTiet[soLuongCTSD] = ds_mdsdChiTiet[0];
                                    ds_thoiHanSuDung[soLuongCTSD] = ds_thoiHanSuDung[0];

                                    ds_dienTich[0] = rowDMDSD["DienTich"].ToString();
                                    double dTichONxDO = 0;
                                    bool docDuocDienTich = Double.TryParse(rowDMDSD["DienTich"].ToString(), out dTichONxDO);
                                    if ((dTichONxDO > 400) && (mdsdKiemKe == "ONT"))
                                        ds_dienTich[0] = "400";
                                    if ((dTichONxDO > 300) && (mdsdKiemKe == "ODT"))
                                        ds_dienTich[0] = "300";
                                    mdsdTen = LayTenMucDichSuDung(rowDMDSD["loaiMucDichSuDungKiemKeId"].ToString());
                                    ds_mdsdTrenGCN[0] = LayMaMucDichSuDung(mdsdTen);
                                    ds_mdsdChiTiet[0] = rowDMDSD["mucDichSuDungChiTiet"].ToString();
                                    ds_thoiHanSuDung[0] = rowDMDSD["thoiHanSuDung"].ToString();

                                    // The shared-use flags are swapped the same way, so each flag
                                    // stays with its own use.
                                    string sdChungQuanTrong = ds_suDungChung[soLuongCTSD];
                                    ds_suDungChung[soLuongCTSD] = ds_suDungChung[0];
                                    ds_suDungChung[0] = sdChungQuanTrong;
                                }
                            }
                        }
                        // The key is updated after the row is stored, so the next row is compared
                        // against this parcel.
                        soToBanDo = rowDMDSD["SoHieuToBanDo"].ToString();
                        soThuaDo = rowDMDSD["SoThuTuThua"].ToString();

                        if (prbTienTrinh.Value < 100)
                        {
                            prbTienTrinh.Value++;
                        }
                        else
                        {
                            prbTienTrinh.Value = 0;
                        }

                    }
                    //Cau lenh cho Thua Dat Cuoi cung
                    trave = sqlAccess.DoSQL(cauTruyVanClone);
                }
            }


            //C1: Get thong tin Giay CN
            strSQL = " select  a.ThuaDatID, loaiGiayChungNhanID,soPhatHanh, maVach, b.canCuPhapLy , ngayVaoSo,thoiHan, ghiChuTrang2,   ";
            strSQL += " thoiHanSuDung, duDieuKien, b.soHieuGiayChungNhan, SoVaoSo, a.XaID,  b.DonViCap, a.NguoiID, UyQuyenKy  ";
            // Each row links a parcel registration in DangKyThua to its certificate in
            // GiayChungNhan. Unlike the owner, unowned-parcel and land-use queries, this one takes
            // no sheet filter.
            strSQL += " from DangKyThua a, GiayChungNhan b ";
            strSQL += " Where a.GiayChungNhanId = b.GiayChungNhanId ";
            strSQL += " Group by  a.ThuaDatID, loaiGiayChungNhanID,soPhatHanh, maVach, b.canCuPhapLy , ngayVaoSo,thoiHan, ghiChuTrang2,   ";
            strSQL += " thoiHanSuDung, duDieuKien, b.soHieuGiayChungNhan, SoVaoSo, a.XaID,  b.DonViCap, a.NguoiID, UyQuyenKy  ";

            LayDuLieuCadas(strSQL);

            if (dsCadas.Tables.Count > 0)
            {
                dtCadas = dsCadas.Tables[0];
                if (dtCadas.Rows.Count > 0)
                {
                    // loaiGiay starts at 11, but int.TryParse sets it to 0 when the id does not
                    // parse. So ChuyenLoaiGiayChungNhan receives either the parsed id or 0, and an
                    // empty id is written as '11' below instead of the mapped value.
                    int loaiGiay = 11;
                    foreach (DataRow giayRow in dtCadas.Rows)
                    {
                        int.TryParse(giayRow["loaiGiayChungNhanID"].ToString(), out loaiGiay);
                        loaiGiay = ChuyenLoaiGiayChungNhan(loaiGiay);
                        cauTruyVan = "Update ThuaDat set ";
                        //maLoai CapGiay:
                        if (giayRow["loaiGiayChungNhanID"].ToString() != "")
                        {
                            cauTruyVan += " MSLoaiGCN = " + loaiGiay + " ";
                        }
                        else
                        {
                            cauTruyVan += " MSLoaiGCN = '11' ";
                        }
                        //so PhatHanh
                        if (giayRow["soHieuGiayChungNhan"].ToString() != "")
                        {
                            cauTruyVan += ", SoPhatHanhGCN = '" + ChuoiSql(giayRow["soHieuGiayChungNhan"].ToString()) + "'";
                        }
                        //Ma Vach
                        if (giayRow["maVach"].ToString() != "")
                        {
                            cauTruyVan += ", MaVach = '" + ChuoiSql(giayRow["maVach"].ToString()) + "'";
                        }

                        //can CU So
                        if (giayRow["canCuPhapLy"].ToString() != "")
                        {
                            cauTruyVan += ", CanCuPhapLy = '" + giayRow["canCuPhapLy"].ToString().Replace("'", "''") + "'";
                        }

                        //So vao So
                        if (giayRow["soVaoSo"].ToString() != "")
                        {
                            cauTruyVan += ", SoGCN = '" + ChuoiSql(giayRow["soVaoSo"].ToString()) + "'";
                        }

                        //NgayCapGCN
                        if (giayRow["ngayVaoSo"].ToString() != "")
                        {
                            // NgayCapGCN takes ngayVaoSo through ChuyenDoiNgay, and is left
                            // unchanged when ngayVaoSo is empty.
                            cauTruyVan += ", NgayCapGCN = '" + ChuyenDoiNgay(giayRow["ngayVaoSo"].ToString()) + "'";
                        }

                        //Thoi Han Su Dung
                        if (giayRow["thoiHan"].ToString() != "")
                        {
                            // thoiHan is used when it is present, and thoiHanSuDung only when
                            // thoiHan is empty. A value equal to the fixed text "Lâu dài" writes
                            // nothing. A thoiHan with that text also blocks the fallback, so
                            // HanSuDung then keeps whatever the land-use phase wrote.
                            if (giayRow["thoiHan"].ToString().Trim() != "Lâu dài")
                            {
                                cauTruyVan += ", HanSuDung = '" + ChuoiSql(giayRow["thoiHan"].ToString()) + "'";
                            }
                        }
                        else
                        {
                            if (giayRow["thoiHanSuDung"].ToString() != "")
                            {
                                if (giayRow["thoiHanSuDung"].ToString().Trim() != "Lâu dài")
                                {
                                    cauTruyVan += ", HanSuDung = '" + ChuoiSql(giayRow["thoiHanSuDung"].ToString()) + "'";
                                }
                            }
                        }

                        //GhiChu:
                        if (giayRow["ghiChuTrang2"].ToString() != "")
                        {
                            cauTruyVan += ", GhiChu = '" + ChuoiSql(giayRow["ghiChuTrang2"].ToString()) + "'";
                        }

                        //DuDieuKienCapGiay
                        if ((giayRow["duDieuKien"].ToString() == "1") || (giayRow["duDieuKien"].ToString() == "True"))
                        {
                            // DuDieuKienCapGiay is always set, to true for "1" or "True" and false
                            // otherwise. UyQuyenKy is set only when it is true, so a false flag
                            // keeps the column's current value.
                            cauTruyVan += ", DuDieuKienCapGiay = True ";
                        }
                        else
                        {
                            cauTruyVan += ", DuDieuKienCapGiay = False ";
                        }

                        //UyQuyenKy
                        if ((giayRow["UyQuyenKy"].ToString() == "1") || (giayRow["UyQuyenKy"].ToString() == "True"))
                        {
                            cauTruyVan += ", UyQuyenKy =  True ";
                        }

                        //DonViCap
                        string donViCap = giayRow["donViCap"].ToString().Trim();
                        // donViCap "1" gives NoiCapGCN 'CT', "2" gives 'CS', and any other
                        // non-empty value gives 'CH'. The raw value also goes to DonViCap through
                        // SoSql, so a non-numeric value writes null there.
                        if (donViCap != "")
                        {
                            if (donViCap == "1")
                            {
                                cauTruyVan += ", NoiCapGCN = 'CT' ";
                            }
                            else
                            {
                                if (donViCap == "2")
                                {
                                    cauTruyVan += ", NoiCapGCN = 'CS' ";
                                }
                                else
                                {
                                    cauTruyVan += ", NoiCapGCN = 'CH' ";
                                }
                            }

                            cauTruyVan += ", DonViCap =  " + SoSql(donViCap);
                        }

                        // Parcels are found through NghiaVuTaiChinh, which still holds the source
                        // ThuaDatID. A parcel shared by two owners has two ThuaDat rows with the
                        // same value, so both get the certificate data. When several certificate
                        // rows point to one ThuaDatID, the last row read wins.
                        cauTruyVan += "  Where NghiaVuTaiChinh = '" + ChuoiSql(giayRow["thuaDatID"].ToString()) + "'";
                        cauTruyVan += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        trave = sqlAccess.DoSQL(cauTruyVan);


                        if (prbTienTrinh.Value < 100)
                        {
                            prbTienTrinh.Value++;
                        }
                        else
                        {
                            prbTienTrinh.Value = 0;
                        }
                    }
                }
            }
            //Cap nhat barcode
            CapNhatMaVach();
            //Cap nhat Dia danh
            strSQL = " select Distinct DiaChi from ThuaDat ";
            // Each distinct parcel address read through LayDuLieuCadas becomes a Dia_Danh row with
            // a running DD_ID.
            strSQL += "  order by DiaChi ";
            LayDuLieuCadas(strSQL);
            if (dsCadas.Tables.Count > 0)
            {
                dtCadas = dsCadas.Tables[0];
                if (dtCadas.Rows.Count > 0)
                {
                    // The counter reuses the name loaiGiay. It runs from 1 to 9, skips 10 and goes
                    // on from 11, because 10 is kept for the fixed place name inserted after the
                    // loop. The ninth address gets 9 and the tenth gets 11.
                    Int16 loaiGiay = 0;
                    foreach (DataRow rowDiaDanh in dtCadas.Rows)
                    {
                        loaiGiay = (Int16)(loaiGiay + 1);
                        if (loaiGiay == 10)
                            loaiGiay = (Int16)(loaiGiay + 1);
                        cauTruyVan = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                        if (rowDiaDanh["DiaChi"].ToString() != "")
                        {
                            cauTruyVan += " '" + rowDiaDanh["DiaChi"].ToString().Replace("'", "''") + "', '" + loaiGiay + "')";
                        }
                        sqlAccess.DoSQL(cauTruyVan);
                        if (prbTienTrinh.Value < 100)
                        {
                            prbTienTrinh.Value++;
                        }
                        else
                        {
                            prbTienTrinh.Value = 0;
                        }
                    }
                }
            }
            // DD_ID 10 belongs to the same fixed place name that the owner phase wrote as
            // Dia_DanhO for addresses of 30 or more characters.
            cauTruyVan = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
            cauTruyVan += " 'Xâm canh', '10')";
            trave = sqlAccess.DoSQL(cauTruyVan);

            // A fixed owner with Ma_CSD '-1', MSCSDSH 'SD' and MA_DTSD '1' is added each time this
            // method runs.
            cauTruyVan = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','SD', '..Thùng rác','..','-1','1') ";
            trave = sqlAccess.DoSQL(cauTruyVan);

            // This must stay after the certificate step, because that step finds parcels through
            // NghiaVuTaiChinh. The column is emptied on the ThuaDat rows of this commune only.
            sqlAccess.DoSQL("Update ThuaDat set NghiaVuTaiChinh = null Where Ma_Xa = '" + ChuoiSql(GlobalDefining.strMaXa) + "'");
        }
    }
}
