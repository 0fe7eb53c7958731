/*
 * Copies the current commune's scanned-record data (GlobalDefining.strMaXa) into another set of
 * tables. It reads through _oData.ConnectDB and writes one row at a time through ExecSQL. SendData
 * runs its steps in a fixed order: create a per-commune Paper table, then fill DanhSachHoSoQuet,
 * HoSoQuet, ThongTinHoSoQuet and the per-commune Paper table, and finally clear helper columns.
 * Earlier inserts store SoThuTu, CapLichSu and MSHoSoQuet in GhiChu, KhoHoSo2 and dayHoSo2, and
 * later steps pass SoThuTu and CapLichSu to GetIDCreate and GetIDThongTin; the closing updates set
 * those helper columns to null. SqlNumeric and PaperTableName build pieces of SQL text that the
 * steps share.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security;
using System.Globalization;

using LIS.Components;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Data.Sql;

namespace LIS
{
    public partial class frmViLis : Form
    {
        /// <summary>
        /// All steps share the _Query, _oData, _oDataTable and _cout fields, so each step
        /// overwrites the previous query text and result table. A step whose select returns no
        /// table or no rows is skipped, and the next step still runs.
        /// </summary>
        private void SendData()
        {
            string strEdit = GetStringAdItem();
            // Only an empty string stops the transfer with an error box; a null result falls
            // through to the copy below.
            if (strEdit == "")
            {
                MessageBox.Show("Chưa có thông tin Hồ sơ quét trong phần mềm MELLAZA !\n Vui lòng kiểm tra lại.", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Tạo bảng Paper theo mã xã
                _Query = "CREATE TABLE " + PaperTableName() + "( ";
                _Query += " PaperID bigint IDENTITY(1,1) NOT NULL, ";
                _Query += " HoSoQuetId bigint NULL,";
                _Query += " Num int NULL,";
                _Query += " FileUpload image NULL,";
                _Query += " FileType int NULL,";
                _Query += " FileName nvarchar(50)  NULL,";
                _Query += " GhiChu nvarchar(255)  NULL,";
                _Query += " donViChinhSua int NULL ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                // Any exception thrown while creating the table is discarded and the bool result
                // is never read, so the transfer goes on to the inserts even when the table could
                // not be created, for example on a second run for the same commune.
                try
                {
                    bool result = ExecSQL(_Query);
                }
                catch { }

                // Dua du lieu o mat tien, nong nghiep, thuy sản vào CSDLTN
                _Query = " select SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach, SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
                // GROUP BY collapses joined rows that repeat every selected value, so each
                // distinct record yields one DanhSachHoSoQuet row.
                _Query += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
                _Query += " from HoSoQuet a, ThuaDat b Where  a.SoHieuToBanDo = b.SH_BD and a.SoThuTuThua = b.Ma_Thua and a.MSXa = b.Ma_Xa ";
                _Query += " and MSXa = '" + EscapeSql(GlobalDefining.strMaXa) + "' ";
                _Query += " group by SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach,  SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
                _Query += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu ";
                _oData.ConnectDB(_Query);

                if (_oData.oDataSet.Tables.Count > 0)
                {
                    _oDataTable = _oData.oDataSet.Tables[0];
                    if (_oDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in _oDataTable.Rows)
                        {
                            // Each record gets a DanhSachHoSoQuet row with TrangThai 1 and its
                            // SoThuTu in GhiChu. GetIDCreate later receives the same SoThuTu, and
                            // GhiChu keeps the value only until the closing update sets it to
                            // null.
                            _Query = "Insert into DanhSachHoSoQuet(TrangThai, GhiChu) values( 1, N'" + EscapeSql(dr["SoThuTu"].ToString()) + "' )";
                            bool result = ExecSQL(_Query);
                        }
                    }
                }

                // thuc hien dua du lieu vao bang HoSoQuet
                _Query = " select SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach, SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
                // Unlike the previous select, this one also joins the source Paper table on MSXa
                // and MSHoSoQuet. Only records with at least one page row are copied, and GROUP BY
                // folds their several page rows back into one row per record.
                _Query += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu, CapLichSu, LichSu ";
                _Query += " from HoSoQuet a, ThuaDat b, Paper c Where  a.SoHieuToBanDo = b.SH_BD and a.SoThuTuThua = b.Ma_Thua and a.MSXa = b.Ma_Xa ";
                _Query += " and a.MSXa = '" + EscapeSql(GlobalDefining.strMaXa) + "'  and a.MSXa = c.MSXa and a.MSHoSoQuet = c.MSHoSoQuet ";
                _Query += " group by SoThuTu, SoHoSo, b.SoHoSoGoc, SoVaoSo, MaVach,  SoBienNhan, loaiGiay,MSLoaiGCN, SoGiayChungNhan,  NgayCap,  ";
                _Query += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu, CapLichSu, LichSu ";
                _oData.ConnectDB(_Query);
                if (_oData.oDataSet.Tables.Count > 0)
                {
                    _oDataTable = _oData.oDataSet.Tables[0];
                    if (_oDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in _oDataTable.Rows)
                        {
                            string[] arrSoGiayChungNhan;
                            string strSoGiayChungNhan = "";
                            string strSoVaoSo = "";
                            strSoGiayChungNhan = dr["SoGiayChungNhan"].ToString();
                            // Only the first certificate number before a '+' (or else a ';') is kept; for example,
                            // "AB123+AB124" becomes "AB123". The same rule is applied to SoVaoSo
                            // below.
                            arrSoGiayChungNhan = dr["SoGiayChungNhan"].ToString().Split('+');
                            if (arrSoGiayChungNhan.Length<2)
                                arrSoGiayChungNhan = dr["SoGiayChungNhan"].ToString().Split(';');
                            if(arrSoGiayChungNhan.Length!=0)
                                strSoGiayChungNhan =arrSoGiayChungNhan[0];
                            strSoVaoSo = dr["SoVaoSo"].ToString();
                            arrSoGiayChungNhan = dr["SoVaoSo"].ToString().Split('+');
                            if (arrSoGiayChungNhan.Length<2)
                                arrSoGiayChungNhan = dr["SoVaoSo"].ToString().Split(';');
                            if (arrSoGiayChungNhan.Length!=0)
                                strSoVaoSo =arrSoGiayChungNhan[0];
                            // After the split, a certificate number longer than 25 characters is
                            // cut to its first 24, and a SoVaoSo longer than 50 to its first 48.
                            // For example, a 30-character number becomes 24 characters, while one
                            // of exactly 25 is kept whole.
                            if (strSoGiayChungNhan.Length > 25)
                                strSoGiayChungNhan = strSoGiayChungNhan.Substring(0, 24);
                            if (strSoVaoSo.Length > 50)
                                strSoVaoSo = strSoVaoSo.Substring(0, 48);
                            // The values below must stay in the same order as these 19 columns.
                            // XaID comes from strXaID_New, nenBanDo is fixed at 0, KhoHoSo2 and
                            // dayHoSo2 receive SoThuTu and CapLichSu, and TrangThai is fixed at 1.
                            // Adding or removing a column means changing both lists together.
                            _Query = "Insert into HoSoQuet(XaID, nenBanDo, SoHoSo, SoHoSoGoc, SoBienNhan, SoVaoSo, loaiGiay, SoGiayChungNhan, SoSerialGCN, NgayCap, ";
                            _Query += " HoTen, SoCMND, SoVaoSoCu, NgayVaoSoCu, KhoHoSo2, dayHoSo2 , DanhSachHoSoQuetID, giayMoiNhat,  TrangThai) values('" + EscapeSql(strXaID_New) + "' ";
                            _Query += ", 0";
                            if (dr["SoHoSo"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(dr["SoHoSo"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            // SoHoSoGoc falls back in steps. A stored value other than "" or "0"
                            // is used as it is. Otherwise a MaVach other than "" or "0" is passed
                            // through CreateSchoHSoGoc. Otherwise the text '0' is written.
                            if (dr["SoHoSoGoc"].ToString() != "" && dr["SoHoSoGoc"].ToString()!="0")
                            {
                                _Query += ", N'" + EscapeSql(dr["SoHoSoGoc"].ToString()) + "'";
                            }
                            else
                            {
                                if (dr["MaVach"].ToString() != "" && dr["MaVach"].ToString()!="0")
                                {
                                    _Query += ", N'" + EscapeSql(CreateSchoHSoGoc(dr["MaVach"].ToString())) + "'";
                                }
                                else
                                    _Query += ", '0' ";
                            }
                            // A SoBienNhan under 25 characters is written as is, and a longer one
                            // is cut to 24. When it is empty, the first part of SoVaoSo takes its
                            // place under the same limit, and when both are empty '0' is written.
                            if (dr["SoBienNhan"].ToString() != "")
                            {
                                if (dr["SoBienNhan"].ToString().Length<25)
                                    _Query += ", N'" + EscapeSql(dr["SoBienNhan"].ToString())+ "'";
                                else
                                    _Query += ", N'" + EscapeSql(dr["SoBienNhan"].ToString().Substring(0,24)) + "'";
                            }
                            else
                            {
                                if (dr["SoVaoSo"].ToString() != "")
                                {
                                    if (strSoVaoSo.Length < 25)
                                        _Query += ", N'" + EscapeSql(strSoVaoSo) + "'";
                                    else
                                        _Query += ", N'" + EscapeSql(strSoVaoSo.Substring(0, 24)) + "'";
                                }
                                else
                                {
                                    _Query += ", '0' ";
                                }
                            }

                            // The empty check reads the raw SoVaoSo column, but the value written
                            // is strSoVaoSo. That value already holds only the first part, cut to
                            // 48 characters when it was longer than 50.
                            if (dr["SoVaoSo"].ToString() != "")
                            {
                                if (strSoVaoSo.Length<50)
                                    _Query += ", N'" + EscapeSql(strSoVaoSo) + "'";
                                else 
                                    _Query += ", N'" + EscapeSql(strSoVaoSo.Substring(0,48)) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["loaiGiay"].ToString() != "")
                            {
                                int iLoaiGiay = 11;
                                // Int32.TryParse sets iLoaiGiay to 0 when parsing fails, so a
                                // non-numeric loaiGiay is written as 0 rather than 11; only an
                                // empty column gives 11. Values 8, 9 and 10 are mapped to 11, and
                                // any other number, such as 3, passes through unchanged.
                                Int32.TryParse(dr["loaiGiay"].ToString(), out iLoaiGiay);
                                if (iLoaiGiay == 8 || iLoaiGiay == 9 || iLoaiGiay == 10)
                                    iLoaiGiay = 11;

                                // update lay giay cap nhat
                                _Query += ", " + iLoaiGiay;
                            }
                            else
                            {
                                _Query += ", 11 ";
                            }
                            // The same first certificate number goes into both SoGiayChungNhan and
                            // SoSerialGCN, the next two values in the list.
                            if (dr["SoGiayChungNhan"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(strSoGiayChungNhan) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["SoGiayChungNhan"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(strSoGiayChungNhan) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            // NgayCap and NgayVaoSoCu pass through VerifyTNDate, and its result is
                            // placed between quotes as a date literal.
                            if (dr["NgayCap"].ToString() != "")
                            {
                                _Query += ", N'" + VerifyTNDate(dr["NgayCap"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["HoTen"].ToString() != "")
                            {
                                _Query += ", N'" + dr["HoTen"].ToString().Replace("'","''") + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["SoCMND"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(dr["SoCMND"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["SoVaoSoCu"].ToString() != "")
                            {
                                if (dr["SoVaoSoCu"].ToString().Length < 50)
                                    _Query += ", N'" + EscapeSql(dr["SoVaoSoCu"].ToString()) + "'";
                                else
                                    _Query += ", N'" + EscapeSql(dr["SoVaoSoCu"].ToString().Substring(0,48)) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["NgayVaoSoCu"].ToString() != "")
                            {
                                _Query += ", N'" + VerifyTNDate(dr["NgayVaoSoCu"].ToString()) + "' ";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            // SoThuTu and then CapLichSu fill KhoHoSo2 and dayHoSo2, with N'0'
                            // when empty. Both columns are set to null on every row by the update
                            // at the end.
                            if (dr["SoThuTu"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(dr["SoThuTu"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", N'0' ";
                            }
                            if (dr["CapLichSu"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(dr["CapLichSu"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", N'0' ";
                            }
                            // GetIDCreate's result is appended as it stands, with no quotes or
                            // escaping, as the DanhSachHoSoQuetID value.
                            _Query += ", " + GetIDCreate(dr["SoThuTu"].ToString() );
                            // giayMoiNhat gets 1 only when LichSu reads "False" or "1". Any other
                            // text, such as "True", "0" or an empty value, gives 0.
                            if (dr["LichSu"].ToString() != "False" && dr["LichSu"].ToString()!="1")
                            {
                                _Query += ", 0 ";
                            }
                            else
                            {
                                _Query += ", 1 ";
                            }
                            _Query += " , 1) ";
                            // The bool returned by ExecSQL is not read, and the loop moves on to
                            // the next row whatever its value.
                            bool result = ExecSQL(_Query);
                        }
                    }
                }



                //Thông tin hồ sơ quét
                _Query = " select SoHieuToBanDo, SoThuTuThua, SoHieuToBanDoCu, SoThuTuThuaCu, a.MSHoSoQuet, SoThuTu, CapLichSu  from HoSoQuet a , Paper b Where a.MSXa ='" + EscapeSql(GlobalDefining.strMaXa) + "'  ";
                // Rows are grouped per map sheet, parcel, old sheet and parcel, record id, SoThuTu
                // and CapLichSu, and ordered by sheet and parcel. One ThongTinHoSoQuet row is
                // written for each distinct combination that has pages.
                _Query += " and a.MSXa = b.MSXa and a.MSHoSoQuet = b.MSHoSOQuet ";
                _Query += " group by  SoHieuToBanDo, SoThuTuThua, SoHieuToBanDoCu, SoThuTuThuaCu, a.MSHoSoQuet, SoThuTu, CapLichSu  ";
                _Query += "  order by SoHieuToBanDo, SoThuTuThua, SoThuTu, CapLichSu ";
                _oData.ConnectDB(_Query);
                if (_oData.oDataSet.Tables.Count > 0)
                {
                    _oDataTable = _oData.oDataSet.Tables[0];
                    if (_oDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in _oDataTable.Rows)
                        {
                            _Query = "Insert into ThongTinHoSoQuet(SoHieuToBanDo, SoThuTuThua, SoHieuToBanDoCu, SoThuTuThuaCu, ";
                            _Query += " GhiChu, HoSoQuetID, TrangThai) values(";
                            // SoHieuToBanDo, SoThuTuThua and MSHoSoQuet go through SqlNumeric, so
                            // numbers are written bare and anything else as a quoted string. The
                            // two old map values are always quoted. MSHoSoQuet lands in GhiChu,
                            // which the closing update clears.
                            if (dr["SoHieuToBanDo"].ToString() != "")
                            {
                                _Query += SqlNumeric(dr["SoHieuToBanDo"].ToString());
                            }
                            else
                            {
                                _Query += " null ";
                            }
                            if (dr["SoThuTuThua"].ToString() != "")
                            {
                                _Query += ", " + SqlNumeric(dr["SoThuTuThua"].ToString());
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["SoHieuToBanDoCu"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(dr["SoHieuToBanDoCu"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["SoThuTuThuaCu"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(dr["SoThuTuThuaCu"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            if (dr["MSHoSoQuet"].ToString() != "")
                            {
                                _Query += ", " + SqlNumeric(dr["MSHoSoQuet"].ToString());
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            // HoSoQuetID comes from GetIDThongTin with SoThuTu and CapLichSu, the
                            // same pair the HoSoQuet inserts stored in KhoHoSo2 and dayHoSo2. All
                            // these calls run before the closing updates null those columns.
                            _Query += ", " + GetIDThongTin(dr["SoThuTu"].ToString(), dr["CapLichSu"].ToString()) + " , 1) ";
                            bool result = ExecSQL(_Query);
                            // _cout is shared with the page loop below, so the count runs on
                            // across both loops. Each time it passes 1000, the count and the
                            // progress bar are reset to 0 before the step, so the bar starts over
                            // from empty.
                            _cout++;
                            if (_cout > 1000)
                            {
                                _cout = 0;
                                progressBar1.Value = 0;
                            }
                            progressBar1.PerformStep();
                        }
                    }
                }

                // thực hiện du lieu file scan.
                _Query = " select Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, CapLichSu from Paper a, HoSoQuet b Where    ";
                // Each page row of the commune's source Paper table is read with its record's
                // SoGiayChungNhan, SoThuTu and CapLichSu, ordered by certificate number. GROUP BY
                // removes rows that repeat every selected value.
                _Query += " a.MSHoSoQuet = b.MSHoSoQuet and a.MSXa = b.MSXa ";
                _Query += " and a.MSXa ='" + EscapeSql(GlobalDefining.strMaXa) + "' ";
                _Query += "  Group by Num, FileName, FilePath, SoGiayChungNhan, SoThuTu, CapLichSu ";
                _Query += " order by  SoGiayChungNhan ";
                _oData.ConnectDB(_Query);
                if(_oData.oDataSet.Tables.Count>0)
                {
                    _oDataTable=_oData.oDataSet.Tables[0];
                    if(_oDataTable.Rows.Count>0)
                    {
                        foreach(DataRow dr in _oDataTable.Rows)
                        {
                            // Pages go into the commune's own table from PaperTableName, filling
                            // only Num, FileName, GhiChu and HoSoQuetID. PaperID is filled by its
                            // IDENTITY, and the other columns stay null. A FileName of 50
                            // characters or more is cut to 48, to fit the nvarchar(50) column.
                            _Query = "Insert into " + PaperTableName() + "(Num, FileName, GhiChu, ";
                            _Query +=" HoSoQuetID) values( ";
                            if (dr["Num"].ToString() != "")
                            {
                                _Query += SqlNumeric(dr["Num"].ToString());
                            }
                            else
                            {
                                _Query += " null ";
                            }
                            if (dr["FileName"].ToString() != "")
                            {
                                if (dr["FileName"].ToString().Length < 50)
                                    _Query += ", N'" + EscapeSql(dr["FileName"].ToString()) + "'";
                                else
                                    _Query += ", N'" + EscapeSql(dr["FileName"].ToString().Substring(0, 48)) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            // GhiChu of the page table receives FilePath, and unlike the other
                            // GhiChu columns it is not cleared at the end.
                            if (dr["FilePath"].ToString() != "")
                            {
                                _Query += ", N'" + EscapeSql(dr["FilePath"].ToString()) + "'";
                            }
                            else
                            {
                                _Query += ", null ";
                            }
                            // HoSoQuetID is given whatever GetIDThongTin returns for the page's
                            // SoThuTu and CapLichSu pair, the same call used in the
                            // ThongTinHoSoQuet step.
                            _Query += ", " + GetIDThongTin(dr["SoThuTu"].ToString(), dr["CapLichSu"].ToString());
                            _Query += " )";
                            ExecSQL(_Query);
                            _cout++;
                            if (_cout > 1000)
                            {
                                _cout = 0;
                                progressBar1.Value = 0;
                            }
                            progressBar1.PerformStep();
                        }
                    }
                }
                //cap nhat va KhoHoSo2 = null va dayHoSo2= null
                _Query = "Update DanhSachHoSoQuet set GhiChu = null";
                // These updates have no WHERE clause, so they null the helper columns on every row
                // of DanhSachHoSoQuet, HoSoQuet and ThongTinHoSoQuet, including rows written by
                // earlier runs. They run only after all the inserts above have finished.
                ExecSQLUpdate(_Query);
                _Query = "Update HoSoQuet set khoHoSo2 = null, dayHoSo2= null ";
                ExecSQLUpdate(_Query);
                _Query = "Update thongTinHoSoQuet set GhiChu = null";
                ExecSQLUpdate(_Query);
              }
        }

        /// <summary>
        /// Returns the text unchanged when it parses as an invariant-culture decimal, so it can be
        /// written as a bare SQL number; otherwise it returns an escaped N'' literal. "42" and
        /// "1.5e3" come back as they are, because NumberStyles.Float allows an exponent and
        /// surrounding spaces. "1,000" and "12a" become N'1,000' and N'12a', because thousands
        /// separators are not allowed. An empty string becomes N''.
        /// </summary>
        private static string SqlNumeric(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value;
            return "N'" + EscapeSql(value) + "'";
        }

        /// <summary>
        /// Builds the per-commune table name in brackets, doubling any ']' in strMaXa so the whole
        /// name stays one bracketed identifier. A code of X1 gives [PaperX1], and a null code gives
        /// [Paper].
        /// </summary>
        private static string PaperTableName()
        {
            return "[Paper" + (GlobalDefining.strMaXa ?? "").Replace("]", "]]") + "]";
        }
    }
}
