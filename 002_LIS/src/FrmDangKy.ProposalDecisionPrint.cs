/*
 * Builds a ToTrinh or QuyetDinh Word document for one land parcel and opens it. FrmToTrinh reads
 * the parcel and its owner from the joined ChuSD and ThuaDat tables, then turns the row into
 * display strings: names with their forms of address, addresses, land use, term of use, origin and
 * a padded SoGCN. It picks a .dot template from its two flags and the district code, then replaces
 * each MERGEFIELD it recognises with one of those strings. The result is saved under the startup
 * folder and opened. GetThoiHanSuDung splits a combined Ma_MDSD code into up to three land-type
 * codes and writes one term-of-use entry for each.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// The four print buttons differ only in the two flags. The first picks a ToTrinh (true) or
        /// QuyetDinh (false) document, and the second picks the template group whose names end in 7
        /// (true) or the other group (false).
        /// </summary>
        private void cmdInToTrinh_Click(object sender, EventArgs e)
        {
            FrmToTrinh(true, true);
        }
        private void cmdInToTrinhThau_Click(object sender, EventArgs e)
        {
            FrmToTrinh(true, false);
        }

        private void cmdInQuyetDinh_Click(object sender, EventArgs e)
        {
            FrmToTrinh(false, true);
        }

        private void cmdInQuyetDinhThau_Click(object sender, EventArgs e)
        {
            FrmToTrinh(false, false);
        }

        /// <summary>
        /// Reads the parcel identified by strSoTo and strSoThua in the current commune, fills the
        /// template's merge fields from that row, saves the document and opens it. If no row
        /// matches, no document is made. Once the try has been entered, the finally block closes
        /// the command, the reader and the connection on every path, including exceptions thrown by
        /// Word.
        /// </summary>
        private void FrmToTrinh(bool blnToTrinh, bool blnCoCap)
        {
            string strNoiDung, strNoiDung5;
            string strTenCSD, strDCChu;
            string strGhiChu, strSoPhatHanh;
            string strMucDichBangChu;
            double iDienTich, iDienTich2, iDienTichTho, iDienTichPhapLy;
            string strPath, strFileName;
            object strHoSo;
            Microsoft.Office.Interop.Word.Field oField;
            Microsoft.Office.Interop.Word.Range oRange;
            oCommand = new OleDbCommand();
            // The connection is opened before the try, so the finally block only covers the code
            // after a successful Open.
            oProcessDB.oConnect.Open();
            try
            {
            // Lay du lieu thua dat
            sSQL = "select  * from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";
            // OleDb binds "?" markers by position, not by name, so the three AddWithValue calls
            // below must stay in the same order as the markers in this SQL.
            sSQL = sSQL + " and a.Ma_Xa = ?";
            sSQL = sSQL + " and SH_BD = ? and Ma_Thua = ?";
            oCommand = new OleDbCommand(sSQL, oProcessDB.oConnect);
            // A null commune code is passed as an empty string, which then matches no row instead
            // of being sent as a null parameter.
            oCommand.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa ?? "");
            oCommand.Parameters.AddWithValue("@SH_BD", strSoTo);
            oCommand.Parameters.AddWithValue("@Ma_Thua", strSoThua);

            // Only the first matching row is used. The reader must stay open and on this row
            // through the whole merge loop, because several fields (Nam_Sinh, So_CMND, CMNDVC,
            // Ma_Thua, SH_BD) and the output file name are read from it directly.
            oReader = oCommand.ExecuteReader();
            string strHo_Ten, strHo_Ten2, strHoOngBa, strHoOngBa2;
            string strMaMDSD, strDia_DanhO, strDiaChi1;
            string strGTDD, strGTDD2, strChu3;
            if(oReader.Read())
            {
                // strHo_Ten2 holds the second person's name. When it is empty, every "(bà)" or
                // "(ông)" variant and the " - second person" suffix below are left out.
                strTenCSD = oReader["Ho_CSD"].ToString() + " " + oReader["Ten_CSD"].ToString();
                strHo_Ten2 = oReader["HO_TEN(V/C)"].ToString().Trim();
                strHoOngBa = "hộ ông";
                strGTDD = "Số CMND";
                strGTDD2 = "Số CMND";
                strHoOngBa2 = "Hộ ông";
                strChu3 = "Ông";
                string strDCChu2 = "bà";
                strDCChu = "";
                strNoiDung5 = "";
                strNoiDung = "";
                strGhiChu = "";
                strSoPhatHanh = "";
                iDienTich = 0;
                iDienTichTho = 0;
                iDienTich2 = 0;
                iDienTichPhapLy = 0;

                // TryParse sets the area to 0 when the column is empty or not a number, so a
                // missing area prints as 0 instead of throwing.
                double.TryParse(oReader["Dien_Tich"].ToString(), out iDienTich);
                double.TryParse(oReader["DienTichTho"].ToString(), out iDienTichTho);
                double.TryParse(oReader["DienTich2"].ToString(), out iDienTich2);
                double.TryParse(oReader["DienTichPhapLy"].ToString(), out iDienTichPhapLy);

                strMucDichBangChu = "";
                DocSo oDocSo = new DocSo();
                // The text DocSoThanhChu returns for the parsed total area is what fills the
                // DienTichBangChu field.
                strMucDichBangChu = oDocSo.DocSoThanhChu(iDienTich.ToString()).Trim();
                // A Ma_MDSD longer than four characters is a combined code such as "AAA+BBB". Its
                // term and origin are built per land type; a short code uses HanSuDung as it
                // stands.
                if (oReader["Ma_MDSD"].ToString().Trim().Length > 4)
                {
                    strNoiDung5 = GetThoiHanSuDung(oReader["Ma_MDSD"].ToString().Trim(), oReader["HanSuDung"].ToString().Trim(), oReader["HanSuDung2"].ToString().Trim(), oReader["HanSuDungDatO"].ToString().Trim(), iDienTich, iDienTichTho, iDienTich2);
                    strNoiDung = BuildOriginDescription(oReader["Ma_MDSD"].ToString().Trim(), oReader["NguonGocDatO"].ToString().Trim(), oReader["NguonGocTat"].ToString().Trim(), oReader["NguonGocTat2"].ToString().Trim(), iDienTich, iDienTichTho, iDienTich2);
                }
                else
                {
                    strNoiDung5 = oReader["HanSuDung"].ToString().Trim();
                    // The decimal point is swapped for a comma, so an area of 125.5 prints as
                    // "125,5" followed by the unit text in strDonViDienTich.
                    strNoiDung = GetOriginName(oReader["NguonGocTat"].ToString().Trim()) + " " + iDienTich.ToString().Replace(".", ",") + strDonViDienTich;
                }

                // The ID-paper labels become "Số " plus the paper type from the row, replacing the
                // "Số CMND" defaults set above.
                strGTDD = "Số " + oReader["LoaiGiayTo1"].ToString().Trim();
                strGTDD2 = "Số " + oReader["LoaiGiayTo2"].ToString().Trim();
                strGhiChu = oReader["GhiChu"].ToString().Trim();
                strSoPhatHanh = oReader["SoPhatHanhGCN"].ToString().Trim();
                if (strGhiChu.Trim() == "") strGhiChu = " ";
                // An empty or "0" SoPhatHanhGCN is replaced by one space, so the field prints
                // blank instead of showing 0.
                if (strSoPhatHanh.Trim() == "" || strSoPhatHanh.Trim() == "0") strSoPhatHanh = " ";
                // CHUHO and Gioi_Tinh are parsed with Convert.ToBoolean, which accepts only "True"
                // or "False" text. An empty column throws FormatException, and the finally block
                // then cleans up.
                if (Convert.ToBoolean(oReader["CHUHO"].ToString()))
                {
                    // For a household, the gender stored on the row decides whether the man or the
                    // woman is named first. strDCChu2 holds the form of address for the second
                    // person.
                    if (Convert.ToBoolean(oReader["Gioi_Tinh"].ToString()))
                    {
                        if (strHo_Ten2 != "")
                        {
                            strHoOngBa = "hộ ông (bà)";
                            strHoOngBa2 = "Hộ ông (bà)";
                        }
                        else
                        {
                            strHoOngBa = "hộ ông";
                            strHoOngBa2 = "Hộ ông";
                        }
                        strChu3 = "ông";
                        strDCChu2 = "bà";
                    }

                    else
                    {
                        if (strHo_Ten2 != "")
                        {
                            strHoOngBa = "hộ bà (ông)";
                            strHoOngBa2 = "Hộ bà (ông)";
                        }
                        else
                        {
                            strHoOngBa = "hộ bà";
                            strHoOngBa2 = "Hộ bà";
                        }
                        strChu3 = "bà";
                        strDCChu2 = "ông";
                    }
                    strDCChu = "hộ ";
                }
                else
                {
                    // For an individual, gender comes from the chkGioiTinhCSD checkbox on the
                    // form, not from the row.
                    if (strHo_Ten2 != "")
                    {
                        if (chkGioiTinhCSD.Checked)
                        {
                            strHoOngBa = "ông (bà)";
                            strHoOngBa2 = "Ông (bà)";
                            strDCChu2 = "bà";
                            strChu3 = "ông";
                        }
                        else
                        {
                            strHoOngBa = "bà (ông)";
                            strHoOngBa2 = "Bà (ông)";
                            strDCChu2 = "ông";
                            strChu3 = "bà";
                        }
                    }
                    else
                    {
                        if (chkGioiTinhCSD.Checked)
                        {
                            strHoOngBa = "ông";
                            strHoOngBa2 = "Ông";
                            strDCChu2 = "bà";
                            strChu3 = "ông";
                        }
                        else
                        {
                            strHoOngBa = "bà";
                            strHoOngBa2 = "Bà";
                            strDCChu2 = "ông";
                            strChu3 = "bà";
                        }
                    }
                    strDCChu = "";
                }
                // Example: a household with a male head and a second name gives "hộ ông " +
                // strTenCSD + " - bà " + strHo_Ten2. Without a second name it gives "hộ ông " +
                // strTenCSD.
                strHo_Ten = strChu3 + " " + strTenCSD;
                if (strHo_Ten2.Trim() != "")
                {
                    strHo_Ten = strDCChu + strHo_Ten + " - " + strDCChu2+ " " + strHo_Ten2;
                }
                else
                {
                    strHo_Ten = strDCChu + strHo_Ten;
                }
                strDia_DanhO = oReader["Dia_DanhO"].ToString().Trim();
                // Three spellings of "Xâm canh" are matched by hand. For them, the raw Dia_Chi
                // column is used; any other place name gets SoNha in front and the commune address
                // after a comma.
                if (strDia_DanhO == "Xâm canh" || strDia_DanhO == "Xâm Canh" || strDia_DanhO == "xâm canh")
                {
                    strDia_DanhO = oReader["Dia_Chi"].ToString();
                }
                else
                {
                    if (oReader["SoNha"].ToString() != "") strDia_DanhO = oReader["SoNha"].ToString() + " " + strDia_DanhO;
                    strDia_DanhO = strDia_DanhO + ", " + sDiaChiXa;
                }
                strDiaChi1 = oReader["Dia_Danh"].ToString().Trim() + ", " + sDiaChiXa;
                strMaMDSD = oReader["Ma_MDSD"].ToString().Trim();
                string strDT = oReader["Dien_Tich"].ToString().Trim();

                // A code under four characters is looked up as a single land-type name. A code of
                // four or more goes to BuildAreaDescription with the three areas. An empty code
                // prints as a row of dots to be filled in by hand.
                if (strMaMDSD != "")
                {
                    if (strMaMDSD.Length < 4)
                    {
                        strMaMDSD = GetLandTypeName(oReader["Ma_MDSD"].ToString().Trim()).Trim();
                    }
                    else
                    {
                        strMaMDSD = BuildAreaDescription(strMaMDSD, iDienTich, iDienTichTho, iDienTich2);
                    }
                }
                else
                {
                    strMaMDSD = " . . . . . . . . . . . . ";
                }

                if (strDT == "") strDT = " . . . ";
                string strSoGCN = oReader["SoGCN"].ToString().Trim();
                string strNoiCap = oReader["NoiCapGCN"].ToString().Trim();
                // SoGCN is zero-padded to five digits after NoiCapGCN. For example, 7 gives NoiCap
                // + "00007", 123 gives NoiCap + "00123", and 12345 or more is appended unpadded.
                // Non-numeric text parses to 0 and gives "00000".
                int iSo = 0;
                int.TryParse(strSoGCN, out iSo);
                if (iSo < 10)
                {
                    strSoGCN = strNoiCap + "0000" + iSo;
                }
                else if (iSo < 100)
                {
                    strSoGCN = strNoiCap + "000" + iSo;
                }
                else if (iSo < 1000)
                {
                    strSoGCN = strNoiCap + "00" + iSo;
                }
                else if (iSo < 10000)
                {
                    strSoGCN = strNoiCap + "0" + iSo;
                }
                else
                {
                    strSoGCN = strNoiCap + iSo;
                }
                // These blanks become runs of spaces, so the merged document keeps a gap where the
                // value would be instead of closing up the text.
                if (strHo_Ten2.Trim() == "") strHo_Ten2 = "       ";
                if (strNoiDung5.Trim() == "") strNoiDung5 = "              ";
                if (strGhiChu.Trim() == "") strGhiChu = "                              ";
                // Word runs hidden. It is only made visible through the saved file opened at the
                // end.
                oWordApp = new Microsoft.Office.Interop.Word.Application();
                oWordDoc = null;
                oWordApp.Visible = false;

                oWordDoc = oWordApp.Documents.Add(ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
                object Template = Application.StartupPath + @"\Template\ToTrinh.dot";
                // Template choice: ToTrinh7 when blnCoCap is set. Otherwise ToTrinh5 for district
                // code "691" and ToTrinhGiaoDat for any other district.
                if(blnCoCap) 
                {
                    Template =  Application.StartupPath + @"\Template\ToTrinh7.dot";
                }
                else
                {
                    if (GlobalDefining.strMaHuyen == "691")
                    {
                        Template=Application.StartupPath + @"\Template\ToTrinh5.dot";
                    }
                    else
                    {
                        Template = Application.StartupPath + @"\Template\ToTrinhGiaoDat.dot";
                    }
                }
                
                // For a QuyetDinh document the choice above is replaced: QuyetDinh7 when blnCoCap
                // is set, QuyetDinh for district "691", and QuyetDinh5 otherwise.
                if(!blnToTrinh)
                {
                    if (blnCoCap)
                    {
                        Template = Application.StartupPath + @"\Template\QuyetDinh7.dot";
                    }
                    else
                    {
                        if (GlobalDefining.strMaHuyen == "691")
                        {
                            Template = Application.StartupPath + @"\Template\QuyetDinh.dot";
                        }
                        else
                        {
                            Template = Application.StartupPath + @"\Template\QuyetDinh5.dot";
                        }
                    }
                }
                // The template path is passed by ref as an object because the Word interop
                // Documents.Add signature needs it. Each template field is then read from this new
                // document.
                oWordDoc = oWordApp.Documents.Add(ref Template, ref oMissingValue, ref oMissingValue, ref oMissingValue);
                int iField = 0;
                // iField only counts the fields visited; nothing else reads it.
                foreach (Microsoft.Office.Interop.Word.Field oField_loopVariable in oWordDoc.Fields)
                {
                    oField = oField_loopVariable;
                    iField = iField + 1;

                    oRange = oField.Code;
                    string strText = oRange.Text;

                    // Only MERGEFIELD codes are handled. Every other field type is left in the
                    // document unchanged.
                    if (strText.StartsWith(" MERGEFIELD"))
                    {
                        int iEndMerge = strText.IndexOf("\\");
                        // A " MERGEFIELD" code begins with a space and the 10-letter keyword, so
                        // the name starts at index 11 and runs to the first backslash switch, or to
                        // the end of the code text where the field has none.
                        if (iEndMerge < 0) iEndMerge = strText.Length;
                        string fieldName = strText.Substring(11, iEndMerge - 11);
                        fieldName = fieldName.Trim();
                        // replace the field with the appropriate data
                        if (fieldName == "Ngay")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(DateTime.Now.Day.ToString());
                        }
                        if (fieldName == "Thang")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(DateTime.Now.Month.ToString());
                        }
                        if (fieldName == "Nam")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(DateTime.Now.Year.ToString());
                        }
                        if (fieldName == "HoTen")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strTenCSD);
                        }
                        if (fieldName == "HoVaTen")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strTenCSD);
                        }
                        if (fieldName == "HoVaTen2Nguoi")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strHo_Ten);
                        }
                        if (fieldName == "HoTen2Nguoi")
                        {
                            oField.Select();
                            // strHo_Ten2 may by now hold padding spaces, so the Trim check decides
                            // whether the " - second person" form is used.
                            if (strHo_Ten2.Trim() != "")
                            {
                                oWordApp.Selection.TypeText(strTenCSD + " - " + strHo_Ten2);
                            }
                            else
                                oWordApp.Selection.TypeText(strTenCSD);
                        }
                        // These fields get strHo_Ten2 as it stands, so an empty second name prints
                        // as the padding spaces set before the loop.
                        if (fieldName == "HoVaTen2" || fieldName == "HoTen2")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strHo_Ten2);
                        }
                        if (fieldName == "HoOngBa")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strHoOngBa);
                        }
                        if (fieldName == "HoOngBa2")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strHoOngBa2);
                        }
                        if (fieldName == "SinhNam")
                        {
                            oField.Select();
                            // Nam_Sinh is read from the open reader at merge time, not copied to a
                            // local beforehand.
                            if (oReader["Nam_Sinh"].ToString().Trim() != "")
                            {
                                oWordApp.Selection.TypeText(oReader["Nam_Sinh"].ToString().Trim());
                            }
                            else
                            {
                                oWordApp.Selection.TypeText("    ");
                            }
                        }
                        if (fieldName == "DiaChiChu")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strDia_DanhO);
                        }
                        if (fieldName == "DiaChi")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strDia_DanhO);
                        }
                        // CMND and SoGiayTo are aliases. Both print the paper label plus So_CMND,
                        // or a dotted blank when the number is empty.
                        if (fieldName == "CMND" || fieldName == "SoGiayTo")
                        {
                            oField.Select();
                            if (oReader["So_CMND"].ToString().Trim() != "")
                            {
                                oWordApp.Selection.TypeText(strGTDD + " " + oReader["So_CMND"].ToString().Trim());
                            }
                            else
                            {
                                oWordApp.Selection.TypeText(" . . . . . . . . ");
                            }
                        }
                        if (fieldName == "CMND2" || fieldName == "SoGiayTo2")
                        {
                            oField.Select();
                            if (oReader["CMNDVC"].ToString().Trim() != "")
                            {
                                oWordApp.Selection.TypeText(strGTDD2 + " " + oReader["CMNDVC"].ToString().Trim());
                            }
                            else
                            {
                                oWordApp.Selection.TypeText("      ");
                            }
                        }
                        if (fieldName == "SinhNam2")
                        {
                            oField.Select();
                            if (oReader["NamSinhVC"].ToString().Trim() != "")
                            {
                                oWordApp.Selection.TypeText("Năm sinh " + oReader["NamSinhVC"].ToString().Trim());
                            }
                            else
                            {
                                oWordApp.Selection.TypeText("        ");
                            }
                        }
                        if (fieldName == "ThuaDat")
                        {
                            oField.Select();
                            if (oReader["Ma_Thua"].ToString().Trim() != "")
                            {
                                oWordApp.Selection.TypeText(oReader["Ma_Thua"].ToString().Trim());
                            }
                            else
                            {
                                oWordApp.Selection.TypeText(" . . . . . ");
                            }
                        }
                        if (fieldName == "ToBanDo")
                        {
                            oField.Select();
                            if (oReader["SH_BD"].ToString().Trim() != "")
                            {
                                oWordApp.Selection.TypeText(oReader["SH_BD"].ToString().Trim());
                            }
                            else
                            {
                                oWordApp.Selection.TypeText(" . . . . . ");
                            }
                        }
                        // DienTich prints the raw column text with the point changed to a comma,
                        // not the parsed double, so the stored digits are kept. An empty area
                        // shows " . . . ".
                        if (fieldName == "DienTich")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strDT.Replace(".", ","));
                        }
                        if (fieldName == "DienTichBangChu")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strMucDichBangChu);
                        }
                        if (fieldName == "MDSD")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strMaMDSD);
                        }
                        if (fieldName == "MucDichSuDung")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strMaMDSD);
                        }
                        if (fieldName == "NguonGoc")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strNoiDung);
                        }
                        if (fieldName == "ThoiHanSuDung")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strNoiDung5);
                        }
                        if (fieldName == "DiaChiDat")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strDiaChi1);
                        }
                        if (fieldName == "GhiChu")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strGhiChu);
                        }
                        if (fieldName == "SoPhatHanh")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strSoPhatHanh);
                        }
                        if (fieldName == "TenXa")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(sTenXaDayDu);
                        }
                        if (fieldName=="TenXaDayDu")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(sTenXaDayDu);
                        }
                        // TenXa2 prints sTenCoQuan in upper case, not the commune name used by
                        // TenXa.
                        if (fieldName == "TenXa2")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(sTenCoQuan.ToUpper());
                        }
                        if (fieldName == "TenHuyen")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(sTenHuyen);
                        }
                        if (fieldName == "TenHuyenDayDu")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(sTenHuyenDayDu);
                        }
                        if (fieldName == "TenHuyenDayDu2")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(sTenHuyenDayDu.ToUpper());
                        }
                        if (fieldName == "SoGCN")
                        {
                            oField.Select();
                            oWordApp.Selection.TypeText(strSoGCN);
                        }
                    }
                }
                
                // Output goes to StartupPath\<Ma_Xa>\ToTrinhQuyetDinh, named
                // "<SH_BD>-<Ma_Thua>-ToTrinh.doc" or "-QuyetDinh.doc". Printing the same parcel
                // again writes to the same path.
                strPath = Application.StartupPath + @"\" + GlobalDefining.strMaXa+ @"\ToTrinhQuyetDinh\";
                strFileName = oReader["SH_BD"].ToString().Trim() + "-" + oReader["Ma_Thua"].ToString().Trim();
                strHoSo= strPath + "\\"+strFileName +"-ToTrinh.doc";
                if(!blnToTrinh) strHoSo = strPath + "\\" + strFileName + "-QuyetDinh.doc";
                // SaveAs needs the folder to exist, so it is created on first use for each
                // commune.
                if (!System.IO.Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ToTrinhQuyetDinh\"))
                {
                    System.IO.DirectoryInfo oInfo = System.IO.Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ToTrinhQuyetDinh\");
                }

                ((Microsoft.Office.Interop.Word._Document)oWordDoc).SaveAs(ref strHoSo, ref oMissingValue,
                        ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                        ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                        ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
                ((Microsoft.Office.Interop.Word._Document)oWordDoc).Close(ref oDoNotSave, ref oMissingValue, ref oMissingValue);
                // The document has already been saved, so it is closed without saving again. Word
                // is then quit and both COM objects are released, so no hidden Word instance stays
                // running after the method returns.
                oWordApp.Visible = false;
                ((Microsoft.Office.Interop.Word._Application)oWordApp).Quit(ref oMissingValue, ref oMissingValue, ref oMissingValue);
                int i = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordApp);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordDoc);
                // Process.Start opens the saved file with the application the shell associates
                // with .doc files.
                if (blnToTrinh) 
                {
                    System.Diagnostics.Process p;
                    p = System.Diagnostics.Process.Start(strPath + "\\" + strFileName + "-ToTrinh.doc");
                }
                else
                {
                    System.Diagnostics.Process p;
                    p = System.Diagnostics.Process.Start(strPath + "\\" + strFileName + "-QuyetDinh.doc");
                }
            }
            }
            finally
            {
            // These run whether or not a row was found, and also when an exception is thrown
            // above, so the connection opened at line 49 is always closed.
            oCommand.Dispose();
            // The null check covers a failure before ExecuteReader assigned the reader.
            if (oReader != null) oReader.Close();
            oProcessDB.oConnect.Close();
            }
        }
        /// <summary>
        /// Builds the term-of-use text for a combined land-use code. The code is one, two or three
        /// 3-letter land-type codes, each after a one-character separator. The areas are the total,
        /// the ở area (sDTTHO) and the second area (sDTS), and each area is printed with a comma
        /// decimal and the strDonViDienTich unit.
        /// </summary>
        private string GetThoiHanSuDung(string sNhomSD, string sThoiHan, string sThoiHan2, string sThoiHan3, double sTongDT, double sDTTHO, double sDTS)
        {
            // xac dinh thoi han su dung
            string strThoiHanTMP = "";
            string strThoiHan = "";
            string strThoiHanS = "";
            string strThoiHanT = "";
            // Remaining area is the total minus the two parts, rounded to one decimal. For
            // example, 300 - 200 - 0 gives 100, and 250.55 - 100 - 50 gives 100.6.
            double dblDTConLai = sTongDT - sDTTHO - sDTS;
            dblDTConLai = Math.Round(dblDTConLai, 1);
            string strDTTho = sDTTHO.ToString().Replace(".", ",");
            string strDTConLai = dblDTConLai.ToString().Replace(".", ",");
            // An empty second term falls back to the first before any padding is applied. An empty
            // sThoiHan3 becomes "Lâu dài".
            if (sThoiHan2 == "") sThoiHan2 = sThoiHan;
            if (sThoiHan == "") sThoiHan = "               ";
            if (sThoiHan2 == "") sThoiHan2 = "               ";
            if (sThoiHan3 == "") sThoiHan3 = "Lâu dài";
            // The caller only passes codes longer than four characters, so Substring(0, 3) and
            // Substring(4) cannot run past the end.
            strThoiHan = sNhomSD.Substring(0, 3);
            sNhomSD = sNhomSD.Substring(4);
            if (sNhomSD.Length >= 3) strThoiHanS = sNhomSD.Substring(0, 3);
            if (sNhomSD.Length >= 3) sNhomSD = sNhomSD.Substring(3);
            // The third code starts one character after the second, skipping the separator.
            // "AAA+BBB+CCC" gives "AAA", "BBB" and "CCC"; "AAA+BBB" leaves the third empty.
            if (sNhomSD.Length > 3) strThoiHanT = sNhomSD.Substring(1, 3);

            // A single code, for example "AAA+" plus one stray character, prints as that land type
            // followed by sThoiHan3.
            if (strThoiHanT == "" && strThoiHanS == "")
            {
                strThoiHanTMP = GetLandTypeName(strThoiHan) + ": " + sThoiHan3;
            }
            else if (strThoiHanS != strThoiHan)
            {
                string sTenLoaiDatS = GetLandTypeName(strThoiHanS);
                string sTenLoaiDatT = GetLandTypeName(strThoiHanT);
                // With two different codes, the first gets sThoiHan3 and the second gets sThoiHan.
                // With three codes, the second gets sThoiHan2 and the third gets sThoiHan.
                if (strThoiHanS != "" && strThoiHanT == "")
                {
                    strThoiHanTMP = GetLandTypeName(strThoiHan) + ": " + sThoiHan3 + "; " + sTenLoaiDatS + ": " + sThoiHan;
                }
                else
                {
                    strThoiHanTMP = GetLandTypeName(strThoiHan) + ": " + sThoiHan3 + "; " + sTenLoaiDatS + ": " + sThoiHan2;
                    strThoiHanTMP = strThoiHanTMP + "; " + sTenLoaiDatT + ": " + sThoiHan + "  ";
                }
            }
            else
            {
                // When the second code repeats the first, for example "AAA+AAA", the text is split
                // by area instead of by land type. The sDTTHO part gets sThoiHan3 and the
                // remaining area gets sThoiHan, for example "200" + unit + ": Lâu dài; 100" + unit
                // + ": " + sThoiHan. Any third code is ignored here.
                strThoiHanTMP = strDTTho + strDonViDienTich + ": " + sThoiHan3 + "; " + strDTConLai + strDonViDienTich + ": " + sThoiHan;
            }
            return strThoiHanTMP;
        }
    }
}
