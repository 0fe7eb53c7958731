/*
 * Rewrites text columns of many tables in place. Each method loads every row of one table through
 * prd, passes each non-empty text column through cf.cUni, doubles single quotes, and writes the
 * result back with one UPDATE per row, keyed on that table's identifying columns. All methods
 * share the prd data object, the cf helper and the prbar progress bar, and none takes arguments or
 * returns a value. Every method calls prd.ConnectDB before reading prd.oDataSet. None calls
 * another, so they can run in any order, each sending SQL only to its own table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        #region ChuSD
        /// <summary>
        /// Converts 18 columns of ChuSD per row, keyed on Ma_CSD. The SET list is assembled piece
        /// by piece because any column may be empty. Each row's statement carries only the columns
        /// that held text, so columns that are empty or null are never overwritten.
        /// </summary>
        private void cUnicodeChuSD()
        {
            string sQry = "Select * from ChuSD ";
            // ConnectDB runs the SELECT, and the rows are then read from prd.oDataSet rather than
            // from a return value, so this call must come before any access to the data set.
            prd.ConnectDB(sQry);
            // With no table in the data set, no row is touched, but control still reaches the
            // progress bar reset after the block.
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                // The row count is read here, while the loop below walks dt.Rows directly.
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    // The statement is restarted for every row so that SET items from the previous
                    // row cannot carry over.
                    sQry = "Update ChuSD set ";
                    // A DBNull value gives an empty string from ToString, so null and empty
                    // columns both fail this test and are left out of the SET list.
                    if (Row["HO_CSD"].ToString() != "")
                    {
                        // The first item has no leading comma. cf.cUni sees the raw value before
                        // the quotes are doubled, so a stored a'b is sent as the literal 'a''b'
                        // and the statement stays well formed.
                        sQry = sQry + " HO_CSD = '" + cf.cUni(Row["HO_CSD"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["TEN_CSD"].ToString() != "")
                    {
                        // Every later item begins with its own comma, so a gap in the middle of
                        // the list needs no care; only a skipped first item leaves a stray comma,
                        // which is removed below.
                        sQry = sQry + ", TEN_CSD = '" + cf.cUni(Row["TEN_CSD"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["SO_HOKHAU"].ToString() != "")
                    {
                        sQry = sQry + ", SO_HOKHAU = '" + cf.cUni(Row["SO_HOKHAU"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["Dia_danho"].ToString() != "")
                    {
                        sQry = sQry + ", Dia_danho = '" + cf.cUni(Row["Dia_danho"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["DIA_CHI"].ToString() != "")
                    {
                        sQry = sQry + ", DIA_CHI = '" + cf.cUni(Row["DIA_CHI"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["SoNha"].ToString() != "")
                    {
                        sQry = sQry + ", SoNha = '" + cf.cUni(Row["SoNha"].ToString()).Replace("'", "''") + "'";
                    }
                    // This column name contains parentheses and a slash, so it is bracketed in the
                    // SQL, while the DataRow indexer takes the bare name. Any column listed here
                    // that the table lacks makes the indexer throw.
                    if (Row["HO_TEN(V/C)"].ToString() != "")
                    {
                        sQry = sQry + ", [HO_TEN(V/C)] = '" + cf.cUni(Row["HO_TEN(V/C)"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["HoTenVoChong"].ToString() != "")
                    {
                        sQry = sQry + ", HoTenVoChong = '" + cf.cUni(Row["HoTenVoChong"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["SO_CMND"].ToString() != "")
                    {
                        sQry = sQry + ", SO_CMND = '" + cf.cUni(Row["SO_CMND"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["CMNDVC"].ToString() != "")
                    {
                        sQry = sQry + ", CMNDVC = '" + cf.cUni(Row["CMNDVC"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["CAP_TAI"].ToString() != "")
                    {
                        sQry = sQry + ", CAP_TAI = '" + cf.cUni(Row["CAP_TAI"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["CapTaiVC"].ToString() != "")
                    {
                        sQry = sQry + ", CapTaiVC = '" + cf.cUni(Row["CapTaiVC"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["DiaChiVC"].ToString() != "")
                    {
                        sQry = sQry + ", DiaChiVC = '" + cf.cUni(Row["DiaChiVC"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["TENTC"].ToString() != "")
                    {
                        sQry = sQry + ", TENTC = '" + cf.cUni(Row["TENTC"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["CoQuanQDTL"].ToString() != "")
                    {
                        sQry = sQry + ", CoQuanQDTL = '" + cf.cUni(Row["CoQuanQDTL"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["GiayPhepDKKD"].ToString() != "")
                    {
                        sQry = sQry + ", GiayPhepDKKD = '" + cf.cUni(Row["GiayPhepDKKD"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["QuocTich"].ToString() != "")
                    {
                        sQry = sQry + ", QuocTich = '" + cf.cUni(Row["QuocTich"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["QuocTichVC"].ToString() != "")
                    {
                        sQry = sQry + ", QuocTichVC = '" + cf.cUni(Row["QuocTichVC"].ToString()).Replace("'", "''") + "'";
                    }
                    // When HO_CSD is empty but TEN_CSD is set, the text reads "Update ChuSD set ,
                    // TEN_CSD = '...'". Removing one character at the prefix length deletes that
                    // comma and leaves "Update ChuSD set  TEN_CSD = '...'".
                    if (sQry.StartsWith("Update ChuSD set ,"))
                        sQry = sQry.Remove("Update ChuSD set ".Length, 1);
                    // Ma_CSD is never in the SET list, so the key taken from the loaded row still
                    // identifies the same record when the UPDATE runs. It is quoted as text with
                    // its quotes doubled.
                    sQry = sQry + "  Where Ma_CSD = '" + Row["Ma_CSD"].ToString().Replace("'", "''") + "' ";
                    // Nothing in this method catches an exception from DoSQL. An exception raised
                    // here leaves the loop with the earlier rows already written back.
                    prd.DoSQL(sQry);
                    // The bar cycles instead of tracking a percentage. Starting from 0, it climbs
                    // to 100, and the next row sets it back to 0, so after 250 rows it shows 48
                    // (rows 101 and 202 each reset it).
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
            // The reset runs after the loop so the next conversion starts from an empty bar, even
            // when the data set held no table.
            prbar.Value = 0;
        }

        #endregion
        #region ThuaDat
        /// <summary>
        /// Converts 44 text columns of ThuaDat per row, using the same pattern as the ChuSD
        /// conversion. The record is located by the three-part key SH_BD, Ma_Thua and Ma_Xa.
        /// </summary>
        private void cUnicodeThuaDat()
        {
            string sQry = "Select * from ThuaDat ";
            // The whole table is loaded into memory by this single SELECT before any UPDATE is
            // sent, and the loop then works from that loaded copy.
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    // Because the statement is rebuilt here, a row whose columns are all filled
                    // produces a SET list of 44 items, each built from that row alone.
                    sQry = "Update ThuaDat set ";
                    // Dia_Danh is the only item written without a leading comma, so it alone
                    // decides whether the comma fix below is needed.
                    if (Row["Dia_Danh"].ToString() != "")
                    {
                        sQry = sQry + " Dia_Danh = '" + cf.cUni(Row["Dia_Danh"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["MDSDChiTiet"].ToString() != "")
                    {
                        sQry = sQry + ", MDSDChiTiet = '" + cf.cUni(Row["MDSDChiTiet"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["HanSuDung"].ToString() != "")
                    {
                        // Whatever the database type of these columns, each value is sent as a
                        // quoted text literal built from ToString, so the column must accept the
                        // converted text.
                        sQry = sQry + ", HanSuDung = '" + cf.cUni(Row["HanSuDung"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["HanCheQSDD"].ToString() != "")
                    {
                        sQry = sQry + ", HanCheQSDD = '" + cf.cUni(Row["HanCheQSDD"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["SoPhatHanhCu"].ToString() != "")
                    {
                        sQry = sQry + ", SoPhatHanhCu = '" + cf.cUni(Row["SoPhatHanhCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["SoVaoSoGCNCu"].ToString() != "")
                    {
                        sQry = sQry + ", SoVaoSoGCNCu = '" + cf.cUni(Row["SoVaoSoGCNCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["CoQuanCapCu"].ToString() != "")
                    {
                        sQry = sQry + ", CoQuanCapCu = '" + cf.cUni(Row["CoQuanCapCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["SoPhatHanhGCN"].ToString() != "")
                    {
                        sQry = sQry + ", SoPhatHanhGCN = '" + cf.cUni(Row["SoPhatHanhGCN"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["MDSDCu"].ToString() != "")
                    {
                        sQry = sQry + ", MDSDCu = '" + cf.cUni(Row["MDSDCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["NguoiSDCu"].ToString() != "")
                    {
                        sQry = sQry + ", NguoiSDCu = '" + cf.cUni(Row["NguoiSDCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ToCu"].ToString() != "")
                    {
                        sQry = sQry + ", ToCu = '" + cf.cUni(Row["ToCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThuaCu"].ToString() != "")
                    {
                        sQry = sQry + ", ThuaCu = '" + cf.cUni(Row["ThuaCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThoiDiemBienDong"].ToString() != "")
                    {
                        sQry = sQry + ", ThoiDiemBienDong = '" + cf.cUni(Row["ThoiDiemBienDong"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["HanSuDung2"].ToString() != "")
                    {
                        sQry = sQry + ", HanSuDung2 = '" + cf.cUni(Row["HanSuDung2"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["HanSuDungCu"].ToString() != "")
                    {
                        sQry = sQry + ", HanSuDungCu = '" + cf.cUni(Row["HanSuDungCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["NguonGoc"].ToString() != "")
                    {
                        sQry = sQry + ", NguonGoc = '" + cf.cUni(Row["NguonGoc"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["NguonGocDatO"].ToString() != "")
                    {
                        sQry = sQry + ", NguonGocDatO = '" + cf.cUni(Row["NguonGocDatO"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThoiHanDeNghiSuDungDat"].ToString() != "")
                    {
                        sQry = sQry + ", ThoiHanDeNghiSuDungDat = '" + cf.cUni(Row["ThoiHanDeNghiSuDungDat"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThoiDiemSuDungDat"].ToString() != "")
                    {
                        sQry = sQry + ", ThoiDiemSuDungDat = '" + cf.cUni(Row["ThoiDiemSuDungDat"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["DiaChiNha"].ToString() != "")
                    {
                        sQry = sQry + ", DiaChiNha = '" + cf.cUni(Row["DiaChiNha"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["TenCongTrinh"].ToString() != "")
                    {
                        sQry = sQry + ", TenCongTrinh = '" + cf.cUni(Row["TenCongTrinh"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThongTinTrenGCNCu"].ToString() != "")
                    {
                        sQry = sQry + ", ThongTinTrenGCNCu = '" + cf.cUni(Row["ThongTinTrenGCNCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThongTinNhaThayDoi"].ToString() != "")
                    {
                        sQry = sQry + ", ThongTinNhaThayDoi = '" + cf.cUni(Row["ThongTinNhaThayDoi"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["LyDo"].ToString() != "")
                    {
                        sQry = sQry + ", LyDo = '" + cf.cUni(Row["LyDo"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["GiayToKemTheo"].ToString() != "")
                    {
                        sQry = sQry + ", GiayToKemTheo = '" + cf.cUni(Row["GiayToKemTheo"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["QuaTrinhThayDoi"].ToString() != "")
                    {
                        sQry = sQry + ", QuaTrinhThayDoi = '" + cf.cUni(Row["QuaTrinhThayDoi"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["GhiChu"].ToString() != "")
                    {
                        sQry = sQry + ", GhiChu = '" + cf.cUni(Row["GhiChu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["DeNghiKhac"].ToString() != "")
                    {
                        sQry = sQry + ", DeNghiKhac = '" + cf.cUni(Row["DeNghiKhac"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["CanCuPhapLy"].ToString() != "")
                    {
                        sQry = sQry + ", CanCuPhapLy = '" + cf.cUni(Row["CanCuPhapLy"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["NoiDungKeKhaiSoVoiHienTrang"].ToString() != "")
                    {
                        sQry = sQry + ", NoiDungKeKhaiSoVoiHienTrang = '" + cf.cUni(Row["NoiDungKeKhaiSoVoiHienTrang"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThoiDiemHinhThanhTaiSan"].ToString() != "")
                    {
                        sQry = sQry + ", ThoiDiemHinhThanhTaiSan = '" + cf.cUni(Row["ThoiDiemHinhThanhTaiSan"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["TinhTrangTranhChap"].ToString() != "")
                    {
                        sQry = sQry + ", TinhTrangTranhChap = '" + cf.cUni(Row["TinhTrangTranhChap"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["PhuHopQuyHoach"].ToString() != "")
                    {
                        sQry = sQry + ", PhuHopQuyHoach = '" + cf.cUni(Row["PhuHopQuyHoach"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["YKienCuaVPDKQSDD"].ToString() != "")
                    {
                        sQry = sQry + ", YKienCuaVPDKQSDD = '" + cf.cUni(Row["YKienCuaVPDKQSDD"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["ThoiDiemSDDat"].ToString() != "")
                    {
                        sQry = sQry + ", ThoiDiemSDDat = '" + cf.cUni(Row["ThoiDiemSDDat"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["DiaChiNhaCu"].ToString() != "")
                    {
                        sQry = sQry + ", DiaChiNhaCu = '" + cf.cUni(Row["DiaChiNhaCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["DiaChiCu"].ToString() != "")
                    {
                        sQry = sQry + ", DiaChiCu = '" + cf.cUni(Row["DiaChiCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["HanSuDungDatO"].ToString() != "")
                    {
                        sQry = sQry + ", HanSuDungDatO = '" + cf.cUni(Row["HanSuDungDatO"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["HanCheQSDThuaLienKe"].ToString() != "")
                    {
                        sQry = sQry + ", HanCheQSDThuaLienKe = '" + cf.cUni(Row["HanCheQSDThuaLienKe"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["GiayToVeNguonGoc"].ToString() != "")
                    {
                        sQry = sQry + ", GiayToVeNguonGoc = '" + cf.cUni(Row["GiayToVeNguonGoc"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["NgayDangKyLanDau"].ToString() != "")
                    {
                        sQry = sQry + ", NgayDangKyLanDau = '" + cf.cUni(Row["NgayDangKyLanDau"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["NguoiKyGCN"].ToString() != "")
                    {
                        sQry = sQry + ", NguoiKyGCN = '" + cf.cUni(Row["NguoiKyGCN"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["NguoiKyGCNCu"].ToString() != "")
                    {
                        sQry = sQry + ", NguoiKyGCNCu = '" + cf.cUni(Row["NguoiKyGCNCu"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["DiaChiChuCu"].ToString() != "")
                    {
                        sQry = sQry + ", DiaChiChuCu = '" + cf.cUni(Row["DiaChiChuCu"].ToString()).Replace("'", "''") + "'";
                    }
                    // For example, if Dia_Danh is empty and MDSDChiTiet is the first filled
                    // column, the statement starts with "set ," and this removal turns it into
                    // "set  MDSDChiTiet = ...". Later gaps need nothing, since each later item
                    // brings its own comma.
                    if (sQry.StartsWith("Update ThuaDat set ,"))
                        sQry = sQry.Remove("Update ThuaDat set ".Length, 1);
                    // SH_BD and Ma_Thua are spliced in unquoted, so their text must already be a
                    // valid numeric literal. Only Ma_Xa is quoted and has its quotes doubled. None
                    // of the three key columns is in the SET list, so the key still matches the
                    // stored record.
                    sQry = sQry + "  Where SH_BD = " + Row["SH_BD"].ToString() + " and Ma_Thua = " + Row["Ma_Thua"].ToString() + " and Ma_Xa = '" + Row["Ma_Xa"].ToString().Replace("'", "''") + "'";
                    // There is one round trip per parcel row, so the run time grows with the row
                    // count of ThuaDat.
                    prd.DoSQL(sQry);
                    // Counts rows with the same wrap from 100 back to 0 as in the ChuSD
                    // conversion.
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
            // Clears the bar once all ThuaDat rows are sent, or right away when the SELECT
            // returned no table.
            prbar.Value = 0;
        }

        #endregion
        #region Dia_Danh
        /// <summary>
        /// Converts the single TEN_DD column of Dia_Danh. The key pairs DD_ID with Ma_Xa, so a
        /// DD_ID value alone need not be unique across communes.
        /// </summary>
        private void cUnicodeDiaDanh()
        {
            string sQry = "Select * from Dia_Danh ";
            // The data set is refilled from this table, replacing what an earlier conversion read
            // through prd.
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    // With only one possible SET item, no leading comma can arise, so this method
                    // has no comma-removal step.
                    sQry = "Update Dia_Danh set ";
                    // An empty or null TEN_DD leaves this row's SET list without any item.
                    if (Row["TEN_DD"].ToString() != "")
                    {
                        sQry = sQry + " TEN_DD = '" + cf.cUni(Row["TEN_DD"].ToString()).Replace("'", "''") + "'";
                    }
                    // Both key parts are quoted text with doubled quotes. Each value comes from
                    // the row as loaded, so rows are matched on the pair of values read by the
                    // SELECT.
                    sQry = sQry + "  Where DD_ID = '" + Row["DD_ID"].ToString().Replace("'", "''") + "' and Ma_Xa = '" + Row["Ma_Xa"].ToString().Replace("'", "''") + "'";
                    // Sends one UPDATE for each loaded row.
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
            // The bar is cleared once the Dia_Danh pass ends.
            prbar.Value = 0;
        }

        #endregion
        #region DiaDanh
        /// <summary>
        /// Performs the same single-column conversion as the Dia_Danh method, but against the
        /// DiaDanh table. Both tables are expected to have TEN_DD, DD_ID and Ma_Xa columns.
        /// </summary>
        private void cUnicodeDiaDanh2()
        {
            // This reads from DiaDanh, without the underscore, so running both methods converts
            // two separate tables.
            string sQry = "Select * from DiaDanh ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update DiaDanh set ";
                    if (Row["TEN_DD"].ToString() != "")
                    {
                        sQry = sQry + " TEN_DD = '" + cf.cUni(Row["TEN_DD"].ToString()).Replace("'", "''") + "'";
                    }
                    // Uses the same DD_ID plus Ma_Xa key, quoted and with quotes doubled.
                    sQry = sQry + "  Where DD_ID = '" + Row["DD_ID"].ToString().Replace("'", "''") + "' and Ma_Xa = '" + Row["Ma_Xa"].ToString().Replace("'", "''") + "'";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
            // The bar is cleared here as well, unlike in the Xa through TrangThaiRung conversions
            // that follow.
            prbar.Value = 0;
        }

        #endregion
        #region Xa
        /// <summary>
        /// Converts TEN_XA and CAP_HC of Xa, keyed on Ma_Xa alone. It does not reset prbar at the
        /// end, so the bar keeps the value reached by its last row.
        /// </summary>
        private void cUnicodeXa()
        {
            string sQry = "Select * from Xa ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update Xa set ";
                    if (Row["TEN_XA"].ToString() != "")
                    {
                        // TEN_XA is the first item, so an empty TEN_XA with a filled CAP_HC is the
                        // one case that produces the stray comma.
                        sQry = sQry + " TEN_XA = '" + cf.cUni(Row["TEN_XA"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["CAP_HC"].ToString() != "")
                    {
                        sQry = sQry + ", CAP_HC = '" + cf.cUni(Row["CAP_HC"].ToString()).Replace("'", "''") + "'";
                    }
                    // The prefix string in the test must match the text set at the start of the
                    // loop exactly, including the single space after "set".
                    if (sQry.StartsWith("Update Xa set ,"))
                        sQry = sQry.Remove("Update Xa set ".Length, 1);
                    // Ma_Xa is compared as quoted text, so its stored value is matched as written.
                    sQry = sQry + "  Where  Ma_Xa = '" + Row["Ma_Xa"].ToString().Replace("'", "''") + "'";
                    prd.DoSQL(sQry);
                    // With no reset after the loop, a later conversion continues counting from
                    // this value.
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region Huyen
        /// <summary>
        /// Converts TEN_HUYEN of Huyen, keyed on the quoted Ma_Huyen. It follows the single-column
        /// pattern with no comma handling.
        /// </summary>
        private void cUnicodeHuyen()
        {
            string sQry = "Select * from Huyen ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update Huyen set ";
                    if (Row["TEN_HUYEN"].ToString() != "")
                    {
                        sQry = sQry + " TEN_HUYEN = '" + cf.cUni(Row["TEN_HUYEN"].ToString()).Replace("'", "''") + "'";
                    }
                    // The key is quoted text with doubled quotes, read from the same loaded row.
                    sQry = sQry + "  Where  Ma_Huyen = '" + Row["Ma_Huyen"].ToString().Replace("'", "''") + "'";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region Tinh
        /// <summary>
        /// Converts TEN_TINH of Tinh, keyed on the quoted Ma_TINH.
        /// </summary>
        private void cUnicodeTinh()
        {
            string sQry = "Select * from Tinh ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update Tinh set ";
                    if (Row["TEN_TINH"].ToString() != "")
                    {
                        sQry = sQry + " TEN_TINH = '" + cf.cUni(Row["TEN_TINH"].ToString()).Replace("'", "''") + "'";
                    }
                    // Ma_TINH is not in the SET list, so the key stays stable for the update.
                    sQry = sQry + "  Where  Ma_TINH = '" + Row["Ma_TINH"].ToString().Replace("'", "''") + "'";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region LoaiDat
        /// <summary>
        /// Converts Ten_LD, TH_Han and Ky_Hieu of LoaiDat, keyed on the quoted MDSuDung. Any of the
        /// three may be skipped when empty.
        /// </summary>
        private void cUnicodeLoaiDat()
        {
            string sQry = "Select * from LoaiDat ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update LoaiDat set ";
                    if (Row["Ten_LD"].ToString() != "")
                    {
                        sQry = sQry + " Ten_LD = '" + cf.cUni(Row["Ten_LD"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["TH_Han"].ToString() != "")
                    {
                        // TH_Han and Ky_Hieu are passed through cf.cUni like the name column, so
                        // every filled text column of the row is rewritten.
                        sQry = sQry + ", TH_Han = '" + cf.cUni(Row["TH_Han"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["Ky_Hieu"].ToString() != "")
                    {
                        sQry = sQry + ", Ky_Hieu = '" + cf.cUni(Row["Ky_Hieu"].ToString()).Replace("'", "''") + "'";
                    }
                    // The fix is only needed when Ten_LD is empty. For example, an empty Ten_LD
                    // with a filled TH_Han gives "set , TH_Han = ...", and the comma is removed.
                    if (sQry.StartsWith("Update LoaiDat set ,"))
                        sQry = sQry.Remove("Update LoaiDat set ".Length, 1);
                    // MDSuDung serves as the key here and is left out of the SET list.
                    sQry = sQry + "  Where  MDSuDung = '" + Row["MDSuDung"].ToString().Replace("'", "''") + "'";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region NguonGoc
        /// <summary>
        /// Converts the NguonGoc column of the NguonGoc table, keyed on NguonGocTat. The column
        /// name matches the table name, and the row indexer and SQL use the same spelling.
        /// </summary>
        private void cUnicodeNguonGoc()
        {
            string sQry = "Select * from NguonGoc ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update NguonGoc set ";
                    if (Row["NguonGoc"].ToString() != "")
                    {
                        sQry = sQry + " NguonGoc = '" + cf.cUni(Row["NguonGoc"].ToString()).Replace("'", "''") + "'";
                    }
                    // The key is quoted, so NguonGocTat is matched as text.
                    sQry = sQry + "  Where  NguonGocTat = '" + Row["NguonGocTat"].ToString().Replace("'", "''") + "'";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region LoaiDon
        /// <summary>
        /// Converts TenLoaiDon of LoaiDon. The key LoaiDon is inserted without quotes, so its text
        /// must be a valid numeric literal.
        /// </summary>
        private void cUnicodeLoaiDon()
        {
            string sQry = "Select * from LoaiDon ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update LoaiDon set ";
                    if (Row["TenLoaiDon"].ToString() != "")
                    {
                        sQry = sQry + " TenLoaiDon = '" + cf.cUni(Row["TenLoaiDon"].ToString()).Replace("'", "''") + "'";
                    }
                    // The empty string appended at the end adds nothing, and the statement ends at
                    // the key value.
                    sQry = sQry + "  Where  LoaiDon = " + Row["LoaiDon"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region LoaiGCN
        /// <summary>
        /// Converts LoaiGCN and TenLoaiGCN of the LoaiGiayCN table, keyed on MSLoaiGCN as an
        /// unquoted number.
        /// </summary>
        private void cUnicodeLoaiGCN()
        {
            // The table read is LoaiGiayCN, and LoaiGCN here is a column of that table.
            string sQry = "Select * from LoaiGiayCN  ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update LoaiGiayCN set ";
                    if (Row["LoaiGCN"].ToString() != "")
                    {
                        sQry = sQry + " LoaiGCN = '" + cf.cUni(Row["LoaiGCN"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["TenLoaiGCN"].ToString() != "")
                    {
                        sQry = sQry + ", TenLoaiGCN = '" + cf.cUni(Row["TenLoaiGCN"].ToString()).Replace("'", "''") + "'";
                    }
                    // The stray comma appears only when LoaiGCN is empty and TenLoaiGCN is filled,
                    // and it is removed at the prefix length of this table's statement.
                    if (sQry.StartsWith("Update LoaiGiayCN set ,"))
                        sQry = sQry.Remove("Update LoaiGiayCN set ".Length, 1);
                    // MSLoaiGCN goes in bare, so a non-numeric value would not form a valid
                    // comparison.
                    sQry = sQry + "  Where  MSLoaiGCN = " + Row["MSLoaiGCN"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region LoaiHinhThucSoHuu
        /// <summary>
        /// Converts the LoaiHinhThucSoHuu column of the table with the same name, keyed on the
        /// unquoted MSLoaiHinhThucSoHuu.
        /// </summary>
        private void cUnicodeLoaiHinhThucSoHuu()
        {
            string sQry = "Select * from LoaiHinhThucSoHuu ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update LoaiHinhThucSoHuu set ";
                    if (Row["LoaiHinhThucSoHuu"].ToString() != "")
                    {
                        sQry = sQry + " LoaiHinhThucSoHuu = '" + cf.cUni(Row["LoaiHinhThucSoHuu"].ToString()).Replace("'", "''") + "'";
                    }
                    // The numeric key is copied as ToString gives it, with no quoting or escaping.
                    sQry = sQry + "  Where  MSLoaiHinhThucSoHuu = " + Row["MSLoaiHinhThucSoHuu"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region LoaiKetCau
        /// <summary>
        /// Converts LoaiKetCau of LoaiKetCau, keyed on the unquoted MSLoaiKetCau.
        /// </summary>
        private void cUnicodeLoaiKetCau()
        {
            string sQry = "Select * from LoaiKetCau ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update LoaiKetCau set ";
                    if (Row["LoaiKetCau"].ToString() != "")
                    {
                        sQry = sQry + " LoaiKetCau = '" + cf.cUni(Row["LoaiKetCau"].ToString()).Replace("'", "''") + "'";
                    }
                    // The key column differs from the converted column, so changing the text
                    // cannot change which row matches.
                    sQry = sQry + "  Where  MSLoaiKetCau = " + Row["MSLoaiKetCau"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region LoaiNha
        /// <summary>
        /// Converts LoaiNha of LoaiNha, keyed on the unquoted MSLoaiNha.
        /// </summary>
        private void cUnicodeLoaiNha()
        {
            string sQry = "Select * from LoaiNha ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update LoaiNha set ";
                    if (Row["LoaiNha"].ToString() != "")
                    {
                        sQry = sQry + " LoaiNha = '" + cf.cUni(Row["LoaiNha"].ToString()).Replace("'", "''") + "'";
                    }
                    // Each UPDATE touches only the rows whose MSLoaiNha equals the value read for
                    // this row.
                    sQry = sQry + "  Where  MSLoaiNha = " + Row["MSLoaiNha"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region LoaiQuyetDinh
        /// <summary>
        /// Converts TenLoaiQuyetDinh of LoaiQuyetDinh, keyed on the unquoted MSLoaiQuyetDinh.
        /// </summary>
        private void cUnicodeLoaiQuyetDinh()
        {
            string sQry = "Select * from LoaiQuyetDinh ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update LoaiQuyetDinh set ";
                    if (Row["TenLoaiQuyetDinh"].ToString() != "")
                    {
                        sQry = sQry + " TenLoaiQuyetDinh = '" + cf.cUni(Row["TenLoaiQuyetDinh"].ToString()).Replace("'", "''") + "'";
                    }
                    // As in the other lookup tables, an empty TenLoaiQuyetDinh leaves the SET list
                    // of this row without any item.
                    sQry = sQry + "  Where  MSLoaiQuyetDinh = " + Row["MSLoaiQuyetDinh"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region DanToc
        /// <summary>
        /// Converts TenDanToc and TenGoiKhac of DanToc, keyed on the unquoted MSDanToc.
        /// </summary>
        private void cUnicodeDanToc()
        {
            string sQry = "Select * from DanToc ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update DanToc set ";
                    if (Row["TenDanToc"].ToString() != "")
                    {
                        sQry = sQry + " TenDanToc = '" + cf.cUni(Row["TenDanToc"].ToString()).Replace("'", "''") + "'";
                    }
                    if (Row["TenGoiKhac"].ToString() != "")
                    {
                        sQry = sQry + ", TenGoiKhac = '" + cf.cUni(Row["TenGoiKhac"].ToString()).Replace("'", "''") + "'";
                    }
                    // Removes the comma left when TenDanToc is empty but TenGoiKhac is filled.
                    // When both are filled, the text does not match this prefix and is left as
                    // built.
                    if (sQry.StartsWith("Update DanToc set ,"))
                        sQry = sQry.Remove("Update DanToc set ".Length, 1);
                    // MSDanToc is compared as a number, with no quotes around it.
                    sQry = sQry + "  Where  MSDanToc = " + Row["MSDanToc"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region CapHanhChinh
        /// <summary>
        /// Converts CapHanhChinh of the CapHanhChinh table, keyed on the unquoted CapHanhChinhID.
        /// </summary>
        private void cUnicodeCapHanhChinh()
        {
            string sQry = "Select * from CapHanhChinh ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update CapHanhChinh set ";
                    if (Row["CapHanhChinh"].ToString() != "")
                    {
                        sQry = sQry + " CapHanhChinh = '" + cf.cUni(Row["CapHanhChinh"].ToString()).Replace("'", "''") + "'";
                    }
                    // The identifier column, not the converted name, selects the record to update.
                    sQry = sQry + "  Where  CapHanhChinhID = " + Row["CapHanhChinhID"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region TaiLieuDoDac
        /// <summary>
        /// Converts TaiLieuDoDac of TaiLieuDoDac, keyed on the unquoted MSTaiLieuDoDac.
        /// </summary>
        private void cUnicodeTaiLieuDoDac()
        {
            string sQry = "Select * from TaiLieuDoDac ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update TaiLieuDoDac set ";
                    if (Row["TaiLieuDoDac"].ToString() != "")
                    {
                        sQry = sQry + " TaiLieuDoDac = '" + cf.cUni(Row["TaiLieuDoDac"].ToString()).Replace("'", "''") + "'";
                    }
                    // The key text goes into the statement unchanged, so it must already be
                    // numeric.
                    sQry = sQry + "  Where  MSTaiLieuDoDac = " + Row["MSTaiLieuDoDac"].ToString() + "";
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
        #region TrangThaiRung
        /// <summary>
        /// Converts TenTrangThaiRung of TrangThaiRung, keyed on the unquoted MSTrangThaiRung. Like
        /// the other lookup-table methods after Dia_Danh and DiaDanh, it leaves prbar at its last
        /// value.
        /// </summary>
        private void cUnicodeTrangThaiRung()
        {
            string sQry = "Select * from TrangThaiRung ";
            prd.ConnectDB(sQry);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int iCount = dt.Rows.Count;
                foreach (DataRow Row in dt.Rows)
                {
                    sQry = "Update TrangThaiRung set ";
                    if (Row["TenTrangThaiRung"].ToString() != "")
                    {
                        sQry = sQry + " TenTrangThaiRung = '" + cf.cUni(Row["TenTrangThaiRung"].ToString()).Replace("'", "''") + "'";
                    }
                    // A row whose key holds no text would give "MSTrangThaiRung = " with no value,
                    // so the key column is expected to be filled in every row.
                    sQry = sQry + "  Where  MSTrangThaiRung = " + Row["MSTrangThaiRung"].ToString() + "";
                    // This is the last UPDATE of the method and runs once per loaded TrangThaiRung
                    // row.
                    prd.DoSQL(sQry);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
            }
        }

        #endregion
    }
}
