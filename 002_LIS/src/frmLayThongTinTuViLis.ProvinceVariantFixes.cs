/*
 * Rebuilds owner addresses, parcel addresses and certificate details for one commune by reading
 * source tables (DiaChi, Nguoi, DangKyThua, GiayChungNhan) and writing into target tables (ChuSD,
 * ThuaDat, DangKy), with one routine per provincial variant. Each step builds a query in the
 * shared strSQL field, calls GetDataSet and then reads ds and dt, and for each returned row issues
 * an update through pc.DoSQL, stepping progressBar1 and wrapping it to 0 once it reaches 100. Text
 * values are quoted with any single quotes doubled. In ForStandardBacNinh the certificate updates
 * find their target rows through ThuaDat.NghiaVuTaiChinh and DangKy.GhiChu holding the source
 * parcel id, so those columns are read before the cleanup step blanks them.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
using System.Security.Cryptography;

namespace LIS
{
    public partial class frmLayThongTinTuViLis : Form
    {
        #region Khai báo

        /// <summary>
        /// Runs three phases in a fixed order: owner addresses, then certificate data keyed by the
        /// parcel id held in the match columns, then a table-wide cleanup that clears those match
        /// columns and applies defaults, and finally inserts a placeholder owner.
        /// </summary>
        private void ForStandardBacNinh()
        {
            #region Tạo lại địa chỉ

            // Returns one row for each distinct combination of person, street, house number, alley
            // and ToDanPho name, for people whose XaId equals toDanPhoId. The left join keeps rows
            // with no street, and tenDuong is then empty.
            strSQL = " select a.NguoiID, a.duongId, SoNha,  ngoPho,  tenDuong, tenToDanPho from ";
            strSQL += " (select n.NguoiID, d.duongId, d.SoNha,  ngoPho,   tenToDanPho ";
            strSQL += " from DiaChi d, LienKetDiaChi l, ToDanPho t, Nguoi n ";
            strSQL += " Where d.DiaChiID = l.DiaChiID and t.toDanPhoId = d.toDanPhoId ";
            strSQL += " and n.NguoiID = l.nguoiId and n.XaId = " + toDanPhoId;
            strSQL += " Group by n.NguoiID, d.duongId, d.SoNha,  ngoPho,  tenToDanPho ) as a ";
            strSQL += " left join Duong on Duong.duongId = a.duongId ";
            // The ordering keeps each person's rows together. Each update overwrites the previous
            // one, so when a person has several addresses, the last row decides Dia_DanhO.
            strSQL += "  order by a.NguoiID ";
            GetDataSet(strSQL);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    byte i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        #region Lenh
                        i++;
                        if (i == 10) { i++; }
                        strSQL = "Update ChuSD set Dia_DanhO =  '" + dr["TenToDanPho"].ToString().Replace("'", "''") + "'";
                        // Parts are joined with single spaces and only the outer ends are trimmed.
                        // For example, "12", "" and "Main" give "12  Main" with two spaces inside.
                        // SoNha is only written when the result is not empty.
                        string SoNha = (dr["SoNha"].ToString() + " " + dr["ngoPho"].ToString() + " " + dr["tenDuong"].ToString()).Trim();
                        if (SoNha != "") strSQL += ", SoNha = '" + SoNha.Replace("'", "''") + "'";
                        strSQL += " Where Ma_CSD = '" + dr["NguoiID"].ToString().Replace("'", "''") + "'";

                        bool b = pc.DoSQL(strSQL);

                        // The bar counts rows modulo about 100 rather than showing a real
                        // percentage, because the total row count is never used.
                        if (progressBar1.Value < 100) { progressBar1.Value += 1; }
                        else { progressBar1.Value = 0; }
                        #endregion
                    }

                }
            }

            #endregion

            #region Tạo lại GCN
            // Selects each active registration (a.trangThai = 1) whose certificate is also active,
            // together with the commune code MaXa. MaXa is used in the updates to pick target rows
            // by commune.
            strSQL = " select  a.ThuaDatID, loaiGiayChungNhanID,soPhatHanh,b.maVach,  b.canCuPhapLy , ngayVaoSo,thoiHan, ghiChuTrang2,   ";
            strSQL += " thoiHanSuDung, duDieuKien, b.soHieuGiayChungNhan, SoVaoSo, a.XaID, x.MaXa , b.DonViCap, a.NguoiID  ";
            strSQL += " from DangKyThua a, GiayChungNhan b, Xa x ";
            // For province codes 67 and 72 only, the query also joins ThuaDat. It keeps just the
            // parcels whose NguoiSuaID is present and different from 9.
            if (GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " , ThuaDat t ";
            }
            strSQL += " Where a.GiayChungNhanId = b.GiayChungNhanId ";
            strSQL += " and a.XaId = " + toDanPhoId;
            if (GlobalDefining.strMaTinh == "67" || GlobalDefining.strMaTinh == "72")
            {
                strSQL += " and a.ThuadatID = t.ThuaDatID  and a.XaID = t.XaID  ";
                strSQL += " and (t.NguoiSuaID is not null and t.NguoiSuaID <> 9 )";
            }
            strSQL += " and a.XaId = x.XaID and a.trangThai = 1 and b.trangThai = 1   ";
            GetDataSet(strSQL);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        #region Lenh

                        // MSLoaiGCN is always assigned first, so every optional assignment after
                        // it can begin with a comma. An empty certificate type becomes '11'.
                        strSQL = "Update ThuaDat set ";
                        if (dr["loaiGiayChungNhanID"].ToString() != "")
                        {
                            strSQL += " MSLoaiGCN = '" + dr["loaiGiayChungNhanID"].ToString().Replace("'", "''") + "'";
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
                            strSQL += ", NgayCapGCN = '" + ConvertDate(dr["ngayVaoSo"].ToString()) + "'";
                        }

                        // thoiHan takes precedence. thoiHanSuDung is consulted only when thoiHan
                        // is empty, so a thoiHan of "Lâu dài" leaves HanSuDung untouched, with no
                        // fallback. The cleanup step later sets "Lâu dài" for ONT and ODT parcels.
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



                        if (dr["ghiChuTrang2"].ToString() != "")
                        {
                            strSQL += ", GhiChu = '" + dr["ghiChuTrang2"].ToString().Replace("'", "''") + "'";
                        }

                        // Handles the flag whether it arrives as "1" or as the boolean text
                        // "True". Every other value, including empty, writes False.
                        if (dr["duDieuKien"].ToString() == "1" || dr["duDieuKien"].ToString() == "True")
                        {
                            strSQL += ", DuDieuKienCapGiay = True ";
                        }
                        else
                        {
                            strSQL += ", DuDieuKienCapGiay = False ";
                        }

                        // Maps the issuing unit code as follows: "1" becomes CT, "2" becomes CS,
                        // and any other non-empty value becomes CH. For example, "2" appends
                        // NoiCapGCN = 'CS' and DonViCap = 2. An empty value leaves both columns
                        // unchanged.
                        string donViCap = dr["donViCap"].ToString().Trim();
                        if (donViCap != "")
                        {
                            if (donViCap == "1")
                            {
                                strSQL += ", NoiCapGCN = 'CT' ";
                            }
                            else
                            {
                                if (donViCap == "2")
                                {
                                    strSQL += ", NoiCapGCN = 'CS' ";
                                }
                                else
                                {
                                    strSQL += ", NoiCapGCN = 'CH' ";
                                }
                            }

                            // The code is spliced in without quotes, so the column receives the
                            // raw text as a literal.
                            strSQL += ", DonViCap =  " + donViCap;
                        }

                        // Target parcels are found by the source ThuaDatID stored in
                        // NghiaVuTaiChinh, restricted to the row's commune.
                        strSQL += "  Where NghiaVuTaiChinh = '" + dr["thuaDatID"].ToString().Replace("'", "''") + "'";
                        strSQL += " and Ma_Xa = '" + dr["MaXa"].ToString().Replace("'", "''") + "'";

                        pc.DoSQL(strSQL);
                        #endregion



                        // Unlike the ThuaDat update, an empty certificate number or barcode is
                        // written here as null. Any earlier value is therefore cleared. The owner
                        // id is always copied into MSChu.
                        strSQL = "Update DangKy set ";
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
                        strSQL += ", MSChu = '" + dr["NguoiID"].ToString().Replace("'", "''") + "'";

                        // DangKy rows are matched on the source parcel id held in GhiChu plus the
                        // commune code, in the same way ThuaDat is matched on NghiaVuTaiChinh.
                        strSQL += "  Where GhiChu = '" + dr["thuaDatID"].ToString().Replace("'", "''") + "'";
                        strSQL += " and MSXa = '" + dr["MaXa"].ToString().Replace("'", "''") + "'";

                        pc.DoSQL(strSQL);


                        if (progressBar1.Value < 100) { progressBar1.Value++; }
                        else { progressBar1.Value = 0; }
                    }
                }
            }
            #endregion

            #region Xoa cac thong tin khong can thiet
            // Has no WHERE clause, so the match column is blanked in every row. It runs after the
            // certificate loop because that loop needs the stored ids.
            strSQL = "Update ThuaDat set NghiaVuTaiChinh = null";
            pc.DoSQL(strSQL);

            strSQL = "Update DangKy set GhiChu = null";
            pc.DoSQL(strSQL);

            // The two length thresholds overlap. A Ma_MDSD of length 4 loses DienTichTho and
            // NguonGocDatO and also gets HanSuDungDatO set. A length of 3, such as ONT, only loses
            // the two fields.
            strSQL = "Update ThuaDat set DienTichTho = null, NguonGocDatO = null Where len(Ma_MDSD) < 5 ";
            pc.DoSQL(strSQL);

            strSQL = "Update ThuaDat set HanSuDungDatO = 'Lâu dài' Where len(Ma_MDSD) > 3 ";
            pc.DoSQL(strSQL);

            strSQL = "Update ThuaDat set HanSuDung = 'Lâu dài' Where Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
            pc.DoSQL(strSQL);
            #endregion

            #region Tao người vo danh
            // Adds a placeholder owner with Ma_CSD '-1' under the current commune code, on every
            // run.
            strSQL = "Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "','SD', '..Thùng rác','..','-1','1') ";
            pc.DoSQL(strSQL);

            #endregion

            progressBar1.Value = 0;
        }

        /// <summary>
        /// Fills owner addresses only where none exist yet, then writes a composed address into
        /// each linked parcel. It has no certificate or cleanup phases.
        /// </summary>
        private void ForDongThap()
        {
            #region Tạo lại địa chỉ

            strSQL = " select a.NguoiID, a.duongId, SoNha,  ngoPho,  tenDuong, tenToDanPho from ";
            strSQL += " (select n.NguoiID, d.duongId, d.SoNha,  ngoPho,   tenToDanPho ";
            strSQL += " from DiaChi d, LienKetDiaChi l, ToDanPho t, Nguoi n ";
            strSQL += " Where d.DiaChiID = l.DiaChiID and t.toDanPhoId = d.toDanPhoId ";
            strSQL += " and n.NguoiID = l.nguoiId and n.XaId = " + toDanPhoId;
            strSQL += " Group by n.NguoiID, d.duongId, d.SoNha,  ngoPho,  tenToDanPho ) as a ";
            strSQL += " left join Duong on Duong.duongId = a.duongId ";
            strSQL += "  order by a.NguoiID ";
            GetDataSet(strSQL);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    byte i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        #region Lenh
                        i++;
                        if (i == 10) i++;
                        strSQL = "Update ChuSD set Dia_DanhO =  '" + dr["TenToDanPho"].ToString().Replace("'", "''") + "'";
                        string SoNha = (dr["SoNha"].ToString() + " " + dr["ngoPho"].ToString() + " " + dr["tenDuong"].ToString()).Trim();
                        if (SoNha != "") strSQL += ", SoNha = '" + SoNha.Replace("'", "''") + "'";
                        strSQL += " Where Ma_CSD = '" + dr["NguoiID"].ToString().Replace("'", "''") + "'";
                        // Because only an empty or null Dia_DanhO is written, the first row for a
                        // person fills it and later rows for that person match nothing. Owners
                        // that already had an address keep it.
                        strSQL += " and ( Dia_DanhO = '' or Dia_DanhO is null) ";

                        pc.DoSQL(strSQL);

                        if (progressBar1.Value < 100) { progressBar1.Value += 1; }
                        else { progressBar1.Value = 0; }
                        #endregion
                    }
                }
            }

            pc.DoSQL(strSQL);
            #endregion

            #region Tạo lại địa chỉ thửa

            // Uses the same address tables, but links LienKetDiaChi.nguoiId to ThuaDat.ThuaDatID,
            // so each row describes a parcel's address together with its map sheet number and
            // parcel number.
            strSQL = " select a.ThuaDatID, SoHieuToBanDo, SoThuTuThua,a.duongId, SoNha,  ngoPho,  tenDuong, tenToDanPho from ";
            strSQL += " (select n.ThuaDatID, SoHieuToBanDo, SoThuTuThua, d.duongId, SoNha,  ngoPho,   tenToDanPho ";
            strSQL += "from DiaChi d, LienKetDiaChi l, ToDanPho t, ThuaDat n ";
            strSQL += "Where d.DiaChiID = l.DiaChiID and t.toDanPhoId = d.toDanPhoId ";
            strSQL += "and n.ThuaDatID = l.nguoiId and n.XaId = " + toDanPhoId;
            strSQL += " Group by n.ThuaDatID, SoHieuToBanDo, SoThuTuThua, d.duongId,SoNha,  ngoPho,  tenToDanPho ) as a ";
            strSQL += "left join Duong on Duong.duongId = a.duongId ";
            GetDataSet(strSQL);
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        #region Lenh
                        // The ToDanPho name is appended only after a non-empty street part. For
                        // example, "5", "" and "Main" with ToDanPho "Group 3" give "5  Main, Group
                        // 3".
                        string SoNha = (dr["SoNha"].ToString() + " " + dr["ngoPho"].ToString() + " " + dr["tenDuong"].ToString()).Trim();
                        if (SoNha != "") SoNha += ", " + dr["TenToDanPho"].ToString();
                        // Only rows with a ToDanPho name build a new update statement.
                        if (dr["TenToDanPho"].ToString().Trim() != "")
                        {
                            strSQL = "Update ThuaDat set Dia_Danh =  '" + SoNha.Replace("'", "''") + "'";
                            // The map sheet and parcel numbers are inserted without quotes, as
                            // numeric literals. The commune comes from GlobalDefining.strMaXa, not
                            // from the query row.
                            strSQL += " Where SH_BD = " + dr["SoHieuToBanDo"].ToString() + "  and  Ma_Thua = " + dr["SoThuTuThua"].ToString();
                            strSQL += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        }
                        pc.DoSQL(strSQL);

                        if (progressBar1.Value < 100) { progressBar1.Value += 1; }
                        else { progressBar1.Value = 0; }
                        #endregion
                    }

                }
            }


            #endregion


        }

        #endregion
    }
}
