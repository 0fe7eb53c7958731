/*
 * Builds the text pieces for an electronic cadastral book from parcel, land-use and co-owner data.
 * The button handler recreates the MucDichSuDung work table, clears the commune's book rows, fills
 * defaults and calls the insert and refresh routines, then drops the table again. The
 * SearchThuaDat overloads turn land-use purposes, terms and areas into one "name: term" summary,
 * either from that table or from code strings passed in. The other helpers cut parcel numbers out
 * of parcel keys, format co-owner details, choose spouse wording and map object codes. Several
 * outputs depend on the form's checkboxes, and cbSoLe switches decimal points to commas in areas.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using LIS.Components;
namespace LIS
{	
	public partial class frmSoDiaChinhDienTu : Form
	{
        /// <summary>
        /// Returns "" when either number does not parse as a long. One matching row yields its bare
        /// HanSuDung. Several rows are merged into "Ten_LD: term" parts joined by "; ". Rows come
        /// sorted by purpose, then term, then main purpose, all descending. So rows with the same
        /// purpose and term sit next to each other, and the loop only compares each row with the
        /// one before it.
        /// </summary>
        private string SearchThuaDat(string str_SoHieuToBanDo, string str_SoThuTuThua)
        {
            string s_HanSuDung = "";
            long l_SoHieuToBanDo = 0;
            long l_SoThuTuThua = 0;
            if (!long.TryParse(str_SoHieuToBanDo, out l_SoHieuToBanDo) || !long.TryParse(str_SoThuTuThua, out l_SoThuTuThua))
            {
                return s_HanSuDung;
            }
            strSQL = "Select a.*, b.Ten_LD  From MucDichSuDung a, LoaiDat b  ";
            strSQL = strSQL + " Where  a.MucDichSuDung = b.MDSuDung and SoHieuToBanDo = " + l_SoHieuToBanDo.ToString() + " and  SoThuTuThua = " + l_SoThuTuThua.ToString();
            // The commune code has its quotes doubled and null becomes "", so the filter stays one
            // literal.
            strSQL = strSQL + " and MSXa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            strSQL += " order by MucDichSuDung desc , HanSuDung desc, MucDichChinh desc ";
            oPro.ConnectDB(strSQL);
            if (oPro.oDataSet.Tables.Count > 0)
            {

                DataTable otb = oPro.oDataSet.Tables[0];
                int iNum = otb.Rows.Count;
                if (iNum > 0)
                {
                    if (iNum == 1)
                    {
                        DataRow odr = otb.Rows[0];
                        s_HanSuDung = odr["HanSuDung"].ToString().Trim();
                    }
                    else
                    {
                        string str_chonMDSD = "";
                        string str_chonHSD = "";
                        string str_chonTenMDSD = "";
                        double d_chonDT = 0;
                        double d_DT = 0;
                        string str_DT = "0.0";
                        int dem = 0;
                        bool first = false;
                        bool last = false;
                        // Each row closes the previous group when its purpose or term changes.
                        // When only the term changes within the same purpose, the closed group is
                        // written with its summed area in brackets. When the purpose changes, no
                        // area is written. Example rows (X, T1, 100), (X, T2, 50) give "X: T1
                        // (100.0 unit)" inside the loop, then "; X: T2 (50.0 unit)" after it.
                        for (int row = 0; row < iNum; row++)
                        {
                            DataRow odr1 = otb.Rows[row];
                            double.TryParse(odr1["DienTich"].ToString().Trim(), out d_DT);
                            // Dien tich
                            str_DT = String.Format("{0:0.0}", d_chonDT);
                            // So sanh Muc dich su dung
                            if (str_chonMDSD == odr1["MucDichSuDung"].ToString().Trim() && row > 0)
                            {
                                // So sanh Thoi han
                                if (str_chonHSD == odr1["HanSuDung"].ToString().Trim())
                                {
                                    d_chonDT = d_DT + d_chonDT;
                                    last = true;
                                    first = false;
                                }
                                else
                                {
                                    // Always true here, because this branch requires row > 0.
                                    if (row > 0)
                                    {
                                        if (s_HanSuDung != "") s_HanSuDung += "; ";

                                    }
                                    s_HanSuDung = s_HanSuDung + str_chonTenMDSD + ": " + str_chonHSD;
                                    if (cbSoLe.Checked)
                                    {
                                        if (s_HanSuDung != "") s_HanSuDung = s_HanSuDung + " (" + str_DT.Replace(".", ",") + DVTDienTich + ")";
                                    }
                                    else
                                    {
                                        if (s_HanSuDung != "") s_HanSuDung = s_HanSuDung + " (" + str_DT + DVTDienTich + ")";
                                    }
                                    first = true;
                                    last = false;
                                    dem++;
                                }
                            }
                            else
                            {
                                first = false;
                                last = false;
                                if (row > 0)
                                {
                                    if (s_HanSuDung != "") s_HanSuDung += "; ";
                                }
                                if (row > 0) s_HanSuDung = s_HanSuDung + str_chonTenMDSD + ": " + str_chonHSD;
                            }
                            // Short-circuit matters here. When last is true, the parse is skipped
                            // and d_chonDT keeps the running sum. Otherwise it is reset to this
                            // row's own area.
                            bool bse = last || double.TryParse(odr1["DienTich"].ToString().Trim(), out d_chonDT);
                            str_chonMDSD = odr1["MucDichSuDung"].ToString().Trim();
                            str_chonHSD = odr1["HanSuDung"].ToString().Trim();
                            str_chonTenMDSD = odr1["Ten_LD"].ToString().Trim();
                        }
                        // first is true only if the final row began a new term under an unchanged
                        // purpose. That last group is then written with its area. Otherwise the
                        // last group is written without one.
                        if (first)
                        {
                            if (dem > 0)
                            {
                                if (s_HanSuDung != "") s_HanSuDung += "; ";
                            }
                            s_HanSuDung = s_HanSuDung + str_chonTenMDSD + ": " + str_chonHSD;
                            str_DT = String.Format("{0:0.0}", d_chonDT);
                            if (cbSoLe.Checked)
                            {
                                s_HanSuDung = s_HanSuDung + " (" + str_DT.Replace(".", ",") + DVTDienTich + ")";
                            }
                            else
                                s_HanSuDung = s_HanSuDung + " (" + str_DT + DVTDienTich + ")";

                        }
                        else
                        {
                            if (s_HanSuDung != "") s_HanSuDung += "; ";
                            s_HanSuDung = s_HanSuDung + str_chonTenMDSD + ": " + str_chonHSD;
                        }
                    }

                }
                // Disposes the table taken from the shared data set, so it must not be read again
                // after this point.
                otb.Dispose();
            }
            return s_HanSuDung;
        }

        /// <summary>
        /// cs_DT_CD holds up to three 3-letter codes laid out like "AAA+BBB+CCC". It must have at
        /// least 3 characters, or Substring throws. One code gives "main: LTTXD". Two give "main:
        /// LTTXD; second: SD.". Three give "main: LTTXD; second: CTT; third: SD  ". Example
        /// "AAA+BBB+CCC": main is AAA, the rest after index 4 is "BBB+CCC", the second code is BBB,
        /// the remainder "+CCC" has more than 3 characters, and the third code is CCC.
        /// </summary>
        private string SearchThuaDat(string cs_DT_CD, string cs_DT_SD, string cs_DT_CTT, string cs_DT_LTTXD)
        {
            string s_HanSuDung = "";
            string strMDSD = "";
            string strMDSDC = "";
            string strMDSD2 = "";
            // Order matters here. CTT borrows SD before SD is blanked. So when both are empty, the
            // next lines turn both into runs of 15 spaces.
            if (cs_DT_CTT == "") cs_DT_CTT = cs_DT_SD;
            if (cs_DT_SD == "") cs_DT_SD = "               ";
            if (cs_DT_CTT == "") cs_DT_CTT = "               ";
            // An empty long-term value defaults to "Lâu dài".
            if (cs_DT_LTTXD == "") cs_DT_LTTXD = "Lâu dài";
            strMDSDC = cs_DT_CD.Substring(0, 3);
            cs_DT_CD = cs_DT_CD.Length > 4 ? cs_DT_CD.Substring(4) : "";
            if (cs_DT_CD.Length >= 3) strMDSD = cs_DT_CD.Substring(0, 3);
            if (cs_DT_CD.Length >= 3) cs_DT_CD = cs_DT_CD.Substring(3);
            if (cs_DT_CD.Length > 3) strMDSD2 = cs_DT_CD.Substring(1, 3);
            if (strMDSD2 == "" && strMDSD == "")
            {
                s_HanSuDung = GetTenMucDich(strMDSDC) + ": " + cs_DT_LTTXD;
            }
            else
            {
                string s1 = GetTenMucDich(strMDSD);
                string s2 = GetTenMucDich(strMDSD2);
                if (strMDSD != "" && strMDSD2 == "")
                {
                    s_HanSuDung = GetTenMucDich(strMDSDC) + ": " + cs_DT_LTTXD + "; " + s1 + ": " + cs_DT_SD + ".";
                }
                else
                {
                    s_HanSuDung = GetTenMucDich(strMDSDC) + ": " + cs_DT_LTTXD + "; " + s1 + ": " + cs_DT_CTT;
                    s_HanSuDung = s_HanSuDung + "; " + s2 + ": " + cs_DT_SD + "  ";
                }
            }
            return s_HanSuDung;
        }

        /// <summary>
        /// Parses cs_DT_CD the same way as the four-argument overload. When the second code equals
        /// the main one, it prints areas instead of purpose names. That output is "CTT area unit:
        /// LTTXD; remainder unit: SD".
        /// </summary>
        private string SearchThuaDat(string cs_DT_CD, string cs_DT_SD, string cs_DT_CTT, string cs_DT_LTTXD, double dt_CD, double dt_CTT, double dt_SD)
        {
            string s_HanSuDung = "";
            string strMDSD = "";
            string strMDSDC = "";
            string strMDSD2 = "";
            // Remainder area left after the two parts, rounded to one decimal. Example: 300 - 200
            // - 50 gives 50.
            double d_so_le = dt_CD - dt_CTT - dt_SD;
            d_so_le = Math.Round(d_so_le, 1);
            string _dt_CD = "";
            string _dt_CTT = "";
            string _dt_SD = "";
            string _dt_SD_SL = "";
            // ToString follows the current culture, and cbSoLe then swaps any "." for ",".
            if (cbSoLe.Checked)
            {
                _dt_CD = dt_CD.ToString().Replace(".", ",");
                _dt_CTT = dt_CTT.ToString().Replace(".", ",");
                _dt_SD = dt_SD.ToString().Replace(".", ",");
                _dt_SD_SL = d_so_le.ToString().Replace(".", ",");
            }
            else
            {
                _dt_CD = dt_CD.ToString();
                _dt_CTT = dt_CTT.ToString();
                _dt_SD = dt_SD.ToString();
                _dt_SD_SL = d_so_le.ToString();
            }
            if (cs_DT_CTT == "") cs_DT_CTT = cs_DT_SD;
            if (cs_DT_SD == "") cs_DT_SD = "               ";
            if (cs_DT_CTT == "") cs_DT_CTT = "               ";
            if (cs_DT_LTTXD == "") cs_DT_LTTXD = "Lâu dài";
            strMDSDC = cs_DT_CD.Substring(0, 3);
            cs_DT_CD = cs_DT_CD.Length > 4 ? cs_DT_CD.Substring(4) : "";
            if (cs_DT_CD.Length >= 3) strMDSD = cs_DT_CD.Substring(0, 3);
            if (cs_DT_CD.Length >= 3) cs_DT_CD = cs_DT_CD.Substring(3);
            if (cs_DT_CD.Length > 3) strMDSD2 = cs_DT_CD.Substring(1, 3);
            if (strMDSD2 == "" && strMDSD == "")
            {
                s_HanSuDung = GetTenMucDich(strMDSDC) + ": " + cs_DT_LTTXD;
            }
            else
            {
                // Codes that differ from the main code give the same wording as the four-argument
                // overload.
                if (strMDSD != strMDSDC)
                {
                    string s1 = GetTenMucDich(strMDSD);
                    string s2 = GetTenMucDich(strMDSD2);
                    if (strMDSD != "" && strMDSD2 == "")
                    {
                        s_HanSuDung = GetTenMucDich(strMDSDC) + ": " + cs_DT_LTTXD + "; " + s1 + ": " + cs_DT_SD + ".";
                    }
                    else
                    {
                        s_HanSuDung = GetTenMucDich(strMDSDC) + ": " + cs_DT_LTTXD + "; " + s1 + ": " + cs_DT_CTT;
                        s_HanSuDung = s_HanSuDung + "; " + s2 + ": " + cs_DT_SD + "  ";
                    }
                }
                else
                {
                    s_HanSuDung = _dt_CTT + DVTDienTich + ": " + cs_DT_LTTXD + "; " + _dt_SD_SL + DVTDienTich + ": " + cs_DT_SD;
                }
            }
            return s_HanSuDung;
        }

        /// <summary>
        /// Order matters here. The work table must exist before the update and InsertData run. It
        /// is dropped only after RefreshSoDiaChinh, and the progress bar is reset last.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            pBar.Visible = true;

            CreateTableTmp();

            // Xoa du lieu cu
            try
            {
                // Clears the commune's cadastral book entries. Any exception is swallowed so the
                // rebuild continues.
                bool bse = (oPro.DoSQL("Delete from SoDiaChinh Where MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'"));
               
            }
            catch { }
            // Fills a null HanSuDung with "Lâu dài" for ONT and ODT rows. There is no commune
            // filter and no try block here.
            bool bs = (oPro.DoSQL("Update MucDichSuDung set HanSuDung = 'Lâu dài' Where ( MucDichSuDung = 'ONT' or MucDichSuDung = 'ODT') and HanSuDung is null "));
            InsertData();
            RefreshSoDiaChinh();

            pBar.Value = 0;
            DeleteTableTmp();
            pBar.Visible = false;
            MessageBox.Show("Đã tạo xong thông tin sổ địa chính điện tử !", GlobalDefining.messCaption);
        }

        /// <summary>
        /// The drop is wrapped so that a table that does not exist yet does not stop the create.
        /// The create statement comes from GlobalDefining.strCreateTableMDSD.
        /// </summary>
        private void CreateTableTmp()
        {
            try
            {
                string strSQL = "Drop Table MucDichSuDung";
                bool bse = (oPro.DoSQL(strSQL));
            }
            catch
            {
            }
            bool bse1 = (oPro.DoSQL(GlobalDefining.strCreateTableMDSD));
        }

        /// <summary>
        /// Errors from the drop are ignored, so it can run whether or not the table exists.
        /// </summary>
        private void DeleteTableTmp()
        {   
            try
            {
                string strSQL = "Drop Table MucDichSuDung";
                bool bse = (oPro.DoSQL(strSQL));
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Cuts the parcel number from a fixed offset in the key. Map type "0" starts at index 7.
        /// Type "1" starts at index 7, or at 9 for province code "56". Any other type starts at 9.
        /// Province "82" then forces index 7 whatever the type. Example: type "0" and key
        /// "ABCDEFG123" give "123".
        /// </summary>
        string LayThuTuThua(string str_ThuaDat, string kieuBanDo)
        {
            string thuThua = "";
            if (kieuBanDo == "0")
            {
                if (str_ThuaDat.Length > 7)
                {
                    thuThua = str_ThuaDat.Substring(7);
                }
            }
            else
            {
                if (kieuBanDo == "1")
                {
                    if (GlobalDefining.strMaTinh != "56")
                    {
                        if (str_ThuaDat.Length > 7)
                        {
                            thuThua = str_ThuaDat.Substring(7);
                        }
                    }
                    else
                    {
                        if (str_ThuaDat.Length > 9)
                        {
                            thuThua = str_ThuaDat.Substring(9);
                        }
                    }
                }
                else
                {
                    if (str_ThuaDat.Length > 9)
                    {
                        thuThua = str_ThuaDat.Substring(9);
                    }
                }
            }
            if (GlobalDefining.strMaTinh == "82")
            {
                if (str_ThuaDat.Length > 7)
                {
                    thuThua = str_ThuaDat.Substring(7);
                }
            }
            // A result that is empty, not an int, or zero comes back as a single space.
            int intCheck = 0;
            int.TryParse(thuThua, out intCheck);
            if (intCheck == 0) thuThua = " ";
            return thuThua;
        }

        /// <summary>
        /// Takes the last 6 characters when the key is longer than 7. A failed parse or a zero
        /// becomes a single space.
        /// </summary>
        string LayThuTuThua(string str_ThuaDat)
        {
            string sTen = "";
            if (str_ThuaDat.Length > 7)
            {
                sTen = str_ThuaDat.Substring(str_ThuaDat.Length - 6);
            }
            long intCheck = 0;
            long.TryParse(sTen, out intCheck);
            if (intCheck == 0) sTen = " ";
            return sTen;
        }

        string[] LayChuHo(string str_Ma_CSD)
        {
            // Builds four parallel texts. [0] holds multi-line details, [1] the matching item
            // numbers, [2] short names joined by commas, and [3] the details on one line with
            // &#13;&#10; entities as breaks.
            string[] s = new string[4];
            s[0] = "";
            s[1] = "";
            s[2] = "";
            s[3] = "";
            // The id has its quotes doubled and null becomes "". The result table is stored in the
            // shared oDtb field.
            string strSQL = "select * from DongChuSuDung Where Ma_CSD = '" + (str_Ma_CSD ?? "").Replace("'", "''") + "'";
            oPro.ConnectDB(strSQL);
            if (oPro.oDataSet.Tables.Count > 0)
            {
                // Tren moi dong
                int snguoi = 0;
                oDtb = oPro.oDataSet.Tables[0];
                foreach (DataRow dr in oDtb.Rows)
                {
                    string sDiaChi = "";
                    string sTenNgan = "";
                    string sCMND = "";
                    string strNamSinh = "";
                    // The given name is upper-cased, while the family name is kept as stored.
                    string sTen = dr["Ho"].ToString() + " " + dr["Ten"].ToString().ToUpper();
                    // GioiTinh reads as CoKhong reads it: "True" or a non-zero number gives "Ông",
                    // empty or any other value gives "Bà".
                    bool bGioiTinh = CoKhong(dr["GioiTinh"]);
                    string NAMSINH = "";
                    if (bGioiTinh)
                    {
                        strNamSinh = "Ông ";
                        sTenNgan = "ông ";
                    }
                    else
                    {
                        strNamSinh = "Bà ";
                        sTenNgan = "bà ";
                    }
                    if (dr["SoCMND"].ToString().Trim() != "")
                    {
                        sCMND = " CMND số: " + dr["SoCMND"].ToString().Trim();
                    }
                    if (dr["NAMSINH"].ToString().Trim() != "") NAMSINH = ", năm sinh " + dr["NAMSINH"].ToString().Trim();
                    string sSoNha = dr["DiaChi"].ToString().Trim();
                    // The compare ignores case, via ToLower. A "xâm canh" address uses
                    // DiaChiXamCanh alone. Other addresses become "SoNha DiaChi, commune name".
                    if (sSoNha.ToLower() == "xâm canh")
                    {
                        sDiaChi = dr["DiaChiXamCanh"].ToString().Trim();
                    }
                    else
                    {
                        sDiaChi = sSoNha;
                        sSoNha = dr["SoNha"].ToString().Trim();
                        if (sSoNha != "")
                        {
                            sDiaChi = sSoNha + " " + sDiaChi;
                        }
                        sDiaChi = sDiaChi + ", " + strTenXa.Trim();
                    }
                    if (s[0] != "")
                    {
                        s[0] = s[0] + "\r\n";
                        s[1] = s[1] + "\r\n";
                        s[3] = s[3] + "\r\n";
                    }
                    // snguoi counts rows already written. The second row is labelled 2.3, the
                    // third 2.4 and the fourth 2.5. Later rows get no label.
                    if (snguoi == 1)
                    {
                        s[0] = s[0] + " Người thứ ba";
                        s[1] = s[1] + "2.3";
                        s[3] = s[3] + "&#13;&#10;2.3 Người thứ ba";
                    }
                    if (snguoi == 2)
                    {
                        s[0] = s[0] + " Người thứ bốn";
                        s[1] = s[1] + "2.4";
                        s[3] = s[3] + "&#13;&#10;2.4 Người thứ bốn";
                    }
                    if (snguoi == 3)
                    {
                        s[0] = s[0] + " Người thứ năm";
                        s[1] = s[1] + "2.5";
                        s[3] = s[3] + "&#13;&#10;2.5 Người thứ năm";
                    }
                    // s[0] is non-empty for every row after the first, so only the first row skips
                    // the leading break and the "Tên:" prefix in s[3].
                    if (s[0] != "")
                    {
                        s[0] = s[0] + "\r\n - Tên: " + strNamSinh + sTen + NAMSINH;
                        s[2] = s[2] + ", " + sTenNgan + sTen;
                        s[1] = s[1] + " \r\n";
                        s[3] = s[3] + "&#13;&#10;Tên: " + strNamSinh + sTen + NAMSINH;
                    }

                    else
                    {
                        s[0] = s[0] + " - Tên: " + strNamSinh + sTen + NAMSINH;
                        // The first row sets s[2] directly, and later rows add ", name" to it.
                        s[2] = sTenNgan + sTen;
                        s[3] = s[3] + strNamSinh + sTen + NAMSINH;
                    }
                    s[0] = s[0] + "\r\n - Giấy tờ pháp nhân hoặc nhân thân:  " + sCMND;
                    s[0] = s[0] + "\r\n - Địa chỉ: " + sDiaChi;
                    // Together with the label and its break, these blank lines give s[1] exactly
                    // as many line breaks per row as s[0]. So the item numbers stay lined up with
                    // the detail lines.
                    s[1] = s[1] + " \r\n";
                    s[1] = s[1] + " \r\n";
                    if (sCMND != "") s[3] = s[3] + ", " + sCMND;
                    if (sDiaChi != "") s[3] = s[3] + ", Địa chỉ: " + sDiaChi;
                    snguoi++;
                }
            }
            return s;
        }

        /// <summary>
        /// Returns the phrase that joins a spouse to the holder. The prefix is "và", or "Và" when
        /// cbBa is unchecked. GT true picks wife wording and false picks husband wording.
        /// cbVTongHop wins over cbBaTongHop. Example: GT true, cbBa checked and both TongHop boxes
        /// unchecked give "và bà".
        /// </summary>
        string VCChuHo(bool GT)
        {
            string str = "bà";
            string sBa = "và";
            if (!cbBa.Checked) sBa = "Và";
            if (GT)
            {
                if (cbVTongHop.Checked)
                {
                    str = "vợ";
                }
                else
                {
                    if (cbBaTongHop.Checked)
                    {
                        str = "vợ là bà";
                    }
                    else
                    {
                        str = "bà";
                    }
                }
            }
            else
            {
                if (cbVTongHop.Checked)
                {
                    str = "chồng";
                }
                else
                {
                    if (cbBaTongHop.Checked)
                    {
                        str = "chồng là bà";
                    }
                    else
                    {
                        str = "ông";
                    }
                }
            }
            str = sBa + " " + str;
            return str;
        }

        /// <summary>
        /// Maps each listed three-letter code to "NCQ" by plain substring replace. "NTC" becomes
        /// "NCQ", and a code that is not listed passes through unchanged. An empty input returns
        /// "CNQ-KTT", and a null input throws at Replace.
        /// </summary>
        string LayMaDoiTuong(string sDoiTuong)
        {
            string strMa = "CNQ-KTT";
            sDoiTuong = sDoiTuong.Replace("NCN", "NCQ").Replace("NTC", "NCQ").Replace("NTA", "NCQ");
            sDoiTuong = sDoiTuong.Replace("NCD", "NCQ").Replace("NTK", "NCQ").Replace("NGV", "NCQ");
            sDoiTuong = sDoiTuong.Replace("NTB", "NCQ").Replace("NTL", "NCQ").Replace("NCA", "NCQ");
            if (sDoiTuong != "") strMa = sDoiTuong;
            return strMa;
        }

    }
}
