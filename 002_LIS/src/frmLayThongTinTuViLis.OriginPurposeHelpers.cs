/*
 * Rewrites land-origin data in the local parcel table (thuadat/ThuaDat) and looks up related codes
 * and texts. ngoai_le_t runs a fixed series of UPDATE statements that replace old origin codes
 * with newer ones, then deletes owners no parcel refers to. CreateTableOldCompare reads land-use
 * rows for the commune in strID, groups them per map sheet, parcel and purpose, and writes a
 * joined origin code and origin text back to each parcel. The helpers build SQL in the shared
 * strSQL field and run it through oData, so any call overwrites the text built by the one before.
 * LayDuLieu opens oData's connection and a separate SqlConnection around the call to
 * CreateTableThuaDatvilis.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlTypes;

using LIS.Components;

namespace LIS
{
    public partial class frmLayThongTinTuViLis : Form
    {
        /// <summary>
        /// Runs the statements one after another, so each statement sees the rows changed by the
        /// earlier ones. A row moved off 'NCQ' by an early statement no longer matches the later
        /// 'NCQ' conditions.
        /// </summary>
        private void ngoai_le_t()
        {
            // Clears DuDieuKienCapGiay on parcels whose owner has dn = False in chusd.
            strSQL = "Update thuadat ";
            strSQL += " set DuDieuKienCapGiay = 0 ";
            strSQL += " Where DuDieuKienCapGiay = True And Ma_CSD in (Select Ma_CSD From chusd Where dn = False) ";

            oData.DoSQL(strSQL);

            // Moves 'Z-CMD' rows to 'CNQ-CTT' and also copies NguonGoc into QuaTrinhThayDoi in the
            // same statement.
            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-CTT', NguonGoc = 'C«ng nhËn quyÒn nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt', QuaTrinhThayDoi = NguonGoc ";
            strSQL += " Where NguonGocTat = 'Z-CMD' ";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc c«ng nhËn quyÒn nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt'";
            // Matches 'NCQ' only together with one exact NguonGoc text, but matches '-NCN' and
            // '*NCN' on the code alone.
            strSQL += " Where (NguonGocTat = 'NCQ' and NguonGoc = 'NhËn chuyÓn nh\u00ADîng') or ( NguonGocTat = '-NCN') or ( NguonGocTat = '*NCN') ";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'NGV-CNQ-KTT', NguonGoc = 'NhËn gãp vèn ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'NCQ' and NguonGoc = 'NhËn gãp vèn' ";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'NTA-CNQ-KTT', NguonGoc = 'NhËn quyÒn theo b¶n ¸n ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'NCQ' and  NguonGoc = 'Thùc hiÖn b¶n ¸n'  ";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'NCA-CNQ-KTT', NguonGoc = 'NhËn quyÒn theo quyÕt ®Þnh thi hµnh ¸n ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'NCQ' and  NguonGoc = 'Thùc hiÖn quyÕt ®Þnh thi hµnh ¸n'  ";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'NTB-CNQ-KTT', NguonGoc = 'NhËn quyÒn theo hîp ®ång thÕ chÊp, b¶o l·nh xö lý nî ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'NCQ' and  NguonGoc =  'Xö lý nî thÕ chÊp' ";

            oData.DoSQL(strSQL);

            // This 'NCQ' step and the two after it go by the old NguonGoc text, so an 'NCQ' row
            // whose text matches none of the listed ones keeps 'NCQ' in NguonGocTat.
            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-CTT', NguonGoc = 'C«ng nhËn quyÒn nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt'";
            strSQL += " Where NguonGocTat = 'NCQ' and  (NguonGoc =  'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất' or NguonGoc = 'Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt' )";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'NCQ' and  ( NguonGoc =  'Nhµ n\u00ADíc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' or NguonGoc = 'Nhµ n\u00ADíc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất nh\u00AD Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt') ";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'NCQ' and  NguonGoc =  'Tróng ®Êu gi'";

            oData.DoSQL(strSQL);

            // Also catches 'CN-KTT', so the next statement finds no 'CN-KTT' rows left.
            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'CN' or NguonGocTat = 'CN-KTT' ";

            oData.DoSQL(strSQL);


            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'CN-KTT'";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-CTT', NguonGoc = 'C«ng nhËn quyÒn nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt'";
            strSQL += " Where NguonGocTat = 'CN-CTT'";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'DT-KCN', NguonGoc = 'Thuª ®Êt cña doanh nghiÖp ®Çu t\u00AD h¹ tÇng khu c«ng nghiÖp'";
            strSQL += " Where NguonGocTat = '*DT-KCN'";

            oData.DoSQL(strSQL);

            // Folds the three codes 'MIEN1', 'MIEN2' and 'MIEN3' into 'DT-THN' and copies NguonGoc
            // into QuaTrinhThayDoi.
            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'DT-THN', NguonGoc = 'Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn thuª ®Êt hµng n¨m',  QuaTrinhThayDoi = NguonGoc ";
            strSQL += " Where NguonGocTat = 'MIEN1' or NguonGocTat = 'MIEN2' or NguonGocTat = 'MIEN3' ";

            oData.DoSQL(strSQL);

            // Rows that already carry 'CNQ-CTT', or 'CNQ-KTT' in the next statement, get that
            // code's fixed NguonGoc text, whatever text they held before.
            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-CTT', NguonGoc = 'C«ng nhËn quyÒn nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt'";
            strSQL += " Where NguonGocTat = 'CNQ-CTT'";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
            strSQL += " Where NguonGocTat = 'CNQ-KTT'";

            oData.DoSQL(strSQL);

            // Parcels with no MSLoaiGCN, or with 0, get 11.
            strSQL = "Update ThuaDat set MSLoaiGCN = 11 Where MSLoaiGCN is null or MSLoaiGCN = 0 ";
            oData.DoSQL(strSQL);

            // NguonGocTat2 gets only its code changed, and no description is written. Here 'NCQ'
            // goes to 'CNQ-KTT' whatever the NguonGoc text is.
            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat2 = 'CNQ-CTT'";
            strSQL += " Where NguonGocTat2 = 'Z-CMD'";
            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat2 = 'CNQ-KTT'";
            strSQL += " Where NguonGocTat2 = 'CN' or NguonGocTat2 = 'NCQ' or  NguonGocTat2 = 'CN-KTT' ";

            oData.DoSQL(strSQL);

            strSQL = "Update thuadat ";
            strSQL += " set NguonGocTat2 = 'CNQ-CTT'";
            strSQL += " Where  NguonGocTat2 = 'CN-CTT' ";
            oData.DoSQL(strSQL);

            // Deletes owners that no parcel refers to. The owner with Ma_CSD '-1' is kept even
            // when unused.
            strSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
            strSQL += " ( Select MA_CSD From  THUADAT   ";
            strSQL += "   Group by MA_CSD)";

            oData.DoSQL(strSQL);


        }

        // Function to get source of acquire land
        private string GetSourceOfAcquireLand(string _strSql)
        {
            // Returns this default text when the input is null, when no NguonGoc row matches, or
            // when the matching row has an empty NguonGoc. For example, "CN-CTT" is first
            // rewritten to "CNQ-CTT" and then looked up.
            string strSourceOfAcquireLand = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";

            if (_strSql != null)
            {
                if (_strSql == "CN-KTT")
                    _strSql = "CNQ-KTT";

                if (_strSql == "CN-CTT")
                    _strSql = "CNQ-CTT";

                // Trims the code and doubles any single quote so the value stays inside the SQL
                // string literal.
                strSQL = "select NguonGoc From NguonGoc Where NguonGocTat = '" + _strSql.Trim().Replace("'", "''") + "'";
                
                oData.ConnectDB(strSQL);
                if (oData.oDataSet.Tables.Count > 0)
                {
                    DataTable oDataTable = oData.oDataSet.Tables[0];
                    // An empty result table makes Rows[0] throw. The empty catch swallows that, so
                    // the default text is returned.
                    try
                    {
                        if (oDataTable.Rows[0]["NguonGoc"].ToString() != "")
                            strSourceOfAcquireLand = oDataTable.Rows[0]["NguonGoc"].ToString();

                    }
                    catch
                    {
                    }
                }
            }

            return strSourceOfAcquireLand;
        }


        /// <summary>
        /// Needs strID set to the commune's XaID and GlobalDefining.strMaXa set to its Ma_Xa code.
        /// It reads from one source through cn_readxml_mdb_dul_full and writes to ThuaDat through
        /// oData.
        /// </summary>
        private void CreateTableOldCompare()
        {
            // Takes active land-use rows (trangThai = 1) of the commune with their parcel's map
            // sheet and parcel number, and left joins origin links and origin types. Because of
            // the left joins, a row with no origin still appears with empty origin columns.
            strSQL = " select  b.DaMucDichSuDungId, b.ThuaDatID , b.dienTich, b.kyHieuMucDich, b.MaXa, b.SoHieuToBanDo, b.SoThuTuThua,  ";
            strSQL += "  b.thoiHanSuDung, b.mucDichSuDungChiTiet,   b.suDungChung,  b.loaiMucDichSuDungId ,b.loaiNguonGocSuDungDatId,  ";
            strSQL += "  maNguonGocSuDungDat, tenNguonGocSuDungDat from ( ";
            strSQL += "  select a.*, loaiNguonGocSuDungDatId from ";
            strSQL += "  ( select  d.DaMucDichSuDungId, d.ThuaDatID , d.dienTich,kyHieuMucDich, x.MaXa, t.SoHieuToBanDo, t.SoThuTuThua,  ";
            strSQL += "  thoiHanSuDung, mucDichSuDungChiTiet,   suDungChung,  d.loaiMucDichSuDungId ";
            strSQL += "  from DaMucDichSuDung d, Xa x ";
            strSQL += "  , loaiMucDichSuDung md, ThuaDat t  ";
            strSQL += "   Where d.XaID = x.XaID and d.trangThai = 1 and d.XaID = " + this.strID;
            strSQL += "  and md.loaiMucDichSuDungId = d.loaiMucDichSuDungId and t.ThuaDatID = d.ThuaDatID ) ";
            strSQL += "  as a ";
            strSQL += "  left join  NguonGocGiaoDat on a.DaMucDichSuDungId = NguonGocGiaoDat.DaMucDichSuDungID ";
            strSQL += "  ) ";
            strSQL += "  as b left join  LoaiNguonGocSuDungDat on b.loaiNguonGocSuDungDatId = LoaiNguonGocSuDungDat.loaiNguonGocSuDungDatId ";
            // Grouping on every selected column collapses identical rows. The ordering puts all
            // rows of one parcel and one purpose next to each other, which the loop below depends
            // on.
            strSQL += " Group by b.DaMucDichSuDungId, b.ThuaDatID , b.dienTich, b.kyHieuMucDich, b.MaXa, b.SoHieuToBanDo, b.SoThuTuThua,  ";
            strSQL += "   b.thoiHanSuDung, b.mucDichSuDungChiTiet,   b.suDungChung,  b.loaiMucDichSuDungId ,b.loaiNguonGocSuDungDatId,   ";
            strSQL += "   maNguonGocSuDungDat, tenNguonGocSuDungDat ";
            strSQL += "  order by SoHieuToBanDo, SoThuTuThua, ThuaDatID , loaiMucDichSuDungId desc,  maNguonGocSuDungDat desc ";


            this.cn_readxml_mdb_dul_full(strSQL);

            if (this.oDataset.Tables.Count > 0)
            {
                this.oDataTable = this.oDataset.Tables[0];
                if (this.oDataTable.Rows.Count > 0)
                {
                    //Thiết lập các biến để lưu giá trị tạm
                    string sh_bd = "", ma_thua = "";
                    // Only the first five rows of a group are kept in these arrays. Later rows of
                    // the group are still added to the joined strings.
                    string[] arrDienTich = new string[5];
                    string strTLCU = "";
                    string[] arrMDSuDungCU = new string[5];
                    string[] arrTenMDSuDungCU = new string[5];
                    string[] arrTheHan = new string[5];


                    string strNguonGocTLCU_TLDO = "", strTLCU_TLDO = "";
                    double dtich = 0;
                    int iCount = 0, iDem = 0;

                    string sqlNhap = "";
                    foreach (DataRow oRow in this.oDataTable.Rows)
                    {
                        // A new group starts whenever the map sheet, parcel number or purpose code
                        // differs from the previous row. The joined code and text collected so far
                        // belong to the previous group and are written out first.
                        if ((sh_bd != oRow["SoHieuToBanDo"].ToString()) || (ma_thua != oRow["SoThuTuThua"].ToString()) 
                        || (strTLCU != oRow["KyHieuMucDich"].ToString()))
                        {
                            //Gan gia tri bo vao CSDL
                            sqlNhap = "Update ThuaDat set ";
                            // For a residential purpose (ONT or ODT) followed by another purpose
                            // on the same parcel, the values go to NguonGocDatO and NguonGocTat2
                            // instead. That keeps them from being overwritten by the next group of
                            // the same parcel, which writes to the same ThuaDat row.
                            if ((strTLCU == "ONT") || (strTLCU == "ODT"))
                            {
                                // Example: a parcel with ONT rows coded "*A2" and "*1", then a CLN
                                // row coded "*B1". When CLN starts, NguonGocDatO gets
                                // "CNQ-CTT-NTC-CNQ-CTT". When the next parcel starts, NguonGocTat
                                // gets "NTC-CNQ-KTT".
                                if ((sh_bd != oRow["SoHieuToBanDo"].ToString()) || (ma_thua != oRow["SoThuTuThua"].ToString()))
                                {
                                    sqlNhap += " NguonGocTat = '" + strTLCU_TLDO.Replace("'", "''") + "'";
                                    sqlNhap += ", nguonGoc = '" + strNguonGocTLCU_TLDO.Replace("'", "''") + "' ";
                                }
                                else
                                {
                                    sqlNhap += " NguonGocDatO = '" + strTLCU_TLDO.Replace("'", "''") + "'";
                                    sqlNhap += ", NguonGocTat2 = '" + strNguonGocTLCU_TLDO.Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                sqlNhap += " NguonGocTat = '" + strTLCU_TLDO.Replace("'", "''") + "'";
                                sqlNhap += ", nguonGoc = '" + strNguonGocTLCU_TLDO.Replace("'", "''") + "' ";
                            }

                            // SH_BD and Ma_Thua are inserted without quotes, so the map sheet and
                            // parcel values are used as numbers.
                            sqlNhap += " Where SH_BD = " + sh_bd + " and Ma_Thua = " + ma_thua + " and Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                            // iDem is 0 only on the first row. At that point the trackers are
                            // still empty and there is no previous group to write.
                            if (iDem > 0)
                            {
                                bool bRunQuery4 = oData.DoSQL(sqlNhap);
                            }

                            dtich = 0;

                            for (int j = 0; j < 5; j++)
                            {
                                arrDienTich[j] = "";
                                arrMDSuDungCU[j] = ""; 
                                arrTheHan[j] = "";  
                            }

                            iCount = 0;
                            strTLCU_TLDO = ""; strNguonGocTLCU_TLDO = "";
                            // Seeds the new group with the current row's converted code and origin
                            // name, so the else branch only appends the rows that follow.
                            strTLCU_TLDO = GetNguonGocDatTheoCVU(oRow["maNguonGocSuDungDat"].ToString().Trim());
                            strNguonGocTLCU_TLDO = oRow["tenNguonGocSuDungDat"].ToString().Trim();

                        }
                        else
                        {
                            // A DienTich value that does not parse adds 0 to the running area.
                            double iDien = 0;
                            bool success = double.TryParse(oRow["DienTich"].ToString(), out iDien);  
                            dtich = dtich + iDien;
                            // Origin names are joined with ", " and converted codes with "-". The
                            // separator is added only once something is already there, so a group
                            // of one row has no separator.
                            if (strNguonGocTLCU_TLDO != "")
                            {
                                strNguonGocTLCU_TLDO += ", "; 
                            }
                            
                            if (strTLCU_TLDO != "")
                            {
                                strTLCU_TLDO += "-";
                            }
                            strNguonGocTLCU_TLDO += oRow["tenNguonGocSuDungDat"].ToString();
                            strTLCU_TLDO += GetNguonGocDatTheoCVU(oRow["maNguonGocSuDungDat"].ToString());
                            iCount++;
                        }

                        iDem = iDem + 1;
                        // iCount is 0 for a group's first row and rises with each further row, so
                        // this fills slots 0 to 4 and ignores the rest.
                        if (iCount < 5)
                        {
                            arrDienTich[iCount] = oRow["DienTich"].ToString();
                            arrMDSuDungCU[iCount] = oRow["maNguonGocSuDungDat"].ToString().Trim();
                            arrTenMDSuDungCU[iCount] = oRow["tenNguonGocSuDungDat"].ToString().Trim();
                            arrTheHan[iCount] = oRow["thoiHanSuDung"].ToString().Trim();
                        }
                        sh_bd = oRow["SoHieuToBanDo"].ToString();
                        ma_thua = oRow["SoThuTuThua"].ToString();
                        strTLCU = oRow["KyHieuMucDich"].ToString();
                        //progessbar
                        if (progressBar1.Value < 100)
                        {
                            // The bar climbs to 100 and then restarts at 0, so it shows activity
                            // rather than the share of rows done.
                            progressBar1.Value++;
                        }
                        else
                        {
                            progressBar1.Value = 0;
                        }
                    }

                    // The loop builds the statement for a group only when the next group begins.
                    // The statement for the last group is built and run here after the last row.
                    sqlNhap = "Update ThuaDat set ";
                    // The last group always goes to NguonGocTat and nguonGoc, even when its
                    // purpose is ONT or ODT.
                    sqlNhap += " NguonGocTat = '" + strTLCU_TLDO.Replace("'", "''") + "'";
                    sqlNhap += ", nguonGoc = '" + strNguonGocTLCU_TLDO.Replace("'", "''") + "' ";
                    sqlNhap += " Where SH_BD = " + sh_bd + " and Ma_Thua = " + ma_thua + " and Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
                    oData.DoSQL(sqlNhap);
                }
            }

            //Sua nguon goc
            strSQL = "Update ThuaDat set NguonGoc = NguonGocTat2  & ', ' & NguonGoc Where NguonGocTat2 is not null  ";
            // Puts the residential origin text held in NguonGocTat2, a comma and the existing
            // NguonGoc together into NguonGoc. Rows where NguonGocTat2 is null keep their
            // NguonGoc.
            oData.DoSQL(strSQL);

            // Clears NguonGocTat2 on every parcel, so it must run after the statement above has
            // used it.
            strSQL = "Update ThuaDat set NguonGocTat2 = null  ";
            oData.DoSQL(strSQL);
        }

        private string GetNguonGocDatTheoCVU(string mucDichSuDung)
        {
            // The input is compared exactly, without trimming. Any code not listed below comes
            // back unchanged, for example "CNQ-KTT" returns "CNQ-KTT".
            string strsua_ky_hieu = mucDichSuDung;

            string strLoaiDat = mucDichSuDung;

            // Several codes give the same result: "*1", "*001" and "*B2" all give "NCN-CNQ-CTT" or
            // "NTC-CNQ-CTT" as listed. So a result cannot be traced back to a single input code.
            switch (mucDichSuDung)
            {
                case "*1":
                    strLoaiDat = "NTC-CNQ-CTT";
                    break;
                case "*2":
                    strLoaiDat = "NCN-CNQ-CTT";
                    break;
                case "*3":
                    strLoaiDat = "NTK-CNQ-CTT";
                    break;
                case "*01":
                    strLoaiDat = "NTC-CNQ-KTT";
                    break;
                case "*02":
                    strLoaiDat = "NCN-CNQ-KTT";
                    break;
                case "*03":
                    strLoaiDat = "NTK-CNQ-KTT";
                    break;
                case "*001":
                    strLoaiDat = "NTC-CNQ-CTT";
                    break;
                case "*002":
                    strLoaiDat = "NCN-CNQ-CTT";
                    break;
                case "*003":
                    strLoaiDat = "NTK-CNQ-CTT";
                    break;
                case "*A1":
                    strLoaiDat = "CNQ-KTT";
                    break;
                case "*A2":
                    strLoaiDat = "CNQ-CTT";
                    break;
                case "*A3":
                    strLoaiDat = "CNQ-KTT";
                    break;
                case "*B1":
                    strLoaiDat = "NTC-CNQ-KTT";
                    break;
                case "*B2":
                    strLoaiDat = "NCN-CNQ-CTT";
                    break;
                case "*B3":
                    strLoaiDat = "NTK-CNQ-KTT";
                    break;
            }
            return strLoaiDat;
        }

        private string GetMucDichSuDung(string loaiMucDichSuDungId)
        {
            // Returns an empty string when LoaiDat has no row for the purpose code. A null code is
            // searched as an empty string.
            string strMaLoai = "";
            strSQL = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + (loaiMucDichSuDungId ?? "").Replace("'", "''") + "'";
            oData.ConnectDB(strSQL);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oData.oDataSet.Tables[0];
                if(odt.Rows.Count >0)
                {
                    DataRow oR = odt.Rows[0];
                    strMaLoai = oR["MDSuDungGCN"].ToString();
                }
               
            }
            return strMaLoai;
        }

        private string Get_Ma_MD_ThuaDat(string _strSql)
        {
            // Maps LNC, LNK and LNQ to CLN and COC to BHK. Every other purpose code, including
            // null, is returned as given.
            string strLoaiDat = _strSql;
            switch (_strSql)
            {
                case "LNC":
                case "LNK":
                case "LNQ":
                    strLoaiDat = "CLN";
                    break;
                case "COC":
                    strLoaiDat = "BHK";
                    break;
            }

            return strLoaiDat;
        }


        // Function to get parameter of land
        private string GetParameterOfLand(string _strSql)
        {
            // "55" is returned when LoaiDat has no row for the purpose code. Otherwise the first
            // column, Ma_LD, of the first matching row is returned.
            string strLandParameter = "55";

            strSQL = "Select Ma_LD   From LoaiDat  Where  MDSuDung = '" + (_strSql ?? "").Replace("'", "''") + "'";
            oData.ConnectDB(strSQL);
            if (oData.oDataSet.Tables.Count > 0)
            {
                DataTable oDataTable = oData.oDataSet.Tables[0];
                int itotal = oDataTable.Rows.Count;
                if (oDataTable.Rows.Count > 0)
                {
                    DataRow oRow = oDataTable.Rows[0];
                    strLandParameter = oRow[0].ToString();
                }
            }

            // Calls oData.CloseDB on both paths, whether or not a row was found.
            oData.CloseDB();
            return strLandParameter;
        }

        /// <summary>
        /// Event handler that shows the progress bar while CreateTableThuaDatvilis runs with both
        /// connections open.
        /// </summary>
        private void LayDuLieu(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            // This open is outside the try block, so an exception thrown here leaves this method
            // before the message box.
            oData.oConnect.Open();
            connectionViLis = GetConnectionString();

            try
            {
                // Builds the connection from GetConnectionString each time, so a changed setting
                // takes effect on the next run.
                cnn = new System.Data.SqlClient.SqlConnection(connectionViLis);
                cnn.Open();

                CreateTableThuaDatvilis();

                cnn.Close();

                oData.oConnect.Close();
            }
            catch
            {
                // Any exception in the try block, including one from CreateTableThuaDatvilis,
                // closes both connections and shows the same connection-error message.
                if (cnn != null)
                    cnn.Close();
                oData.oConnect.Close();
                MessageBox.Show("Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            progressBar1.Visible = false;
        }
    }
}
