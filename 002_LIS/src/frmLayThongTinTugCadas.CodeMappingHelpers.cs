/*
 * Fills parcel origin text in ThuaDat from the land-use and origin records of one commune, and
 * holds small lookup and conversion helpers. BoSungNguonGoc_TruongHop2 reads one joined result set
 * and walks it in sorted order. It writes an UPDATE for each finished group of rows, calling
 * ReadNguonGoc and ReadNguonGocTat to turn origin ids into text. Every lookup goes through the
 * shared oXuLy object and reads its oDataSet right after the ConnectDB call. Several helpers also
 * overwrite the form's sSQL or oDataTable fields. Each numeric value spliced into SQL passes
 * through GiaTriSo, and string values are quoted with single quotes doubled.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
namespace LIS
{
    public partial class frmLayThongTinTugCadas : Form
    {
        #region Them nguon goc
        /// <summary>
        /// Groups the sorted rows by map sheet, parcel number and inventory land-use id. A group is
        /// written only when the next row starts a new one, so each UPDATE uses the previous row's
        /// key held in the ...Truoc variables.
        /// </summary>
        private void BoSungNguonGoc_TruongHop2()
        {
            // The left join keeps land-use rows that have no origin record. Their
            // loaiNguonGocSuDungDatId reads as empty text, GiaTriSo turns it into NULL, and the
            // origin lookup returns an empty string.
            sSQL = "  select a.*, loaiNguonGocSuDungDatId, chiTiet  from ";
            sSQL += "  ( select  d.DaMucDichSuDungId, d.ThuaDatID , d.dienTich,  t.SoHieuToBanDo, t.SoThuTuThua,  ";
            sSQL += "  thoiHanSuDung, mucDichSuDungChiTiet,   suDungChung,  d.loaiMucDichSuDungKiemKeId ";
            sSQL += "  from DaMucDichSuDung d , ";
            sSQL += "  ThuaDat t  ";
            // If sXaID is not a whole number, GiaTriSo yields NULL. The comparison t.XaID = NULL
            // is never true in SQL, so no rows come back.
            sSQL += "   Where t.XaID = " + GiaTriSo(Convert.ToString(sXaID));
            sSQL += "  and  t.ThuaDatID = d.ThuaDatID ) ";
            sSQL += "  as a ";
            sSQL += "  left join  NguonGocGiaoDat on a.DaMucDichSuDungId = NguonGocGiaoDat.DaMucDichSuDungID ";
            // Rows of one parcel must be adjacent for the grouping below to work. ThuaDatID is
            // part of the sort, but the grouping does not compare it.
            sSQL += "  order by SoHieuToBanDo, SoThuTuThua, ThuaDatID , loaiMucDichSuDungKiemKeId desc ";
            XmlDocDuLieu(sSQL);
            if (this.oDataSet.Tables.Count > 0)
            {
                this.oDataTable = this.oDataSet.Tables[0];
                if (this.oDataTable.Rows.Count > 0)
                {

                    string sSoHieuToBanDoTruoc = "";
                    string sSoThuaTruoc = "";
                    string[] arrDienTich = new string[5];
                    string sMDSuDungTruoc = "";
                    string[] arrLoaiNguonGocSuDungDatId = new string[5];
                    string[] arrLoaiNguonGoc = new string[5];
                    string[] arrThoiHanSuDung = new string[5];
                    string sNguonGocTat = "";
                    string sNguonGoc = "";
                    double dTongDienTich = 0;
                    int nSoluong = 0;
                    int NUm = 0;
                    string strText = "";
                    int vong_array = 0;
                    foreach (DataRow oDataRow in oDataTable.Rows)
                    {
                        // A change in any one of the three keys ends the current group.
                        if (sSoHieuToBanDoTruoc != oDataRow["SoHieuToBanDo"].ToString()||
                            sSoThuaTruoc != oDataRow["SoThuTuThua"].ToString() ||
                            sMDSuDungTruoc != oDataRow["loaiMucDichSuDungKiemKeId"].ToString())

                        {
                            strText = "Update ThuaDat set ";
                            // Purpose ids 120 and 121 are handled differently only when the parcel
                            // stays the same. If a parcel's rows change from 121 to another id,
                            // the 121 group's text goes to NguonGocDatO and nguonGoc2. The next
                            // group of that parcel then fills NguonGocTat and nguonGoc.
                            if (sMDSuDungTruoc == "120" ||sMDSuDungTruoc == "121")  
                            {
                                    if (sSoHieuToBanDoTruoc != oDataRow["SoHieuToBanDo"].ToString() || sSoThuaTruoc != oDataRow["SoThuTuThua"].ToString())
                                        {
                                        strText += " NguonGocTat = '" + sNguonGocTat.Replace("'", "''") +"'" ;
                                        strText += ", nguonGoc = '" + sNguonGoc.Replace("'", "''") + "' ";
                                        }
                                    else
                                    {
                                        strText += " NguonGocDatO = '" + sNguonGocTat.Replace("'", "''") + "'";
                                        strText += ", nguonGoc2 = '" + sNguonGoc.Replace("'", "''") + "' ";
                                    }
                            }
                            else
                            {
                                strText += " NguonGocTat = '" + sNguonGocTat.Replace("'", "''") + "'";
                                strText += ", nguonGoc = '" + sNguonGoc.Replace("'", "''") + "' ";
                            }
                            // The UPDATE matches on SH_BD and Ma_Thua, so every ThuaDat row
                            // sharing that sheet and parcel number receives the text.
                            strText += " Where SH_BD = " + GiaTriSo(sSoHieuToBanDoTruoc) + " and Ma_Thua = " + GiaTriSo(sSoThuaTruoc);
                            
                            // NUm counts the rows already processed. On the first row the ...Truoc
                            // keys are still empty, so the statement is skipped.
                            if (NUm > 0)
                            {
                                bool bKetQuaCapNhat = oXuLy.DoSQL(strText);
                            }

                            dTongDienTich = 0;
                            for (vong_array = 0; vong_array < 5; vong_array++)
                            {
                                arrDienTich[vong_array] = "";
                                arrLoaiNguonGocSuDungDatId[vong_array] = "";
                                arrThoiHanSuDung[vong_array] = "";
                            }
                            nSoluong = 0;

                            sNguonGocTat = "";
                            sNguonGoc = "";

                            // The new group starts with the current row's origin text, and later
                            // rows of the same group append to it.
                            sNguonGocTat = ReadNguonGocTat(oDataRow["loaiNguonGocSuDungDatId"].ToString().Trim());
                            sNguonGoc = ReadNguonGoc(oDataRow["loaiNguonGocSuDungDatId"].ToString().Trim());
                        }
                        else
                        {
                            double dDienTich = 0;
                            // A DienTich value that does not parse adds 0 to the running total.
                            bool bKQ1 = double.TryParse(oDataRow["DienTich"].ToString(), out dDienTich);
                            dTongDienTich += dDienTich;

                            // A separator is added only after a non-empty value, so an empty first
                            // text leaves no leading separator. Two rows whose texts are X and Y
                            // give "X, Y", and short texts x and y give "x-y".
                            if (sNguonGoc != "")
                            {
                                sNguonGoc += ", ";
                            }
                            if (sNguonGocTat != "")
                            {
                                sNguonGocTat += "-";
                            }
                            sNguonGoc += ReadNguonGoc(oDataRow["loaiNguonGocSuDungDatId"].ToString());
                            sNguonGocTat += ReadNguonGocTat(oDataRow["loaiNguonGocSuDungDatId"].ToString());
                            nSoluong++;
                        }
                        NUm++;              
                        // nSoluong is the row's index within its group: 0 for the first row,
                        // rising as rows are appended. Only the first five rows of a group are
                        // kept in the arrays.
                        if (nSoluong < 5)
                        {
                            arrDienTich[nSoluong] = oDataRow["DienTich"].ToString();
                            arrLoaiNguonGocSuDungDatId[nSoluong] = oDataRow["loaiNguonGocSuDungDatId"].ToString().Trim();
                            arrLoaiNguonGoc[nSoluong] = ReadNguonGoc(oDataRow["loaiNguonGocSuDungDatId"].ToString().Trim());
                            arrThoiHanSuDung[nSoluong] = oDataRow["thoiHanSuDung"].ToString().Trim();
                        }

                        sSoHieuToBanDoTruoc = oDataRow["SoHieuToBanDo"].ToString();
                        sSoThuaTruoc = oDataRow["SoThuTuThua"].ToString();
                        sMDSuDungTruoc = oDataRow["loaiMucDichSuDungKiemKeId"].ToString();

                        //Tien trinh load dang %
                        if (pr_ThanhTrang.Value < 100)
                        {
                            // The bar wraps to 0 after reaching 100, so it shows activity rather
                            // than a true percentage.
                            pr_ThanhTrang.Value++;
                        }
                        else
                        {
                            pr_ThanhTrang.Value = 0;
                        }
                    }
                    // Writes the last group, which the loop never reaches. This write always
                    // targets NguonGocTat and nguonGoc and has no NUm check, since the table is
                    // known to hold at least one row.
                    strText = "Update ThuaDat set ";
                    strText += " NguonGocTat = '" + sNguonGocTat.Replace("'", "''") + "'";
                    strText += ", nguonGoc = '" + sNguonGoc.Replace("'", "''") + "' ";
                    strText += " Where SH_BD = " + GiaTriSo(sSoHieuToBanDoTruoc) + " and Ma_Thua = " + GiaTriSo(sSoThuaTruoc);
                    oXuLy.DoSQL(strText);
                }
            }

            // Puts any NguonGocTat2 text in front of NguonGoc, with ", " between the two.
            sSQL = "Update ThuaDat set NguonGoc = NguonGocTat2  & ', ' & NguonGoc Where NguonGocTat2 is not null  ";
            oXuLy.DoSQL(sSQL);
            // Clears NguonGocTat2 on every row, so a later run of the statement above finds
            // nothing to prefix again.
            sSQL = "Update ThuaDat set NguonGocTat2 = null  ";
            oXuLy.DoSQL(sSQL);
        }

        /// <summary>
        /// Returns MDSuDungGCN from the first LoaiDat row whose MDSuDung matches, or an empty
        /// string when no row is found. A null argument is queried as an empty code, and the shared
        /// sSQL field is overwritten.
        /// </summary>
        private string ChuyenMDSuDung(string sMDSuDung)
        {
            string sValue = "";
            sSQL = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + (sMDSuDung ?? "").Replace("'", "''") + "'";
            oXuLy.ConnectDB(sSQL);
            if (oXuLy.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oXuLy.oDataSet.Tables[0];
                if (odt.Rows.Count > 0)
                {
                    DataRow olr = odt.Rows[0];
                    sValue = olr["MDSuDungGCN"].ToString();
                }
            }
            return sValue;
        }

        /// <summary>
        /// Returns the short origin text for an origin id. It returns "" when the id is not
        /// numeric, no NguonGoc row matches, or the column is empty.
        /// </summary>
        private string ReadNguonGocTat(string sLoaiNguonGocSuDungDatId)
        {
            string sValue = "";
            string sQl = "Select NguonGocTat From NguonGoc Where LoaiNguonGocSuDungDatID =  " + GiaTriSo(sLoaiNguonGocSuDungDatId) +"  ";
            oXuLy.ConnectDB(sQl);
            if (this.oXuLy.oDataSet.Tables.Count > 0)
            {
                // Reassigns the form's oDataTable. The foreach in BoSungNguonGoc_TruongHop2
                // already holds the Rows of its own table, so that loop keeps its rows. After any
                // call, though, this field no longer refers to the main query result.
                this.oDataTable = oXuLy.oDataSet.Tables[0];
                if (this.oDataTable.Rows.Count > 0)
                {
                    if (this.oDataTable.Rows[0]["NguonGocTat"].ToString() != "")
                    {
                        sValue = this.oDataTable.Rows[0]["NguonGocTat"].ToString();
                    }
                }
                this.oDataTable.Dispose();
            }
            return  sValue;
        }
        /// <summary>
        /// Same lookup as ReadNguonGocTat, but it returns the full NguonGoc text.
        /// </summary>
        private string ReadNguonGoc(string sLoaiNguonGocSuDungDatId)
        {
            string sValue = "";
            string sQl = "Select NguonGoc From NguonGoc Where LoaiNguonGocSuDungDatID =  " + GiaTriSo(sLoaiNguonGocSuDungDatId) + " ";
            oXuLy.ConnectDB(sQl);
            if (this.oXuLy.oDataSet.Tables.Count > 0)
            {
                this.oDataTable = oXuLy.oDataSet.Tables[0];
                if (this.oDataTable.Rows.Count > 0)
                {
                    if (this.oDataTable.Rows[0]["NguonGoc"].ToString() != "")
                    {
                        sValue = this.oDataTable.Rows[0]["NguonGoc"].ToString();
                    }
                }
                this.oDataTable.Dispose();
            }
            return sValue;
        }
        /// <summary>
        /// Folds LNC, LNK and LNQ into CLN and COC into BHK. Any other code, including null, comes
        /// back unchanged.
        /// </summary>
        private string  ckb_Lua_chon_MDSD(string sMDSuDung)
        {
            string sValue = sMDSuDung;
            if (sMDSuDung == "LNC" || sMDSuDung == "LNK" || sMDSuDung == "LNQ")
                sValue = "CLN";
            if (sMDSuDung == "COC") sValue = "BHK";

            return sValue;
        }
        /// <summary>
        /// Looks up Ma_LD by land-use code, reading column 0, the only one selected. It falls back
        /// to "55" when no row is found, closes the connection before returning, and overwrites
        /// sSQL.
        /// </summary>
        private string Layso_code(string sMDSuDung)
        {
            string sValue = "55";
            sSQL = "Select Ma_LD   From LoaiDat  Where  MDSuDung = '" + (sMDSuDung ?? "").Replace("'", "''") + "'";
            oXuLy.ConnectDB(sSQL);
            if (oXuLy.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oXuLy.oDataSet.Tables[0];
                int nCountRow = odt.Rows.Count;
                if (odt.Rows.Count > 0)
                {
                    DataRow olr = odt.Rows[0];
                    sValue = olr[0].ToString();
                }
            }

            oXuLy.CloseDB();
            return sValue;
        }
        /// <summary>
        /// Maps a purpose id to its MDSuDung code. It defaults to "BCS" when the id is not numeric,
        /// matches no row, or has an empty code.
        /// </summary>
        private string ReadMDSuDung(string sLoaiMDSuDungId)
        {
            string sValue = "BCS";
            string sql = "Select MDSuDung From LoaiDat Where LoaiMucDichSuDungID = " + GiaTriSo(sLoaiMDSuDungId) + " ";
            oXuLy.ConnectDB(sql);
            if (this.oXuLy.oDataSet.Tables.Count > 0)
            {
                this.oDataTable = oXuLy.oDataSet.Tables[0];
                if (this.oDataTable.Rows.Count > 0)
                {
                    if (this.oDataTable.Rows[0]["MDSuDung"].ToString() != "")
                    {
                        sValue = this.oDataTable.Rows[0]["MDSuDung"].ToString();
                    }
                }
                this.oDataTable.Dispose();
            }
            return sValue;
        }
        /// <summary>
        /// Same as Layso_code, but keyed on the numeric LoaiMucDichSuDungID. A non-numeric argument
        /// matches no row and gives "55".
        /// </summary>
        private string Layso_code_MaTenMD(string sMDSuDung)
        {
            string sValue = "55";
            sSQL = "Select Ma_LD   From LoaiDat  Where LoaiMucDichSuDungID = " + GiaTriSo(sMDSuDung) + " ";
            oXuLy.ConnectDB(sSQL);
            if (oXuLy.oDataSet.Tables.Count > 0)
            {
                DataTable odt = oXuLy.oDataSet.Tables[0];
                int nCountRow = odt.Rows.Count;
                if (odt.Rows.Count > 0)
                {
                    DataRow olr = odt.Rows[0];
                    sValue = olr[0].ToString();
                }
            }

            oXuLy.CloseDB();
            return sValue;
        }

        /// <summary>
        /// Returns the trimmed text when it is a whole number with an optional leading sign, and
        /// otherwise the SQL literal NULL, so only digits and a sign reach the SQL text. For
        /// example, " 42 " gives "42" and "-7" gives "-7". "4.5", "1,000", null and a 20-digit
        /// string (beyond long) all give "NULL".
        /// </summary>
        private static string GiaTriSo(string sGiaTri)
        {
            string s = (sGiaTri ?? "").Trim();
            long n;
            if (long.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
                return s;
            return "NULL";
        }

        /// <summary>
        /// A broader form of ckb_Lua_chon_MDSD. It also collapses the RD, RP and RS codes ending in
        /// N, T, K or M into RDD, RPH and RSX; for example, RPK becomes RPH.
        /// </summary>
        private string Ckb_RemdsdToMDSDD(string sMDSuDung)
        {
            string sValue = sMDSuDung;
            if (sMDSuDung == "RDN" || sMDSuDung == "RDT" || sMDSuDung == "RDK" || sMDSuDung == "RDM")
                sValue = "RDD";
            if (sMDSuDung == "RPN" || sMDSuDung == "RPT" || sMDSuDung == "RPK" || sMDSuDung == "RPM")
                sValue = "RPH";
            if (sMDSuDung == "RSN" || sMDSuDung == "RST" || sMDSuDung == "RSK" || sMDSuDung == "RSM")
                sValue = "RSX";
            if (sMDSuDung == "LNC" || sMDSuDung == "LNK" || sMDSuDung == "LNQ")
                sValue = "CLN";
            if (sMDSuDung == "COC") sValue = "BHK";

            return sValue;
        }
        /// <summary>
        /// Maps commune keys "1" to "14" onto other numbers. Some keys share a result: "4" and "5"
        /// give 5, "6" and "7" give 6, "2" and "14" give 3, and "10" and "13" give 12. Any other
        /// string, including null, falls to the default 2, the same result as "3".
        /// </summary>
        private int cboTranferToCodeXa(string sMaXa)
        {
            int nCodeXa = 2;
            string strMaxa = sMaXa; 
            switch (strMaxa)
            {
                case "1":
                    nCodeXa = 1;
                    break;
                case "2":
                    nCodeXa = 3;
                    break;
                case "3":
                    nCodeXa = 2;
                    break;
                case "4":
                    nCodeXa = 5;
                    break;
                case "5":
                    nCodeXa = 5;
                    break;
                case "6":
                    nCodeXa = 6;
                    break;
                case "7":
                    nCodeXa = 6;
                    break;
                case "8":
                    nCodeXa = 8;
                    break;
                case "9":
                    nCodeXa = 9;
                    break;
                case "10":
                    nCodeXa = 12;
                    break;
                case "11":
                    nCodeXa = 10;
                    break;
                case "12":
                    nCodeXa = 11;
                    break;
                case "13":
                    nCodeXa = 12;
                    break;
                case "14":
                    nCodeXa = 3;
                    break;                
                default:
                    break;
            }
            return nCodeXa;
        }
        #endregion
        #region Chuyển từ có dấu sang không dấu, chữ hoa chữ thường
        /// <summary>
        /// Capitalises each space-separated word, so "aBC dEF" becomes "Abc Def". Runs of spaces
        /// produce empty words that stay empty, so inner double spaces survive and only the outer
        /// ones are trimmed. A null argument throws at Contains.
        /// </summary>
        private string textHoa(string str)
        {
            string strText = "";
            if (str.Contains(' '))
            {
                string[] words = str.Split(' ');
                for (int i = 0; i < words.Length; i++)
                {
                    strText += " " + tHoa(words[i]);
                }
            }
            else
            {
                strText = tHoa(str);
            }
            strText = strText.Trim();
            return strText;
        }
        /// <summary>
        /// Lowercases the whole word, then uppercases only its first character, using the current
        /// culture for both. An empty string stays empty.
        /// </summary>
        private string tHoa(string str)
        {
            string strText = "";
            strText = str.ToLower();
            if (strText.Length > 0)
            {
                strText = strText.Substring(0, 1).ToUpper() + strText.Substring(1);
            }
            return strText;
        }
        #endregion
        #region CHUYEN NGAY THANG //
        /// <summary>
        /// Formats a parsed date as day/month/year with no zero-padding. TryParse uses the current
        /// culture and its result is ignored, so unparseable or null input leaves dt at
        /// DateTime.MinValue and gives "1/1/1".
        /// </summary>
        private string chuyenNgayThang(string stringValue)
        {
            string strText = "";
            DateTime dt;
            DateTime.TryParse(stringValue, out dt);
            strText = dt.Day + "/" + dt.Month +"/" + dt.Year;
            return strText;
        }
        #endregion
    }
}
