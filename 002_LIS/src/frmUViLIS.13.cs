#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LIS.Components;


#endregion

namespace LIS
{
    public partial class frmUViLIS : Form
    {
        /// <summary>
        /// Doubles apostrophes so a value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null stays null; concatenating null into a SQL string in C# gives an empty string,
            // so the quoted literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        private void ChuyenSangViLis2()
        {
            // Reads every parcel of the current commune with its owner's DN flag, ordered by map
            // sheet and parcel number.
            c3a5284bda04829d1197efa2211707da5 = " select  a.DN, b.*  from ChuSD a, THUADAT b  ";
            c3a5284bda04829d1197efa2211707da5 += " Where a.Ma_CSD = b.Ma_CSD ";
            c3a5284bda04829d1197efa2211707da5 += " and  b.Ma_Xa ='" + EscapeSql(GlobalDefining.strMaXa) + "'";
            c3a5284bda04829d1197efa2211707da5 += " order by  SH_BD, Ma_Thua";
            // The result is read from the first table of the returned DataSet; if there is no
            // table, nothing is updated.
            oProcessDB.ConnectDB(c3a5284bda04829d1197efa2211707da5);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                ca007686a70c577c326a794043f0fdd3e = oProcessDB.oDataSet.Tables[0];
                foreach (DataRow objRow in ca007686a70c577c326a794043f0fdd3e.Rows)
                {
                    c3a5284bda04829d1197efa2211707da5 = " Update ThuaDat set ";
                    // This column and DiaChiChuCu, HanCheQSDD, GhiChu, LyDo, NguoiSDCu and
                    // NguonGoc are always written, so an empty source value overwrites the target
                    // with an empty string. Columns guarded by a != "" test keep their existing
                    // target value when the source is empty.
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + "  ThoiDiemSuDungDat = N'" + EscapeSql(objRow["ThoiDiemSuDungDat"].ToString()) + "'  ";
                    if (objRow["MDSDCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  MDSDCu = N'" + EscapeSql(objRow["MDSDCu"].ToString()) + "'";
                    }
                    // DN may come back as "-1", "1" or "True" depending on how the source stores
                    // the flag; a Boolean column prints as "True". Only then are DangKy and
                    // LoaiDon set.
                    if (objRow["DN"].ToString() == "-1" || objRow["DN"].ToString() == "1" || objRow["DN"].ToString() == "True")
                    {
                        c3a5284bda04829d1197efa2211707da5 += ", DangKy = 1 ";
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", LoaiDon = '" + EscapeSql(objRow["LoaiDon"].ToString()) + "'";
                    }
                    if (objRow["SoPhatHanhCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , SoPhatHanhCu = N'" + EscapeSql(objRow["SoPhatHanhCu"].ToString()) + "'";
                    }
                    if (objRow["SoVaoSoGCNCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , SoVaoSoGCNCu = N'" + EscapeSql(objRow["SoVaoSoGCNCu"].ToString()) + "'";
                    }
                    if (objRow["ToCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , soHieuToBanDoCu = N'" + EscapeSql(objRow["ToCu"].ToString()) + "'";
                    }
                    if (objRow["ThuaCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , soThuTuThuaCu = N'" + EscapeSql(objRow["ThuaCu"].ToString()) + "'";
                    }
                    if (objRow["DiaChiCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , DiaChiCu = N'" + EscapeSql(objRow["DiaChiCu"].ToString()) + "'";
                    }
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , DiaChiChuCu = N'" + EscapeSql(objRow["DiaChiChuCu"].ToString()) + "'";
                    if (objRow["DienTichCu"].ToString() != "")
                    {
                        // Both area values are quoted without the N prefix, as plain text that the
                        // server converts to the column type.
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , DienTichCu = '" + EscapeSql(objRow["DienTichCu"].ToString()) + "'";
                    }
                    if (objRow["DienTichThoCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , DienTichThoCu = '" + EscapeSql(objRow["DienTichThoCu"].ToString()) + "'";
                    }
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , HanCheQSDD = N'" + EscapeSql(objRow["HanCheQSDD"].ToString()) + "'";
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , GhiChu = N'" + EscapeSql(objRow["GhiChu"].ToString()) + "'";
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , LyDo = N'" + EscapeSql(objRow["LyDo"].ToString()) + "'";
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NguoiSDCu = N'" + EscapeSql(objRow["NguoiSDCu"].ToString()) + "'";
                    if (objRow["HanSuDungCu"].ToString() != "")
                    {
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , HanSuDungCu = N'" + EscapeSql(objRow["HanSuDungCu"].ToString()) + "'";
                    }
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NguonGoc = N'" + EscapeSql(objRow["NguonGoc"].ToString()) + "'";
                    // The target parcel is found by map sheet number, parcel number and the
                    // commune id. The id is appended unquoted, so it must be numeric text.
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where soHieuToBanDo = '" + EscapeSql(objRow["SH_BD"].ToString()) + "'";
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and soThuTuThua = '" + EscapeSql(objRow["Ma_Thua"].ToString()) + "'";
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and XaID = " + c442a3727456db95f422d2113f8edabc4;

                    // The bool returned by the executor is not checked, so a failed update does
                    // not stop the loop.
                    bool result = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                    // The counter and the progress bar restart after 1001 rows. The bar therefore
                    // cycles instead of showing overall progress, for example at rows 1001, 2002
                    // and so on.
                    c131b3fb092cfcf1c1db735943ed134da++;
                    if (c131b3fb092cfcf1c1db735943ed134da > 1000)
                    {
                        c131b3fb092cfcf1c1db735943ed134da = 0;
                        prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
        }

        private void ChuyenTLDD()
        {
            try
            {
                // Survey document details for the current commune, in the order of their own id.
                c3a5284bda04829d1197efa2211707da5 = " select * from ChiTietTaiLieuDoDac Where MSXa ='" + EscapeSql(GlobalDefining.strMaXa) + "'  order by MSChiTietTaiLieuDoDac ";
                oProcessDB.ConnectDB(c3a5284bda04829d1197efa2211707da5);
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    ca007686a70c577c326a794043f0fdd3e = oProcessDB.oDataSet.Tables[0];
                    foreach (DataRow objRow in ca007686a70c577c326a794043f0fdd3e.Rows)
                    {
                        int intTyle = 0;
                        // TryParse leaves 0 when tyLe is not a number, so non-empty text that
                        // cannot be parsed is inserted as 0 and not as null.
                        int.TryParse(objRow["tyLe"].ToString(), out intTyle);
                        c3a5284bda04829d1197efa2211707da5 = "Insert into TaiLieuDoDac(ketCauHem, loaiTaiLieuDoDacId, donViDoDac,SoBanVe, tyLe, thoiDiemHoanThanhDo, donViNghiemThu, TrangThai) ";
                        // ketCauHem receives the commune code. The value order must match the
                        // column list above.
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " values('" + EscapeSql(GlobalDefining.strMaXa) + "', ";
                        if (objRow["MSTaiLieuDoDac"].ToString() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " '" + EscapeSql(objRow["MSTaiLieuDoDac"].ToString()) + "',";
                        }
                        else
                        {
                            // With no document type, 1 is used as the default loaiTaiLieuDoDacId.
                            c3a5284bda04829d1197efa2211707da5 += " 1,";
                        }
                        if (objRow["donViDoDac"].ToString() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " N'" + EscapeSql(objRow["donViDoDac"].ToString()) + "',";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 += " null,";
                        }
                        if (objRow["SoBanVe"].ToString() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " N'" + EscapeSql(objRow["SoBanVe"].ToString()) + "', ";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 += " null, ";
                        }
                        if (objRow["tyLe"].ToString() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + intTyle + " ,";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 += " null,";
                        }
                        if (objRow["thoiDiemHoanThanhDo"].ToString() != "")
                        {
                            // The completion date goes through a helper before quoting, so its
                            // output format is what the target column receives.
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " '" + EscapeSql(ce4d6ac4e9d219152f488617b4cfed697(objRow["thoiDiemHoanThanhDo"].ToString())) + "',";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 += " null,";
                        }
                        if (objRow["donViNghiemThu"].ToString() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " N'" + EscapeSql(objRow["donViNghiemThu"].ToString()) + "',";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 += " null,";
                        }
                        // TrangThai is always inserted as 1.
                        c3a5284bda04829d1197efa2211707da5 += " 1 )";
                        bool result = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                        c131b3fb092cfcf1c1db735943ed134da++;
                        if (c131b3fb092cfcf1c1db735943ed134da > 1000)
                        {
                            c131b3fb092cfcf1c1db735943ed134da = 0;
                            prbThucHien.Value = 0;
                        }
                        prbThucHien.PerformStep();
                    }
                }
            }
            catch{ }
        }

        private void ChuyenMDSD()
        {
            try
            {
                //Chưa có mã  MDSD trong bảng thửa đất
                c3a5284bda04829d1197efa2211707da5 = "ALTER TABLE ThuaDat add  MaMDSD nvarchar(250) Null";
                cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                c3a5284bda04829d1197efa2211707da5 = "ALTER TABLE ThuaDat add  MaLoaiDat nvarchar(50) Null";
                cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
            }
            catch { }
            c3a5284bda04829d1197efa2211707da5 = " select *  from THUADAT ";
           
            c3a5284bda04829d1197efa2211707da5 += " Where ";
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Ma_Xa ='" + EscapeSql(GlobalDefining.strMaXa) + "'";
            // Only these four combined land-use codes are copied into mucDichSuDungGhep, MaMDSD
            // and MaLoaiDat.
            c3a5284bda04829d1197efa2211707da5 += " and ( Ma_MDSD = 'LUK(NTS)' or Ma_MDSD = 'NTS(LUK)'  or ma_MDSD = 'ONT+LUK(NTS)' or Ma_MDSD = 'ONT+NTS(LUK)' ) ";
            c3a5284bda04829d1197efa2211707da5 += " order by  SH_BD, Ma_Thua";
            oProcessDB.ConnectDB(c3a5284bda04829d1197efa2211707da5);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                ca007686a70c577c326a794043f0fdd3e = oProcessDB.oDataSet.Tables[0];
                foreach (DataRow objRow in ca007686a70c577c326a794043f0fdd3e.Rows)
                {
                    string strSQLMDSD = " Update ThuaDat set mucDichSuDungGhep = N'" + EscapeSql(objRow["Ma_MDSD"].ToString()) + "' ";
                    strSQLMDSD = strSQLMDSD + " , MaMDSD = N'" + EscapeSql(objRow["Ma_MDSD"].ToString()) + "' ";
                    strSQLMDSD = strSQLMDSD + " , MaLoaiDat = N'" + EscapeSql(objRow["Ma_LD"].ToString()) + "' ";
                    strSQLMDSD = strSQLMDSD + " Where soHieuToBanDo = '" + EscapeSql(objRow["SH_BD"].ToString()) + "'";
                    strSQLMDSD = strSQLMDSD + " and soThuTuThua = '" + EscapeSql(objRow["Ma_Thua"].ToString()) + "'";
                    // Rows are matched the same way as in ChuyenSangViLis2, by map sheet, parcel
                    // number and commune id.
                    strSQLMDSD = strSQLMDSD + " and XaID = " + c442a3727456db95f422d2113f8edabc4;
                    bool result2 = cdc1bfaaa955a5e53e3054002e581cd04(strSQLMDSD);

                    c131b3fb092cfcf1c1db735943ed134da++;
                    if (c131b3fb092cfcf1c1db735943ed134da > 1000)
                    {
                        c131b3fb092cfcf1c1db735943ed134da = 0;
                        prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
            // This runs over the whole ThuaDat table, not only the current commune, and fills
            // MaMDSD from mucDichSuDungGhep wherever it is still null.
            c3a5284bda04829d1197efa2211707da5 = " Update ThuaDat set MaMDSD = mucDichSuDungGhep ";
            c3a5284bda04829d1197efa2211707da5 += " Where MaMDSD  is null ";
            cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
        }
        /// <summary>
        /// Ham su kien click vao nut chuyen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            prbThucHien.Visible = true;
            // The connection is opened here and closed only at the end of the method, so an
            // exception in between leaves it open.
            cd83fd51857eb52b77ff446525156edfa = c21f792853d0c53aa0781d79027703067();
            c4c5f5beedd56db5104481dfe001b42f0 = new SqlConnection(cd83fd51857eb52b77ff446525156edfa);
            c4c5f5beedd56db5104481dfe001b42f0.Open();
            // The commune id is taken from the text box when it is filled, otherwise from the
            // global commune code.
            if (cf184e90e3cc092f57e2eb4dc3961b12c.Text != "")
            {
                c442a3727456db95f422d2113f8edabc4 = cd382f0e55a44a96ae13047543309c5a3(cf184e90e3cc092f57e2eb4dc3961b12c.Text);
            }
            else
            {
                c442a3727456db95f422d2113f8edabc4 = cd382f0e55a44a96ae13047543309c5a3(GlobalDefining.strMaXa);
            }
            // Each schema change has its own try, so a column or table that already exists does
            // not stop the next change.
            try
            {
                c3a5284bda04829d1197efa2211707da5 = "ALTER TABLE ThuaDat add  ThoiDiemSuDungDat nvarchar(250) Null";
                bool n = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
            }
            catch { }

            try
            {
                c3a5284bda04829d1197efa2211707da5 = "ALTER TABLE ThuaDat add  NguonGoc nvarchar(2000) Null";
                bool m = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
            }
            catch { }
            try
            {
                // HopThua is created only if CREATE TABLE succeeds; if the table already exists
                // the statement fails and is ignored.
                c3a5284bda04829d1197efa2211707da5 = " CREATE TABLE HopThua( ";
                c3a5284bda04829d1197efa2211707da5 += " MSHopThua int PRIMARY KEY IDENTITY(1, 1) NOT NULL,  XaID int  NULL, ";
                c3a5284bda04829d1197efa2211707da5 += " ToBanDo int  NULL, ThuaSo int  NULL, ToCu nvarchar(50)  NULL, ";
                c3a5284bda04829d1197efa2211707da5 += " ThuaCu nvarchar(50)  NULL, DienTich float NULL, DienTichThoCu float NULL, DiaChi    nvarchar(250)  NULL, ";
                c3a5284bda04829d1197efa2211707da5 += " SoPhatHanh nvarchar(150)  NULL, SoVaoSo nvarchar(150), NgayCap nvarchar(50),  HanSuDungCu nvarchar(250)  NULL, ";
                c3a5284bda04829d1197efa2211707da5 += " MDSDCu nvarchar(150)  NULL, CoQuanCapCu nvarchar(150), NamThanhLapBDCu nvarchar(250)  NULL, ";
                c3a5284bda04829d1197efa2211707da5 += " MaVachCu nvarchar(150)  NULL, NguoiSDCu nvarchar(150), DiaChiChuCu nvarchar(250)  NULL)\t\t";
                bool k = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
            }
            catch { }
            // These three steps run after the schema changes, in this order, because they may
            // depend on the new columns.
            c06fc451515b41f9d76948e1c0195e05f();
            ca0eee0c6b4700b8b65044ec67f2b04b0();
            c53b240d3220dd3a4dcd441d85fa28012();

            DialogResult result = MessageBox.Show("Da cập nhật xong du lieu sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            c4c5f5beedd56db5104481dfe001b42f0.Close();
            prbThucHien.Visible = false;
        }

        private void UpdateThuaDatSacTinhMDSD()
        {
            // Selects each parcel that has a land-use row with kind 291 in the district with id
            // 83680. Both ids are fixed values.
            c3a5284bda04829d1197efa2211707da5 = " select distinct thuadatID from DaMucDichSuDung a, Xa b where LoaiMucDichSuDungKiemkeID = 291 ";
            c3a5284bda04829d1197efa2211707da5 += " and a.xaId = b.xaId and huyenId = 83680  ";
            cc1be1c6b8fc3ec995720beeb84825885(c3a5284bda04829d1197efa2211707da5);
            if (ce1d1e28861b8cc5d04ebe390efecff3c.Tables.Count > 0)
            {
                DataTable curTable = ce1d1e28861b8cc5d04ebe390efecff3c.Tables[0];
                foreach (DataRow objRow in curTable.Rows)
                {
                    string thuaDatId = "'" + EscapeSql(objRow["thuadatID"].ToString()) + "'";
                    c3a5284bda04829d1197efa2211707da5 = " update DaMucDichSuDung set dienTich =  ";
                    // The other land-use rows of the parcel get the sum of every row's area,
                    // including the 291 row, before that row is removed.
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " (select SUM(DienTich) from DaMucDichSuDung Where thuaDatId = " + thuaDatId + " ) ";
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + "  Where thuaDatId = " + thuaDatId + " and LoaiMucDichSuDungKiemkeID <> 291 ";
                    bool result = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                    // Dependent rows are deleted before the 291 row itself so that no reference to
                    // it remains. Each "= (select ...)" expects at most one 291 row per parcel;
                    // more than one makes the statement fail.
                    c3a5284bda04829d1197efa2211707da5 = " delete GhiChuDaMucDichSuDung Where daMucDichSuDungId = ";
                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId = " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    bool result2 = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                    c3a5284bda04829d1197efa2211707da5 = " delete DangKythua Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId = " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    bool result3 = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                    c3a5284bda04829d1197efa2211707da5 = " delete NguonGocGiaoDat Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId =  " + thuaDatId + "and LoaiMucDichSuDungKiemkeID = 291) ";
                    bool result4 = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                    c3a5284bda04829d1197efa2211707da5 = " delete daMucDichSuDungPhapLy Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId =  " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    bool result5 = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);
                    c3a5284bda04829d1197efa2211707da5 = " delete DaMucDichSuDung Where thuaDatId =  " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291 ";
                    bool result6 = cdc1bfaaa955a5e53e3054002e581cd04(c3a5284bda04829d1197efa2211707da5);

                    c131b3fb092cfcf1c1db735943ed134da++;
                    if (c131b3fb092cfcf1c1db735943ed134da > 1000)
                    {
                        c131b3fb092cfcf1c1db735943ed134da = 0;
                        prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
        }

        private void btnChange_Click_1(object sender, EventArgs e)
        {
            prbThucHien.Visible = true;
            cd83fd51857eb52b77ff446525156edfa = c21f792853d0c53aa0781d79027703067();
            c4c5f5beedd56db5104481dfe001b42f0 = new SqlConnection(cd83fd51857eb52b77ff446525156edfa);
            c4c5f5beedd56db5104481dfe001b42f0.Open();
            if (cf184e90e3cc092f57e2eb4dc3961b12c.Text != "")
            {
                c442a3727456db95f422d2113f8edabc4 = cd382f0e55a44a96ae13047543309c5a3(cf184e90e3cc092f57e2eb4dc3961b12c.Text);
            }
            else
            {
                c442a3727456db95f422d2113f8edabc4 = cd382f0e55a44a96ae13047543309c5a3(GlobalDefining.strMaXa);
            }
            // The parcel details are copied first, and the combined codes are normalised
            // afterwards on the copied data.
            ChuyenSangViLis2();

            // Chuan hoa thu tu ma muc dich su dung ghep: { ma moi, ma cu }
            string[,] mucDichGhep =
            {
                { "CLN", "+CLN" },
                { "BHK", "+BHK" },
                { "HNK", "+HNK" },
                { "ONT", "+ONT" },
                { "ONT+CLN", "CLN+ONT" },
                { "ONT+HNK", "HNK+ONT" },
                { "ONT+BHK", "BHK+ONT" },
                { "ONT+NHK", "NHK+ONT" },
                { "ONT+RSX", "RSX+ONT" },
                { "ONT+LUA", "LUA+ONT" },
                { "ODT+CLN", "CLN+ODT" },
                { "ODT+HNK", "HNK+ODT" },
                { "ODT+BHK", "BHK+ODT" },
                { "ODT+NHK", "NHK+ODT" },
                { "ONT+TMD", "TMD+ONT" },
                { "ODT+TMD", "TMD+ODT" },
                { "ONT+LUK", "LUK+ONT" },
                { "ONT+LUA", "LUA+ONT" },
                { "ONT+NTS", "NTS+ONT" },
                { "ONT+CLN+LUK", "CLN+LUK+ONT" },
                { "ONT+CLN+NTS", "CLN+NTS+ONT" }
            };
            // Updates run in table order. A repeated pair finds nothing left to change the second
            // time. The codes are constants without apostrophes, so they are not escaped.
            for (int i = 0; i < mucDichGhep.GetLength(0); i++)
            {
                cdc1bfaaa955a5e53e3054002e581cd04("update ThuaDat set MucDichSuDungGhep = N'" + mucDichGhep[i, 0] + "' Where MucDichSuDungGhep = N'" + mucDichGhep[i, 1] + "' ");
            }

            DialogResult result = MessageBox.Show("Da cập nhật xong du lieu sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            c4c5f5beedd56db5104481dfe001b42f0.Close();
            prbThucHien.Visible = false;
        }

        /// <summary>
        /// Ham su kien mo form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLIS_Load(object sender, EventArgs e)
        {
        }

        private void frmChangeState_Load(object sender, EventArgs e)
        {
            // The control is disabled as soon as the form loads.
            c2d36755cfb6ec2b7382a2f8df02862e0.Enabled = false;
        }

        private void lbToZone_Click(object sender, EventArgs e)
        {
        }

        private void frmChangeState_Load_1(object sender, EventArgs e)
        {
        }

        private void btnChuanVML_Click(object sender, EventArgs e)
        {
            prbThucHien.Visible = true;

            cd83fd51857eb52b77ff446525156edfa = c21f792853d0c53aa0781d79027703067();
            c4c5f5beedd56db5104481dfe001b42f0 = new SqlConnection(cd83fd51857eb52b77ff446525156edfa);
            c4c5f5beedd56db5104481dfe001b42f0.Open();
            if (cf184e90e3cc092f57e2eb4dc3961b12c.Text != "")
            {
                c442a3727456db95f422d2113f8edabc4 = cd382f0e55a44a96ae13047543309c5a3(cf184e90e3cc092f57e2eb4dc3961b12c.Text);
            }
            else
            {
                c442a3727456db95f422d2113f8edabc4 = cd382f0e55a44a96ae13047543309c5a3(GlobalDefining.strMaXa);
            }
            c06fc451515b41f9d76948e1c0195e05f();
            c533cf4dc796c5af3eb4b7fe634d95916();

            // The bar is reset to zero before the message, so it does not keep a partial value for
            // the next run.
            prbThucHien.Value = 0;
            DialogResult result = MessageBox.Show("Đã cập nhật xong thông tin thửa đất vào Vilis 2.0 \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            c4c5f5beedd56db5104481dfe001b42f0.Close();
            prbThucHien.Visible = false;
        }
    }
}
