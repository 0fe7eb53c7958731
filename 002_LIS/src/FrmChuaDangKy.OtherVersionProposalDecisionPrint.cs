/*
 * Builds a Word document for one land parcel from a template and saves it, then opens it. A button
 * handler passes two flags to FileTTH. FileTTH reads the owner and parcel row matching the form's
 * map sheet and parcel numbers and turns its columns into display text, with help from
 * getMDSDfromStringLoaiDat. It then chooses a template and replaces each MERGEFIELD in the new
 * document with that text. The result is saved under the commune's ToTrinhQuyetDinh folder. The
 * work relies on form fields shared with the rest of the class: the OleDb command, reader and
 * connection, the Word application and document, and the interop placeholders missing and save.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Data.OleDb;
using LIS.Components;
using System.IO;
namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// The four handlers differ only in the flags they pass. The first flag picks the proposal
        /// template and "-ToTrinh" file suffix when true, or the decision template and "-QuyetDinh"
        /// suffix when false. The second flag picks the numbered-7 templates when true.
        /// </summary>
        private void cmdToTrinhDuocGiaoDat_Click(object sender, EventArgs e)
        {
            FileTTH(true, false);
        }
        private void cmdQuyetDinhDuocGiaoDat_Click(object sender, EventArgs e)
        {
            FileTTH(false, false);
        }
        private void cmdToTrinhDuocCapGCN_Click(object sender, EventArgs e)
        {
            FileTTH(true, true);
        }
        private void cmdQuyetDinhDuocCapGCN_Click(object sender, EventArgs e)
        {
            FileTTH(false, true);
        }
        /// <summary>
        /// Despite its name, blnDuocCapGCN is true for proposals and false for decisions, and
        /// blnGiayDanhGiaTacDongMT is true for the certificate buttons, false for land allocation.
        /// </summary>
        private void FileTTH(bool blnDuocCapGCN, bool blnGiayDanhGiaTacDongMT)
        {
            bcmd = new OleDbCommand();
            // The connection is opened before the try, so if Open throws, the finally block below
            // never runs.
            mdbCN.oConnect.Open();
            try
            {
            // OleDb binds parameters by position, not by name. The three values added below must
            // therefore stay in the same order as the ? marks: commune code, map sheet number,
            // parcel number.
            strSql = "select  * from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD  ";
            strSql = strSql + " and a.Ma_Xa = ?";
            strSql = strSql + " and SH_BD = ? and Ma_Thua = ?";

            bcmd = new OleDbCommand(strSql, mdbCN.oConnect);
            double dblSoToBanDo = 0;
            double dblSoThua = 0;
            // Text that fails to parse leaves 0 in the variable, and 0 is then sent as the sheet
            // or parcel number. If no row matches, the if below is skipped: no document is made
            // and the user sees nothing.
            double.TryParse(strSoToBanDo, out dblSoToBanDo);
            double.TryParse(strSoThua, out dblSoThua);
            // A null commune code is sent as an empty string, so the command is always given a
            // value.
            bcmd.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa ?? "");
            bcmd.Parameters.AddWithValue("@SH_BD", dblSoToBanDo);
            bcmd.Parameters.AddWithValue("@Ma_Thua", dblSoThua);
            brd = bcmd.ExecuteReader();
            // Only the first matching row is used. The reader stays open until the finally,
            // because the merge loop still reads columns from it.
            if (brd.Read())
            {
                // strHoTenChu is the owner's family part and given name joined by a space.
                // strHoTen2 holds a second person's name. When strHoTen2 is not empty, the labels
                // below name two people.
                string strHoTenChu = brd["Ho_CSD"].ToString() + " " + brd["Ten_CSD"].ToString();
                string strHoTen2 = brd["HO_TEN(V/C)"].ToString().Trim();
                string strHoOngBaNam = "hộ ông";
                string strLoaiiCMND = "Số CMND";
                string strLoaiiCMNDVC = "Số CMND";
                string strHoOngBa = "Hộ ông";
                string strOng = "Ông";
                string strOng2 = "Ông";
                string strBa = "bà";
                string strHo = "";
                string strMDSD = "";
                string strNguonGocdat = "";
                string strGhiChu = "";
                string strSoPhatHanhGCN = "";
                double dblDienTichThua = 0;
                double dblDienTichTho = 0;
                double dblDienTichTrongXuemMoGioi = 0;
                double dblDienTichPhapLy = 0;
                // Each area that fails to parse stays 0. A missing residential or second area
                // therefore counts as zero in the derived strings.
                double.TryParse(brd["Dien_Tich"].ToString(), out dblDienTichThua);
                bool okTho = double.TryParse(brd["DienTichTho"].ToString(), out dblDienTichTho);
                bool okTrong = double.TryParse(brd["DienTich2"].ToString(), out dblDienTichTrongXuemMoGioi);
                bool okPhapLy = double.TryParse(brd["DienTichPhapLy"].ToString(), out dblDienTichPhapLy);
                string strDienTichBangChu = "";
                rdDoiSo pDS = new rdDoiSo();
                // The parcel area is passed to rdDoiSo.doiSo as its default ToString text. The
                // trimmed result fills only the DienTichBangChu field.
                strDienTichBangChu = pDS.doiSo(dblDienTichThua.ToString()).Trim();
                // Codes longer than four characters hold several land types in fixed slots, so two
                // helpers turn them into term and origin text. Shorter codes take the term
                // straight from HanSuDung. Their origin text is built from NguonGocTat plus the
                // area with a decimal comma, e.g. 120.5 becomes "120,5" followed by
                // strDonViDienTich.
                if (brd["Ma_MDSD"].ToString().Trim().Length > 4)
                {
                    strMDSD = getMDSDfromStringLoaiDat(brd["Ma_MDSD"].ToString().Trim(),
                        brd["HanSuDung"].ToString().Trim(),
                        brd["HanSuDung2"].ToString().Trim(),
                        brd["HanSuDungDatO"].ToString().Trim(),
                        dblDienTichThua,
                        dblDienTichTho,
                        dblDienTichTrongXuemMoGioi);
                    strNguonGocdat = getNguonGocfromStringLoaiDat(
                        brd["Ma_MDSD"].ToString().Trim(), brd["NguonGocDatO"].ToString().Trim(),
                        brd["NguonGocTat"].ToString().Trim(),
                        brd["NguonGocTat2"].ToString().Trim(),
                        dblDienTichThua,
                        dblDienTichTho,
                        dblDienTichTrongXuemMoGioi);
                }
                else
                {
                    strMDSD = brd["HanSuDung"].ToString().Trim();
                    strNguonGocdat = getNguonGoc(brd["NguonGocTat"].ToString().Trim()) + " " + dblDienTichThua.ToString().Replace(".", ",") + strDonViDienTich;
                }
                // The document-type labels are always "Số " plus the column text. An empty column
                // leaves just "Số ".
                strLoaiiCMND = "Số " + brd["LoaiGiayTo1"].ToString().Trim();
                strLoaiiCMNDVC = "Số " + brd["LoaiGiayTo2"].ToString().Trim();
                strGhiChu = brd["GhiChu"].ToString().Trim();
                strSoPhatHanhGCN = brd["SoPhatHanhGCN"].ToString().Trim();
                // A blank note, and an issue number that is blank or "0", become a single space,
                // so the merge fields get a space rather than empty text.
                if (strGhiChu.Trim() == "")
                    strGhiChu = " ";
                if (strSoPhatHanhGCN.Trim() == "" || strSoPhatHanhGCN.Trim() == "0")
                    strSoPhatHanhGCN = " ";
                // CHUHO and Gioi_Tinh are parsed with Convert.ToBoolean on their text. Null or
                // non-boolean text throws FormatException. For a household, the owner's recorded
                // gender picks "ông" or "bà". For an individual, the chkSinhNam checkbox picks it
                // instead.
                if (Convert.ToBoolean(brd["CHUHO"].ToString()) == true)
                {
                    if (Convert.ToBoolean(brd["Gioi_Tinh"].ToString()) == true)
                    {
                        if (strHoTen2 != "")
                        {
                            strHoOngBaNam = "hộ ông (bà)";
                            strHoOngBa = "Hộ ông (bà)";
                        }
                        else
                        {
                            strHoOngBaNam = "hộ ông";
                            strHoOngBa = "Hộ ông";
                        }
                        strOng = "ông";
                        strOng2 = "Ông";
                        strBa = "bà";
                    }
                    else
                    {
                        if (strHoTen2 != "")
                        {
                            strHoOngBaNam = "hộ bà (ông)";
                            strHoOngBa = "Hộ bà (ông)";
                        }
                        else
                        {
                            strHoOngBaNam = "hộ bà";
                            strHoOngBa = "Hộ bà";
                        }

                        strOng = "bà";
                        strOng2 = "Bà";
                        strBa = "ông";
                    }
                    // strHo prefixes the combined name only in the household case. strOng and
                    // strOng2 label the owner in lower and capitalised form, and strBa labels the
                    // second person with the opposite title.
                    strHo = "hộ ";
                }
                else
                {
                    // For a non-household owner, a non-empty second name adds the other title in
                    // parentheses after the primary one, e.g. "ông (bà)".
                    if (strHoTen2 != "")
                    {
                        if (chkSinhNam.Checked == true)
                        {
                            strHoOngBaNam = "ông (bà)";
                            strHoOngBa = "Ông (bà)";
                            strOng = "ông";
                            strOng2 = "Ông";
                            strBa = "bà";
                        }
                        else
                        {
                            strHoOngBaNam = "bà (ông)";
                            strHoOngBa = "Bà (ông)";
                            strOng = "bà";
                            strOng2 = "Bà";
                            strBa = "ông";
                        }
                    }
                    else
                    {
                        if (chkSinhNam.Checked == true)
                        {
                            strHoOngBaNam = "ông";
                            strHoOngBa = "Ông";
                            strOng = "ông";
                            strOng2 = "Ông";
                            strBa = "bà";
                        }
                        else
                        {
                            strHoOngBaNam = "bà";
                            strHoOngBa = "Bà";
                            strOng = "bà";
                            strOng2 = "Bà";
                            strBa = "ông";
                        }
                    }
                    strHo = "";
                }
                // Example: a male household owner X with second person Y gives "hộ ông X - bà Y".
                // A female individual with no second person gives "bà X".
                string strHoVaTen = strOng + " " + strHoTenChu;

                if (strHoTen2.Trim() != "")
                {
                    strHoVaTen = strHo + strHoVaTen + " - " + strBa + " " + strHoTen2;
                }
                else
                    strHoVaTen = strHo + strHoVaTen;
                // Dia_DanhO equal to "Xâm canh" in any of the three spellings checked is replaced
                // by Dia_Chi, untrimmed and with no commune appended. Otherwise the house number
                // is put in front and the full commune name added. Example: SoNha "12" and
                // Dia_DanhO "Thon 3" give "12 Thon 3, " followed by strTenXaDayDu.
                string strDiaDanhO = brd["Dia_DanhO"].ToString().Trim();
                if (strDiaDanhO == "Xâm canh" || strDiaDanhO == "Xâm Canh" || strDiaDanhO == "xâm canh")
                {
                    strDiaDanhO = brd["Dia_Chi"].ToString();
                }
                else
                {
                    if (brd["SoNha"].ToString() != "")
                        strDiaDanhO = brd["SoNha"].ToString() + " " + strDiaDanhO;
                    strDiaDanhO = strDiaDanhO + ", " + strTenXaDayDu;
                }
                // The parcel location always ends with the full commune name, even when Dia_Danh
                // is empty, which gives ", " plus the name.
                string strDiaDanhDat = brd["Dia_Danh"].ToString().Trim() + ", " + strTenXaDayDu;
                string strMDSD_All = brd["Ma_MDSD"].ToString().Trim();
                string strMDSD_Chi_Tiet = brd["Ma_MDSD"].ToString().Trim();
                string strDien_Tich = brd["Dien_Tich"].ToString().Trim();
                // Codes shorter than four characters are looked up by GetTenMDSD, and longer ones
                // by getDesFromStringLoaiDat. A code of exactly four characters goes to
                // getDesFromStringLoaiDat here, while the branch above treats it as short. An
                // empty code prints a dotted placeholder.
                if (strMDSD_All != "")
                {
                    if (strMDSD_All.Length < 4)
                    {
                        strMDSD_All = GetTenMDSD(brd["Ma_MDSD"].ToString().Trim()).Trim();
                    }
                    else
                    {
                        strMDSD_All = getDesFromStringLoaiDat(strMDSD_All, dblDienTichThua, dblDienTichTho, dblDienTichTrongXuemMoGioi);
                    }
                }
                else
                {
                    strMDSD_All = " . . . . . . . . . . . . ";
                }
                if (strDien_Tich == "")
                    strDien_Tich = " . . . ";

                // The certificate number is NoiCapGCN followed by the ordinal padded to five
                // digits. Example: NoiCapGCN "K" with SoGCN "37" gives "K00037", and 12345 gives
                // "K12345". SoGCN text that does not parse as an integer counts as 0, giving
                // "K00000".
                string strSoGCN = brd["SoGCN"].ToString().Trim();
                string strNoiCapGCN = brd["NoiCapGCN"].ToString().Trim();
                int intSoThuTuVaoSo = 0;
                bool okSoVaoSo = int.TryParse(strSoGCN, out intSoThuTuVaoSo);
                if (intSoThuTuVaoSo < 10)
                {
                    strSoGCN = strNoiCapGCN + "0000" + intSoThuTuVaoSo;
                }
                else
                {
                    if (intSoThuTuVaoSo < 100)
                    {
                        strSoGCN = strNoiCapGCN + "000" + intSoThuTuVaoSo;
                    }
                    else
                    {
                        if (intSoThuTuVaoSo < 1000)
                        {
                            strSoGCN = strNoiCapGCN + "00" + intSoThuTuVaoSo;
                        }
                        else
                        {
                            if (intSoThuTuVaoSo < 10000)
                            {
                                strSoGCN = strNoiCapGCN + "0" + intSoThuTuVaoSo;
                            }
                            else
                            {
                                strSoGCN = strNoiCapGCN + intSoThuTuVaoSo;
                            }
                        }
                    }
                }

                // The padding runs after strHoVaTen is built, so the combined name is not
                // affected. The HoTen2Nguoi field below trims strHoTen2 before testing it, so it
                // still treats the padded name as empty.
                if (strHoTen2.Trim() == "") strHoTen2 = "       ";
                if (strMDSD.Trim() == "") strMDSD = "              ";
                if (strGhiChu.Trim() == "") strGhiChu = "                              ";
                // A hidden Word instance is started here. It is shut down and released only after
                // SaveAs, so an exception between here and there leaves it running, because the
                // finally block does not touch Word.
                app = new Microsoft.Office.Interop.Word.Application();
                doc = null;
                app.Visible = false;

                doc = app.Documents.Add(ref missing, ref missing, ref missing, ref missing);

                // The template path is chosen in two steps. Proposals use ToTrinh7 for
                // certificates; otherwise ToTrinh5 when the district code is "691", else
                // ToTrinhGiaoDat. For decisions, the second block overwrites the choice with
                // QuyetDinh7, QuyetDinh or QuyetDinh5 by the same tests. All templates are read
                // from the Template folder next to the executable.
                object strFileTemplate = Application.StartupPath + @"\Template\ToTrinh.dot";
                if (blnGiayDanhGiaTacDongMT == true)
                {
                    strFileTemplate = Application.StartupPath + @"\Template\ToTrinh7.dot";
                }
                else
                {
                    if (GlobalDefining.strMaHuyen == "691")
                    {
                        strFileTemplate = Application.StartupPath + @"\Template\ToTrinh5.dot";
                    }
                    else
                    {
                        strFileTemplate = Application.StartupPath + @"\Template\ToTrinhGiaoDat.dot";
                    }
                }

                if (blnDuocCapGCN == false)
                {
                    if (blnGiayDanhGiaTacDongMT == true)
                    {
                        strFileTemplate = Application.StartupPath + @"\Template\QuyetDinh7.dot";
                    }
                    else
                    {
                        if (GlobalDefining.strMaHuyen == "691")
                        {
                            strFileTemplate = Application.StartupPath + @"\Template\QuyetDinh.dot";
                        }
                        else
                        {
                            strFileTemplate = Application.StartupPath + @"\Template\QuyetDinh5.dot";
                        }
                    }
                }

                // Adding a document with a .dot path creates a new untitled document based on that
                // template, so the template file itself is never changed.
                doc = app.Documents.Add(ref strFileTemplate, ref missing, ref missing, ref missing);
                int i = 0;

                // Only fields whose code text begins with " MERGEFIELD" are filled. The name is
                // the text from index 11, the length of that prefix, up to the first backslash, or
                // to the end if there is none, then trimmed. Example: " MERGEFIELD HoTen \*
                // MERGEFORMAT " has its backslash at 18, so Substring(11, 7) is " HoTen ", which
                // trims to "HoTen".
                foreach (Microsoft.Office.Interop.Word.Field myMergeField in doc.Fields)
                {
                    i++;
                    Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                    String fieldText = rngFieldCode.Text;
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        Int32 endMerge = fieldText.IndexOf("\\");
                        if (endMerge < 0)
                            endMerge = fieldText.Length;
                        String fieldName = fieldText.Substring(11, endMerge - 11);

                        fieldName = fieldName.Trim();
                        // Selecting a field and typing over it replaces the field with plain text.
                        // Date parts are taken from the clock at print time with no padding, so
                        // the 5th prints as "5". The checks are independent ifs on distinct names,
                        // so each field matches at most one block, and names not listed stay as
                        // fields.
                        if (fieldName == "Ngay")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(DateTime.Now.Day.ToString());
                        }
                        if (fieldName == "Thang")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(DateTime.Now.Month.ToString());
                        }
                        if (fieldName == "Nam")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(DateTime.Now.Year.ToString());
                        }
                        if (fieldName == "HoTen")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strHoTenChu);
                        }
                        if (fieldName == "HoVaTen")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strHoTenChu);
                        }
                        if (fieldName == "HoVaTen2Nguoi")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strHoVaTen);
                        }
                        // HoTen2Nguoi joins the two bare names with " - ". HoVaTen2Nguoi instead
                        // uses the titled form built earlier.
                        if (fieldName == "HoTen2Nguoi")
                        {
                            myMergeField.Select();
                            if (strHoTen2.Trim() != "")
                            {
                                app.Selection.TypeText(strHoTenChu + " - " + strHoTen2);
                            }
                            else
                                app.Selection.TypeText(strHoTenChu);
                        }
                        if (fieldName == "HoVaTen2" || fieldName == "HoTen2")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strHoTen2);
                        }
                        if (fieldName == "HoOngBa")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strHoOngBaNam);
                        }
                        if (fieldName == "HoOngBa2")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strHoOngBa);
                        }
                        if (fieldName == "SinhNam")
                        {
                            myMergeField.Select();
                            // An empty birth year leaves four spaces, so the printed line keeps a
                            // gap to be filled by hand.
                            if (brd["Nam_Sinh"].ToString().Trim() != "")
                            {
                                app.Selection.TypeText(brd["Nam_Sinh"].ToString().Trim());
                            }
                            else
                            {
                                app.Selection.TypeText("    ");
                            }
                        }
                        if (fieldName == "DiaChiChu")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strDiaDanhO);
                        }
                        if (fieldName == "DiaChi")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strDiaDanhO);
                        }
                        // Both names of this field print the document label and the number
                        // together. An empty number prints a dotted placeholder, while the second
                        // person's version below prints blanks instead.
                        if (fieldName == "CMND" || fieldName == "SoGiayTo")
                        {
                            myMergeField.Select();
                            if (brd["So_CMND"].ToString().Trim() != "")
                            {
                                app.Selection.TypeText(strLoaiiCMND + " " + brd["So_CMND"].ToString().Trim());
                            }
                            else
                            {
                                app.Selection.TypeText(" . . . . . . . . ");
                            }
                        }

                        if (fieldName == "CMND2" || fieldName == "SoGiayTo2")
                        {
                            myMergeField.Select();
                            if (brd["CMNDVC"].ToString().Trim() != "")
                            {
                                app.Selection.TypeText(strLoaiiCMNDVC + " " + brd["CMNDVC"].ToString().Trim());
                            }
                            else
                            {
                                app.Selection.TypeText("      ");
                            }
                        }
                        if (fieldName == "SinhNam2")
                        {
                            myMergeField.Select();
                            if (brd["NamSinhVC"].ToString().Trim() != "")
                            {
                                app.Selection.TypeText("Năm sinh " + brd["NamSinhVC"].ToString().Trim());
                            }
                            else
                            {
                                app.Selection.TypeText("        ");
                            }
                        }
                        if (fieldName == "ThuaDat")
                        {
                            myMergeField.Select();
                            if (brd["Ma_Thua"].ToString().Trim() != "")
                            {
                                app.Selection.TypeText(brd["Ma_Thua"].ToString().Trim());
                            }
                            else
                            {
                                app.Selection.TypeText(" . . . . . ");
                            }

                        }
                        if (fieldName == "ToBanDo")
                        {
                            myMergeField.Select();
                            if (brd["SH_BD"].ToString().Trim() != "")
                            {
                                app.Selection.TypeText(brd["SH_BD"].ToString().Trim());
                            }
                            else
                            {
                                app.Selection.TypeText(" . . . . . ");
                            }

                        }
                        // The raw Dien_Tich text is used here, not the parsed value, with its dots
                        // turned into commas. An empty value has already become " . . . ".
                        if (fieldName == "DienTich")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strDien_Tich.Replace(".", ","));
                        }
                        if (fieldName == "DienTichBangChu")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strDienTichBangChu);
                        }
                        if (fieldName == "MDSD")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strMDSD_All);
                        }
                        if (fieldName == "MucDichSuDung")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strMDSD_All);
                        }
                        if (fieldName == "NguonGoc")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strNguonGocdat);
                        }
                        if (fieldName == "ThoiHanSuDung")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strMDSD);
                        }
                        if (fieldName == "DiaChiDat")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strDiaDanhDat);
                        }
                        if (fieldName == "GhiChu")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strGhiChu);
                        }
                        if (fieldName == "SoPhatHanh")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strSoPhatHanhGCN);
                        }
                        // TenXa and TenXaDayDu are both filled from strTenXa. TenXa2 uses
                        // strTenBan in upper case.
                        if (fieldName == "TenXa")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strTenXa);
                        }
                        if (fieldName == "TenXaDayDu")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strTenXa);
                        }
                        if (fieldName == "TenXa2")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strTenBan.ToUpper());
                        }
                        if (fieldName == "TenHuyen")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strTenHuyen);
                        }
                        if (fieldName == "TenHuyenDayDu")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strTenHuyenDayDu);
                        }
                        if (fieldName == "TenHuyenDayDu2")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strTenHuyenDayDu.ToUpper());
                        }
                        if (fieldName == "SoGCN")
                        {
                            myMergeField.Select();
                            app.Selection.TypeText(strSoGCN);
                        }
                    }
                }
                // The output name is sheet and parcel joined by a dash, e.g. SH_BD "12" and
                // Ma_Thua "345" give "12-345-ToTrinh.doc". The same parcel printed again
                // overwrites the earlier file of the same kind.
                string sFileName = brd["SH_BD"].ToString().Trim() + "-" + brd["Ma_Thua"].ToString().Trim();

                // One folder per commune code is created next to the executable on first use.
                if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ToTrinhQuyetDinh\\"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ToTrinhQuyetDinh\\");
                }
                string strPathH = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ToTrinhQuyetDinh\\";
                object fileSave = strPathH + "\\" + sFileName + "-ToTrinh.doc";
                if (blnDuocCapGCN == false)
                    fileSave = strPathH + "\\" + sFileName + "-QuyetDinh.doc";
                // Only the file name is given to SaveAs; every other option is left to Word's
                // defaults through missing.
                doc.SaveAs(
                  ref fileSave, ref missing, ref missing, ref missing, ref missing, ref missing,
                  ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                  ref missing, ref missing, ref missing, ref missing);
                doc.Close(ref save, ref missing, ref missing);
                app.Visible = false;
                // Word is quit and both COM references are released so that no Word process stays
                // alive in the background after printing.
                app.Quit(ref missing, ref missing, ref missing);
                int releaseCount1 = System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                int releaseCount2 = System.Runtime.InteropServices.Marshal.ReleaseComObject(doc);

                // The saved file is opened through the shell, using whatever program is registered
                // for .doc files.
                if (blnDuocCapGCN == true)
                {
                    System.Diagnostics.Process prc = System.Diagnostics.Process.Start(strPathH + "\\" + sFileName + "-ToTrinh.doc");
                }
                else
                {
                    System.Diagnostics.Process prc = System.Diagnostics.Process.Start(strPathH + "\\" + sFileName + "-QuyetDinh.doc");
                }
            }
            }
            finally
            {
            // This cleanup runs whether or not a row was found, and also when an exception is
            // thrown above, so the connection opened above is always closed.
            bcmd.Dispose();
            // brd is a form field, so it is only closed when it holds a reader.
            if (brd != null) brd.Close();
            mdbCN.oConnect.Close();
            }
        }

        /// <summary>
        /// Builds the use-and-term text for a packed land-type code. fieldName here is the Ma_MDSD
        /// code, not a merge field. strHanSuDung, strHanSuDung2 and strHanSuDungDatO are terms for
        /// the other types and the main type. The areas matter only when the first two slots hold
        /// the same type.
        /// </summary>
        private string getMDSDfromStringLoaiDat(string fieldName, string strHanSuDung, string strHanSuDung2, string strHanSuDungDatO, double dblDienTichThua, double dblDienTichTho, double dblDienTichTrongXuemMoGioi)
        {
            string strReturn = "";
            string strLoaiDat = "";
            string strLoaiDatO = "";
            string strLoaiDatPhapLuat = "";
            // The remaining area is the parcel area minus the residential and second areas,
            // rounded to one decimal. Example: 250 − 100 − 40.5 gives 109.5.
            double dblDienTichConLai = dblDienTichThua - dblDienTichTho - dblDienTichTrongXuemMoGioi;
            dblDienTichConLai = Math.Round(dblDienTichConLai, 1);
            string strDienTichThua = "";
            string strDienTichTho = "";
            string strDienTichTrong = "";
            string strDienTichPhapLuat = "";
            // Areas are printed with the default ToString and any dot replaced by a comma. Under a
            // culture that already uses a comma, Replace changes nothing.
            strDienTichThua = dblDienTichThua.ToString().Replace(".", ",");
            strDienTichTho = dblDienTichTho.ToString().Replace(".", ",");
            strDienTichTrong = dblDienTichTrongXuemMoGioi.ToString().Replace(".", ",");
            strDienTichPhapLuat = dblDienTichConLai.ToString().Replace(".", ",");

            // An empty second term falls back to the first. Terms still empty become fifteen
            // spaces, and an empty main term becomes "Lâu dài".
            if (strHanSuDung2 == "")
                strHanSuDung2 = strHanSuDung;

            if (strHanSuDung == "")
                strHanSuDung = "               ";
            if (strHanSuDung2 == "")
                strHanSuDung2 = "               ";


            if (strHanSuDungDatO == "")
                strHanSuDungDatO = "Lâu dài";

            // Ma_MDSD is read as fixed slots: three characters of main land type, one separator,
            // three of a second type, then one separator and three of a third. The caller only
            // sends codes longer than four characters, so the first two Substring calls cannot
            // fail; a five- or six-character code leaves fewer than three characters here and no
            // second type.
            strLoaiDat = fieldName.Substring(0, 3);
            // Trace for "AAA+BBB+CCC": the main type is "AAA" and the rest is "BBB+CCC", giving a
            // second type of "BBB". That leaves "+CCC", and the third slot is read from index 1 as
            // "CCC". A ten-character code such as "AAA+BBB+CC" leaves "+CC", which is too short,
            // so there is no third type.
            fieldName = fieldName.Substring(4);
            if (fieldName.Length >= 3)
                strLoaiDatO = fieldName.Substring(0, 3);
            if (fieldName.Length >= 3) fieldName = fieldName.Substring(3);
            if (fieldName.Length > 3)
                strLoaiDatPhapLuat = fieldName.Substring(1, 3);

            // With a single type, the text is that type's name and the main term.
            if (strLoaiDatPhapLuat == "" && strLoaiDatO == "")
            {
                strReturn = getLoaiDat(strLoaiDat) + ": " + strHanSuDungDatO;
            }
            else
            {
                if (strLoaiDatO != strLoaiDat)
                {

                    string strLoaiDatOName = getLoaiDat(strLoaiDatO);
                    string strLoaiDatPhapLuatName = getLoaiDat(strLoaiDatPhapLuat);
                    // With two different types, the second gets strHanSuDung. With three, the
                    // second gets strHanSuDung2 and the third gets strHanSuDung, followed by two
                    // trailing spaces. The names come from getLoaiDat, and all parts are joined
                    // with "; ".
                    if (strLoaiDatO != "" && strLoaiDatPhapLuat == "")
                    {
                        strReturn = getLoaiDat(strLoaiDat) + ": " + strHanSuDungDatO + "; " +
                            strLoaiDatOName + ": " + strHanSuDung;
                    }
                    else
                    {
                        strReturn = getLoaiDat(strLoaiDat) + ": " + strHanSuDungDatO + "; " +
                            strLoaiDatOName + ": " + strHanSuDung2;

                        strReturn = strReturn + "; " +
                            strLoaiDatPhapLuatName + ": " + strHanSuDung + "  ";
                    }
                }
                else
                {
                    // When the second slot repeats the main type, the text is split by area
                    // instead of by name, and any third type is ignored. Example: residential area
                    // 100 and remaining 109.5 give "100" + unit + ": Lâu dài; 109,5" + unit + ": "
                    // + the first term.
                    strReturn = strDienTichTho + strDonViDienTich + ": " + strHanSuDungDatO + "; " +
                        strDienTichPhapLuat + strDonViDienTich + ": " + strHanSuDung;
                }

            }
            return strReturn;
        }
    }
}
