/*
 * Copies one commune's land-parcel data into the target schema by building SQL text and running it
 * row by row, driven by three button handlers. Each handler shows prbThucHien, opens
 * oSqlConnection from LayChuoiKetNoiServer, resolves strIDXa, calls its conversion steps in a
 * fixed order, and closes the connection after a message box. The conversion methods read source
 * rows through oProcessDB or DocDuLieuSQL, build one or more statements per row with text values
 * passed through EscapeSql, and send them with ThucThiSQL. They share the fields strQuery,
 * dtKetQua, strIDXa and intDemTienTrinh, so strIDXa must be set before any method that matches
 * target rows on XaID.
 */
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
            // A null input returns null, which string concatenation turns into an empty literal
            // between the quotes; O'Hara becomes O''Hara, so the apostrophe no longer ends the
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Copies legacy attributes of every parcel in the commune onto the matching ThuaDat row.
        /// Source rows are filtered by GlobalDefining.strMaXa while target rows are matched by
        /// strIDXa, which the calling handler sets from the text box or that same code, so both
        /// must name the same commune for rows to match.
        /// </summary>
        private void ChuyenSangViLis2()
        {
            // The inner join with ChuSD supplies each parcel owner's DN flag; a parcel whose
            // Ma_CSD has no ChuSD row is not returned and so is not updated.
            strQuery = " select  a.DN, b.*  from ChuSD a, THUADAT b  ";
            strQuery += " Where a.Ma_CSD = b.Ma_CSD ";
            strQuery += " and  b.Ma_Xa ='" + EscapeSql(GlobalDefining.strMaXa) + "'";
            strQuery += " order by  SH_BD, Ma_Thua";
            oProcessDB.ConnectDB(strQuery);
            // If the query produced no table, nothing is updated and the method returns without a
            // message.
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                foreach (DataRow objRow in dtKetQua.Rows)
                {
                    strQuery = " Update ThuaDat set ";
                    // ThoiDiemSuDungDat is always written, so an empty source value overwrites the
                    // target with an empty string instead of keeping it.
                    strQuery = strQuery + "  ThoiDiemSuDungDat = N'" + EscapeSql(objRow["ThoiDiemSuDungDat"].ToString()) + "'  ";
                    // Optional columns are appended only when the source text is non-empty, so an
                    // empty source keeps what the target row already holds; each clause starts
                    // with a comma because ThoiDiemSuDungDat is always the first assignment.
                    if (objRow["MDSDCu"].ToString() != "")
                    {
                        strQuery = strQuery + ",  MDSDCu = N'" + EscapeSql(objRow["MDSDCu"].ToString()) + "'";
                    }
                    // DN is compared as text so that an integer flag (-1 or 1) and a bit column,
                    // which ToString renders as True, both mark the parcel as registered; only
                    // then are DangKy and LoaiDon set.
                    if (objRow["DN"].ToString() == "-1" || objRow["DN"].ToString() == "1" || objRow["DN"].ToString() == "True")
                    {
                        strQuery += ", DangKy = 1 ";
                        strQuery = strQuery + ", LoaiDon = '" + EscapeSql(objRow["LoaiDon"].ToString()) + "'";
                    }
                    if (objRow["SoPhatHanhCu"].ToString() != "")
                    {
                        strQuery = strQuery + " , SoPhatHanhCu = N'" + EscapeSql(objRow["SoPhatHanhCu"].ToString()) + "'";
                    }
                    if (objRow["SoVaoSoGCNCu"].ToString() != "")
                    {
                        strQuery = strQuery + " , SoVaoSoGCNCu = N'" + EscapeSql(objRow["SoVaoSoGCNCu"].ToString()) + "'";
                    }
                    if (objRow["ToCu"].ToString() != "")
                    {
                        strQuery = strQuery + " , soHieuToBanDoCu = N'" + EscapeSql(objRow["ToCu"].ToString()) + "'";
                    }
                    if (objRow["ThuaCu"].ToString() != "")
                    {
                        strQuery = strQuery + " , soThuTuThuaCu = N'" + EscapeSql(objRow["ThuaCu"].ToString()) + "'";
                    }
                    if (objRow["DiaChiCu"].ToString() != "")
                    {
                        strQuery = strQuery + " , DiaChiCu = N'" + EscapeSql(objRow["DiaChiCu"].ToString()) + "'";
                    }
                    // DiaChiChuCu, HanCheQSDD, GhiChu, LyDo, NguoiSDCu and NguonGoc are written
                    // unconditionally, so empty source values become empty strings in the target.
                    strQuery = strQuery + " , DiaChiChuCu = N'" + EscapeSql(objRow["DiaChiChuCu"].ToString()) + "'";
                    if (objRow["DienTichCu"].ToString() != "")
                    {
                        // Areas are sent as quoted text without the N prefix, leaving SQL Server
                        // to convert them to the column type.
                        strQuery = strQuery + " , DienTichCu = '" + EscapeSql(objRow["DienTichCu"].ToString()) + "'";
                    }
                    if (objRow["DienTichThoCu"].ToString() != "")
                    {
                        strQuery = strQuery + " , DienTichThoCu = '" + EscapeSql(objRow["DienTichThoCu"].ToString()) + "'";
                    }
                    strQuery = strQuery + " , HanCheQSDD = N'" + EscapeSql(objRow["HanCheQSDD"].ToString()) + "'";
                    strQuery = strQuery + " , GhiChu = N'" + EscapeSql(objRow["GhiChu"].ToString()) + "'";
                    strQuery = strQuery + " , LyDo = N'" + EscapeSql(objRow["LyDo"].ToString()) + "'";
                    strQuery = strQuery + " , NguoiSDCu = N'" + EscapeSql(objRow["NguoiSDCu"].ToString()) + "'";
                    if (objRow["HanSuDungCu"].ToString() != "")
                    {
                        strQuery = strQuery + " , HanSuDungCu = N'" + EscapeSql(objRow["HanSuDungCu"].ToString()) + "'";
                    }
                    strQuery = strQuery + " , NguonGoc = N'" + EscapeSql(objRow["NguonGoc"].ToString()) + "'";
                    // A target row is identified by map sheet, parcel number and XaID; strIDXa is
                    // placed without quotes, so SQL reads it as a numeric literal.
                    strQuery = strQuery + " Where soHieuToBanDo = '" + EscapeSql(objRow["SH_BD"].ToString()) + "'";
                    strQuery = strQuery + " and soThuTuThua = '" + EscapeSql(objRow["Ma_Thua"].ToString()) + "'";
                    strQuery = strQuery + " and XaID = " + strIDXa;

                    ThucThiSQL(strQuery);
                    // intDemTienTrinh climbs once per row; when it reaches 1001 it goes back to 0
                    // and the bar is emptied before stepping, so the bar restarts after every 1001
                    // rows.
                    intDemTienTrinh++;
                    if (intDemTienTrinh > 1000)
                    {
                        intDemTienTrinh = 0;
                        prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
        }

        /// <summary>
        /// Creates one TaiLieuDoDac row for each ChiTietTaiLieuDoDac row of the commune, with
        /// ketCauHem holding the commune code and TrangThai fixed at 1. An exception anywhere in
        /// the loop is caught by the empty catch, which ends the remaining rows without any
        /// message.
        /// </summary>
        private void ChuyenTLDD()
        {
            try
            {
                strQuery = " select * from ChiTietTaiLieuDoDac Where MSXa ='" + EscapeSql(GlobalDefining.strMaXa) + "'  order by MSChiTietTaiLieuDoDac ";
                oProcessDB.ConnectDB(strQuery);
                if (oProcessDB.oDataSet.Tables.Count > 0)
                {
                    dtKetQua = oProcessDB.oDataSet.Tables[0];
                    foreach (DataRow objRow in dtKetQua.Rows)
                    {
                        int intTyle = 0;
                        // TryParse leaves intTyle at 0 for unparsable text, so '500' is inserted
                        // as 500, 'abc' as 0, and an empty value as NULL by the branch below.
                        int.TryParse(objRow["tyLe"].ToString(), out intTyle);
                        strQuery = "Insert into TaiLieuDoDac(ketCauHem, loaiTaiLieuDoDacId, donViDoDac,SoBanVe, tyLe, thoiDiemHoanThanhDo, donViNghiemThu, TrangThai) ";
                        // Values follow the column list order: commune code, document type, unit,
                        // sheet number, scale, completion date, acceptance unit, status. Each
                        // branch adds its own trailing comma so the final ' 1 )' closes the list
                        // correctly.
                        strQuery = strQuery + " values('" + EscapeSql(GlobalDefining.strMaXa) + "', ";
                        if (objRow["MSTaiLieuDoDac"].ToString() != "")
                        {
                            strQuery = strQuery + " '" + EscapeSql(objRow["MSTaiLieuDoDac"].ToString()) + "',";
                        }
                        else
                        {
                            // Without an MSTaiLieuDoDac value the document type falls back to 1.
                            strQuery += " 1,";
                        }
                        if (objRow["donViDoDac"].ToString() != "")
                        {
                            strQuery = strQuery + " N'" + EscapeSql(objRow["donViDoDac"].ToString()) + "',";
                        }
                        else
                        {
                            strQuery += " null,";
                        }
                        if (objRow["SoBanVe"].ToString() != "")
                        {
                            strQuery = strQuery + " N'" + EscapeSql(objRow["SoBanVe"].ToString()) + "', ";
                        }
                        else
                        {
                            strQuery += " null, ";
                        }
                        if (objRow["tyLe"].ToString() != "")
                        {
                            strQuery = strQuery + intTyle + " ,";
                        }
                        else
                        {
                            strQuery += " null,";
                        }
                        if (objRow["thoiDiemHoanThanhDo"].ToString() != "")
                        {
                            // The completion date is reformatted by ChuanHoaNgayBatDau before it
                            // is escaped and quoted.
                            strQuery = strQuery + " '" + EscapeSql(ChuanHoaNgayBatDau(objRow["thoiDiemHoanThanhDo"].ToString())) + "',";
                        }
                        else
                        {
                            strQuery += " null,";
                        }
                        if (objRow["donViNghiemThu"].ToString() != "")
                        {
                            strQuery = strQuery + " N'" + EscapeSql(objRow["donViNghiemThu"].ToString()) + "',";
                        }
                        else
                        {
                            strQuery += " null,";
                        }
                        strQuery += " 1 )";
                        bool result = ThucThiSQL(strQuery);
                        intDemTienTrinh++;
                        if (intDemTienTrinh > 1000)
                        {
                            intDemTienTrinh = 0;
                            prbThucHien.Value = 0;
                        }
                        prbThucHien.PerformStep();
                    }
                }
            }
            catch{ }
        }

        /// <summary>
        /// Copies the combined land-use code of parcels carrying one of four LUK/NTS combinations
        /// into mucDichSuDungGhep and MaMDSD, and their Ma_LD into MaLoaiDat, then fills every
        /// remaining empty MaMDSD from mucDichSuDungGhep.
        /// </summary>
        private void ChuyenMDSD()
        {
            // Both ALTER statements share one try, so if the first throws the second is skipped;
            // either way the data copy below still runs.
            try
            {
                //Chưa có mã  MDSD trong bảng thửa đất
                strQuery = "ALTER TABLE ThuaDat add  MaMDSD nvarchar(250) Null";
                ThucThiSQL(strQuery);
                strQuery = "ALTER TABLE ThuaDat add  MaLoaiDat nvarchar(50) Null";
                ThucThiSQL(strQuery);
            }
            catch { }
            strQuery = " select *  from THUADAT ";
           
            strQuery += " Where ";
            strQuery = strQuery + " Ma_Xa ='" + EscapeSql(GlobalDefining.strMaXa) + "'";
            // Only these four exact codes are selected; other orderings or spacings of the same
            // purposes are not matched.
            strQuery += " and ( Ma_MDSD = 'LUK(NTS)' or Ma_MDSD = 'NTS(LUK)'  or ma_MDSD = 'ONT+LUK(NTS)' or Ma_MDSD = 'ONT+NTS(LUK)' ) ";
            strQuery += " order by  SH_BD, Ma_Thua";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                foreach (DataRow objRow in dtKetQua.Rows)
                {
                    // Built in a local string, leaving the shared strQuery unchanged until the
                    // final statement.
                    string strSQLMDSD = " Update ThuaDat set mucDichSuDungGhep = N'" + EscapeSql(objRow["Ma_MDSD"].ToString()) + "' ";
                    strSQLMDSD = strSQLMDSD + " , MaMDSD = N'" + EscapeSql(objRow["Ma_MDSD"].ToString()) + "' ";
                    strSQLMDSD = strSQLMDSD + " , MaLoaiDat = N'" + EscapeSql(objRow["Ma_LD"].ToString()) + "' ";
                    strSQLMDSD = strSQLMDSD + " Where soHieuToBanDo = '" + EscapeSql(objRow["SH_BD"].ToString()) + "'";
                    strSQLMDSD = strSQLMDSD + " and soThuTuThua = '" + EscapeSql(objRow["Ma_Thua"].ToString()) + "'";
                    strSQLMDSD = strSQLMDSD + " and XaID = " + strIDXa;
                    ThucThiSQL(strSQLMDSD);

                    intDemTienTrinh++;
                    if (intDemTienTrinh > 1000)
                    {
                        intDemTienTrinh = 0;
                        prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
            // This final UPDATE has no commune filter, so it fills MaMDSD on every ThuaDat row
            // where it is null, not only the rows changed in the loop.
            strQuery = " Update ThuaDat set MaMDSD = mucDichSuDungGhep ";
            strQuery += " Where MaMDSD  is null ";
            ThucThiSQL(strQuery);
        }
        /// <summary>
        /// Ham su kien click vao nut chuyen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // The connection opened here stays open through all the steps below and is closed only
            // after the message box.
            prbThucHien.Visible = true;
            strChuoiKetNoi = LayChuoiKetNoiServer();
            oSqlConnection = new SqlConnection(strChuoiKetNoi);
            oSqlConnection.Open();
            // strIDXa comes from the typed commune code when txtNhapMaXa is not empty, otherwise
            // from GlobalDefining.strMaXa.
            if (txtNhapMaXa.Text != "")
            {
                strIDXa = LayXaIDTheoMaXa(txtNhapMaXa.Text);
            }
            else
            {
                strIDXa = LayXaIDTheoMaXa(GlobalDefining.strMaXa);
            }
            // Each schema change sits in its own try, so a column or table that already exists
            // does not stop the later changes or the data steps.
            try
            {
                strQuery = "ALTER TABLE ThuaDat add  ThoiDiemSuDungDat nvarchar(250) Null";
                bool n = ThucThiSQL(strQuery);
            }
            catch { }

            try
            {
                strQuery = "ALTER TABLE ThuaDat add  NguonGoc nvarchar(2000) Null";
                bool m = ThucThiSQL(strQuery);
            }
            catch { }
            try
            {
                // HopThua gets an identity key starting at 1 and nullable columns for parcel
                // location, area, legacy certificate and legacy owner data.
                strQuery = " CREATE TABLE HopThua( ";
                strQuery += " MSHopThua int PRIMARY KEY IDENTITY(1, 1) NOT NULL,  XaID int  NULL, ";
                strQuery += " ToBanDo int  NULL, ThuaSo int  NULL, ToCu nvarchar(50)  NULL, ";
                strQuery += " ThuaCu nvarchar(50)  NULL, DienTich float NULL, DienTichThoCu float NULL, DiaChi    nvarchar(250)  NULL, ";
                strQuery += " SoPhatHanh nvarchar(150)  NULL, SoVaoSo nvarchar(150), NgayCap nvarchar(50),  HanSuDungCu nvarchar(250)  NULL, ";
                strQuery += " MDSDCu nvarchar(150)  NULL, CoQuanCapCu nvarchar(150), NamThanhLapBDCu nvarchar(250)  NULL, ";
                strQuery += " MaVachCu nvarchar(150)  NULL, NguoiSDCu nvarchar(150), DiaChiChuCu nvarchar(250)  NULL)\t\t";
                bool k = ThucThiSQL(strQuery);
            }
            catch { }
            ChuyenMucDichSuDung();
            ChuyenThuaDatSangViLis2();
            ChuyenTaiLieuDoDac();

            MessageBox.Show("Da cập nhật xong du lieu sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            oSqlConnection.Close();
            prbThucHien.Visible = false;
        }

        /// <summary>
        /// For parcels in communes whose huyenId is 83680, merges the area of each land-use row of
        /// type 291 into another land-use row of the same parcel, then removes the 291 row and the
        /// rows that refer to it.
        /// </summary>
        private void UpdateThuaDatSacTinhMDSD()
        {
            strQuery = " select distinct thuadatID from DaMucDichSuDung a, Xa b where LoaiMucDichSuDungKiemkeID = 291 ";
            strQuery += " and a.xaId = b.xaId and huyenId = 83680  ";
            DocDuLieuSQL(strQuery);
            if (dsKetQua.Tables.Count > 0)
            {
                DataTable curTable = dsKetQua.Tables[0];
                foreach (DataRow objRow in curTable.Rows)
                {
                    // The parcel id is built once as a quoted literal and reused by every
                    // statement for this parcel.
                    string thuaDatId = "'" + EscapeSql(objRow["thuadatID"].ToString()) + "'";
                    strQuery = " update DaMucDichSuDung set dienTich =  ";
                    // The parcel's first other land-use row gets its own area plus the 291 row's,
                    // before that row is removed.
                    strQuery = strQuery + " (select SUM(DienTich) from DaMucDichSuDung b Where b.thuaDatId = " + thuaDatId + " and (b.LoaiMucDichSuDungKiemkeID = 291 or b.daMucDichSuDungId = DaMucDichSuDung.daMucDichSuDungId)) ";
                    // Example: a parcel with rows 10 (type 291, area 50), 12 (200) and 15 (30)
                    // picks row 12 as the lowest non-291 id, and the correlated SUM over rows 10
                    // and 12 sets its area to 250. If the parcel has no non-291 row, min returns
                    // NULL and no row is updated.
                    strQuery = strQuery + "  Where daMucDichSuDungId = (select min(daMucDichSuDungId) from DaMucDichSuDung Where thuaDatId = " + thuaDatId + " and LoaiMucDichSuDungKiemkeID <> 291) ";
                    ThucThiSQL(strQuery);
                    // Dependent rows are deleted before the 291 row because each subquery looks up
                    // that row's id in DaMucDichSuDung; deleting it first would leave them
                    // matching nothing. The area update runs before all deletes because it reads
                    // the 291 row's area.
                    strQuery = " delete GhiChuDaMucDichSuDung Where daMucDichSuDungId = ";
                    strQuery = strQuery + " (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId = " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    ThucThiSQL(strQuery);
                    strQuery = " delete DangKythua Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId = " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    ThucThiSQL(strQuery);
                    strQuery = " delete NguonGocGiaoDat Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId =  " + thuaDatId + "and LoaiMucDichSuDungKiemkeID = 291) ";
                    ThucThiSQL(strQuery);
                    strQuery = " delete daMucDichSuDungPhapLy Where daMucDichSuDungId = (select daMucDichSuDungId from DaMucDichSuDung Where  ThuaDatId =  " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291) ";
                    ThucThiSQL(strQuery);
                    // The 291 row itself is removed last, after its area has been merged and its
                    // dependents deleted.
                    strQuery = " delete DaMucDichSuDung Where thuaDatId =  " + thuaDatId + " and LoaiMucDichSuDungKiemkeID = 291 ";
                    ThucThiSQL(strQuery);

                    intDemTienTrinh++;
                    if (intDemTienTrinh > 1000)
                    {
                        intDemTienTrinh = 0;
                        prbThucHien.Value = 0;
                    }
                    prbThucHien.PerformStep();
                }
            }
        }

        private void btnChange_Click_1(object sender, EventArgs e)
        {
            // Runs the parcel attribute copy and then rewrites combined land-use codes into a
            // fixed order, using the same connection and commune setup as the other handlers.
            prbThucHien.Visible = true;
            strChuoiKetNoi = LayChuoiKetNoiServer();
            oSqlConnection = new SqlConnection(strChuoiKetNoi);
            oSqlConnection.Open();
            if (txtNhapMaXa.Text != "")
            {
                strIDXa = LayXaIDTheoMaXa(txtNhapMaXa.Text);
            }
            else
            {
                strIDXa = LayXaIDTheoMaXa(GlobalDefining.strMaXa);
            }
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
            // Each pair rewrites rows whose MucDichSuDungGhep exactly equals the old code, so
            // CLN+ONT becomes ONT+CLN and +CLN loses its leading plus; the repeated ONT+LUA pair
            // finds nothing left on its second pass. The constants hold no apostrophes, and the
            // updates carry no commune filter, so they apply to every ThuaDat row.
            for (int i = 0; i < mucDichGhep.GetLength(0); i++)
            {
                ThucThiSQL("update ThuaDat set MucDichSuDungGhep = N'" + mucDichGhep[i, 0] + "' Where MucDichSuDungGhep = N'" + mucDichGhep[i, 1] + "' ");
            }

            MessageBox.Show("Da cập nhật xong du lieu sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            oSqlConnection.Close();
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
            // Runs ChuyenMucDichSuDung and then GopDienTichMucDich291 with the same connection and
            // commune setup as the other handlers.
            prbThucHien.Visible = true;

            strChuoiKetNoi = LayChuoiKetNoiServer();
            oSqlConnection = new SqlConnection(strChuoiKetNoi);
            oSqlConnection.Open();
            if (txtNhapMaXa.Text != "")
            {
                strIDXa = LayXaIDTheoMaXa(txtNhapMaXa.Text);
            }
            else
            {
                strIDXa = LayXaIDTheoMaXa(GlobalDefining.strMaXa);
            }
            ChuyenMucDichSuDung();
            GopDienTichMucDich291();

            // Emptying the bar here leaves it at 0 the next time a handler shows it, while
            // intDemTienTrinh keeps its current count.
            prbThucHien.Value = 0;
            MessageBox.Show("Đã cập nhật xong thông tin thửa đất vào Vilis 2.0 \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            oSqlConnection.Close();
            prbThucHien.Visible = false;
        }
    }
}
