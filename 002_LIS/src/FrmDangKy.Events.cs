/*
 * Fills Word templates with the landholder and commune details entered on the form, saves each
 * result as a .doc file and opens it. Each notice method follows the same path. It builds its
 * values from the form controls and from the fields sPhanHieuXa, sTenXa, sTenCoQuan and sDiaChiXa,
 * then starts a hidden Word instance through the shared oWordApp and oWordDoc fields and adds a
 * document from a .dot template in the Template folder. It types a value over each MERGEFIELD
 * whose name it knows, saves the file under a folder named by GlobalDefining.strMaXa, closes the
 * document, quits Word and releases both COM objects, and finally hands the saved file to the
 * shell to open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        #region "Create ThongBao"
        /// <summary>
        /// Picks the notice variant from the province code. The codes are compared as strings, so
        /// they must match exactly, with no padding. "44" is tested before "19". Every branch makes
        /// the PhuLuc15 notice of thongBaoPhuLuc15DangKy, the one variant the pieces hold.
        /// </summary>
        private void btnCreatePrint_Click(object sender, EventArgs e)
        {
            if (GlobalDefining.strMaTinh != "44")
            {
                if (GlobalDefining.strMaTinh == "19")
                {
                    thongBaoPhuLuc15DangKy();
                }
                else
                {
                    thongBaoPhuLuc15DangKy();
                }
            }
            else
            {
                thongBaoPhuLuc15DangKy();
            }
        }

        /// <summary>
        /// Builds the PhuLuc15 notice for the current holder. The full name is written into the
        /// document as typed, and a form of it with its spaces removed becomes the file name stem.
        /// </summary>
        private void thongBaoPhuLuc15DangKy()
        {
            //Convert font Tiếng Việt to Tiếng Việt không dấu
            string ChuHoTen = txtHoCSD.Text.Trim() + " " + txtTenChuSD.Text.Trim();
            // Begins as the full name and is then passed through locDau with every space removed,
            // so "Nguyen Van A" coming back from locDau unchanged becomes the stem "NguyenVanA".
            string ChuHoTenKoDau = ChuHoTen;
            string ChuHo = "hộ ông(bà)";
            string strLoaiDonData = cboDiaDanhO.Text;
            // An empty place name is replaced by "CN" before it reaches locDau, so locDau is not
            // called with an empty string here.
            if (strLoaiDonData == "") strLoaiDonData = "CN";
            strLoaiDonData = locDau(strLoaiDonData).Replace(" ", "");
            ChuHoTenKoDau = locDau(ChuHoTenKoDau).Replace(" ", "");

            // The ChuHo text comes from two checkboxes: chkChuHo adds the "hộ " prefix and
            // chkGioiTinhCSD picks "ông" when checked or "bà" when not. All four branches assign a
            // value, so the "hộ ông(bà)" default never reaches the document.
            if (chkChuHo.Checked)
            {
                if (chkGioiTinhCSD.Checked)
                {
                    ChuHo = "hộ ông";
                }
                else
                {
                    ChuHo = "hộ bà";
                }
            }
            else
            {
                if (chkGioiTinhCSD.Checked)
                {
                    ChuHo = "ông";
                }
                else
                {
                    ChuHo = "bà";
                }
            }

            // Start an instance of Word by using Interop.
            oWordApp = new Microsoft.Office.Interop.Word.Application();
            oWordDoc = null;
            oWordApp.Visible = false;
            oWordDoc = oWordApp.Documents.Add(ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
            // The template is looked up relative to the executable's folder, so
            // Template\PhuLuc15.dot must sit beside the program. Adding a document from a .dot
            // file gives a new document based on it and leaves the template file itself unchanged.
            object fileName = System.Windows.Forms.Application.StartupPath + @"\Template\PhuLuc15.dot";
            oWordDoc = oWordApp.Documents.Add(ref fileName, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            //Tìm trường thay thế
            int x = 0;
            // Walks every field in the document, but only codes that begin with " MERGEFIELD",
            // with that leading space and in that case, are parsed. Fields whose names match none
            // of the tests below stay in the document as they are.
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in oWordDoc.Fields)
            {
                x++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    // Word stores a field code such as " MERGEFIELD HoTen \* MERGEFORMAT ", and "
                    // MERGEFIELD" is 11 characters long, so the name starts at index 11 and runs
                    // to the first backslash. In that example the backslash is at 18, so
                    // Substring(11, 7) gives " HoTen " and Trim gives "HoTen". A MERGEFIELD with
                    // no backslash switch has its name run to the end of the code text.
                    if (endMerge < 0) endMerge = fieldText.Length;
                    String fieldName = fieldText.Substring(11, (endMerge - 11));
                    fieldName = fieldName.Trim();
                    // The name tests are separate ifs with distinct, case-sensitive names, so each
                    // field matches at most one of them. Selecting the field and typing at the
                    // selection puts the value where the field stood.
                    if (fieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChuHoTen);
                    }
                    if (fieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChuHo);
                    }
                    if (fieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sPhanHieuXa);
                    }
                    if (fieldName == "TenXa")
                    {
                        myMergeField.Select();
                        // TenXa joins the administrative prefix and the commune name with no
                        // separator between them. TenXa2 receives sTenCoQuan in upper case,
                        // converted with the current culture's rules.
                        oWordApp.Selection.TypeText(sPhanHieuXa + sTenXa);
                    }
                    if (fieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenCoQuan.ToUpper());
                    }
                    if (fieldName == "Ngay")
                    {
                        myMergeField.Select();
                        // The day, month and year are written without zero padding, so the 5th of
                        // a month is written as "5", not "05".
                        oWordApp.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (fieldName == "Nam")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }

            // Save the document with a new name.
            string strFileNameSave = ChuHoTenKoDau;
            // The output folder is StartupPath\<strMaXa>\ThongBaoDangKy\, and it is created on
            // first use along with any missing parent folders.
            if (Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBaoDangKy\") == false)
            {
                Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBaoDangKy\");
            }

            string strPath = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBaoDangKy\";
            // The name is the stem plus "-TBCapGiay.doc", for example "NguyenVanA-TBCapGiay.doc".
            // A second notice for a holder with the same stem gets the same path, and SaveAs
            // replaces the earlier file.
            object strFileName = strPath + @"\" + strFileNameSave + "-TBCapGiay.doc";

            oWordDoc.SaveAs(ref strFileName, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
            // The file is already written by SaveAs, so the close discards any further changes.
            // The document must be closed before Word quits.
            oWordDoc.Close(ref oDoNotSave, ref oMissingValue, ref oMissingValue);
            oWordApp.Visible = false;
            oWordApp.Quit(ref oMissingValue, ref oMissingValue, ref oMissingValue);
            int intResultWord;
            // Releasing both runtime callable wrappers after Quit lets the Word process go away
            // once no .NET references to it remain.
            intResultWord = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordApp);
            intResultWord = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordDoc);
            // The file is opened through the shell, so it appears in whatever program is
            // registered for .doc files and not in the Word instance that filled it, which has
            // already quit.
            System.Diagnostics.Process print = System.Diagnostics.Process.Start(strPath + @"\" + strFileNameSave + "-TBCapGiay.doc");
        }
        #endregion
        #region "Create TBDoi"
        /// <summary>
        /// Builds the TBCapDoi5c notice. It uses the same merge loop as the PhuLuc15 notice and
        /// adds the plot address, area and commune name. The file is saved under the ThongBao
        /// folder, and its name comes from the sheet and plot numbers instead of the holder's name.
        /// </summary>
        private void createTbCapDoi()
        {
            //Convert font Tiếng Việt to Tiếng Việt không dấu
            string ChuHoTen = txtHoCSD.Text.Trim() + " " + txtTenChuSD.Text.Trim();
            string ChuHoTenKoDau = ChuHoTen;
            string ChuHo = "hộ ông(bà)";
            // The plot address is the trimmed place name, a comma with no space after it, then
            // sDiaChiXa, for example "Thon 1," followed by the commune address.
            string strDiaChi = cboDiaDanhThua.Text.Trim() + "," + sDiaChiXa;
            string strLoaiDonData = cboDiaDanhO.Text;
            // The area is copied exactly as typed, without trimming or number formatting, and is
            // written into the DienTich field unchanged.
            string strDienTich = txtDienTichThua.Text;
            if (strLoaiDonData == "") strLoaiDonData = "CN";
            strLoaiDonData = locDau(strLoaiDonData).Replace(" ", "");
            ChuHoTenKoDau = locDau(ChuHoTenKoDau).Replace(" ", "");


            // Same four-way choice of ChuHo as in the PhuLuc15 notice, with every branch assigning
            // a value.
            if (chkChuHo.Checked)
            {
                if (chkGioiTinhCSD.Checked)
                {
                    ChuHo = "hộ ông";
                }
                else
                {
                    ChuHo = "hộ bà";
                }
            }
            else
            {
                if (chkGioiTinhCSD.Checked)
                {
                    ChuHo = "ông";
                }
                else
                {
                    ChuHo = "bà";
                }
            }

            // Start an instance of Word by using Interop.
            oWordApp = new Microsoft.Office.Interop.Word.Application();
            oWordDoc = null;
            oWordApp.Visible = false;
            oWordDoc = oWordApp.Documents.Add(ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
            object fileName = System.Windows.Forms.Application.StartupPath + @"\Template\TBCapDoi5c.dot";
            oWordDoc = oWordApp.Documents.Add(ref fileName, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            //Tìm trường thay thế
            int x = 0;
            // Same loop, field-code test and name parsing as the PhuLuc15 notice, with the extra
            // names DiaChiDat, DienTich and Xa.
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in oWordDoc.Fields)
            {
                x++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    // Same parsing as the other notices: the name runs from index 11 to the first
                    // backslash, or to the end where the field has no switch.
                    if (endMerge < 0) endMerge = fieldText.Length;
                    String fieldName = fieldText.Substring(11, (endMerge - 11));
                    fieldName = fieldName.Trim();
                    if (fieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChuHoTen);
                    }
                    if (fieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDiaChi);
                    }
                    if (fieldName == "DienTich")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDienTich);
                    }
                    if (fieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChuHo);
                    }
                    if (fieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sPhanHieuXa);
                    }
                    if (fieldName == "Xa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenXa);
                    }
                    // Here Xa receives the bare commune name while TenXa receives the prefix and
                    // name joined together.
                    if (fieldName == "TenXa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sPhanHieuXa + sTenXa);
                    }
                    if (fieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenCoQuan.ToUpper());
                    }
                    if (fieldName == "Ngay")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (fieldName == "Nam")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }


            // Save the document with a new name.
            string strFileNameSave = txtSoTo.Text + "-" + txtSoThua.Text;
            // The output folder is StartupPath\<strMaXa>\ThongBao\, created when it does not yet
            // exist.
            if (Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBao\") == false)
            {
                DirectoryInfo info = Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBao\");
            }

            string strPath = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBao\";
            // The file name is built from the sheet and plot numbers, so sheet "12" and plot "345"
            // give "12-345-TBCapDoi.doc". Regenerating the notice for the same plot replaces the
            // earlier file.
            object strFileName = strPath + @"\" + strFileNameSave + "-TBCapDoi.doc";
            oWordDoc.SaveAs(ref strFileName, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
            // The close, quit and release steps run in the same order as in the PhuLuc15 notice,
            // and the shell then opens the saved file.
            oWordDoc.Close(ref oDoNotSave, ref oMissingValue, ref oMissingValue);

            oWordApp.Visible = false;
            oWordApp.Quit(ref oMissingValue, ref oMissingValue, ref oMissingValue);
            int intResultWord;
            intResultWord = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordApp);
            intResultWord = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordDoc);
            System.Diagnostics.Process.Start(strPath + @"\" + strFileNameSave + "-TBCapDoi.doc");
        }
        #endregion
        #region "Create TBCMD"
        /// <summary>
        /// Builds the TBChuyenMD5b notice. The steps match the TBCapDoi notice except for the
        /// template, the "-TBCMD.doc" suffix and the value given to TenXa. It writes into the same
        /// ThongBao folder with the same sheet-plot stem, so the two suffixes keep the two notices
        /// for one plot apart.
        /// </summary>
        private void createTbChuyenMD()
        {
            //Convert font Tiếng Việt to Tiếng Việt không dấu
            string ChuHoTen = txtHoCSD.Text.Trim() + " " + txtTenChuSD.Text.Trim();
            string ChuHoTenKoDau = ChuHoTen;
            string ChuHo = "hộ ông(bà)";
            string strDiaChi = cboDiaDanhThua.Text.Trim() + "," + sDiaChiXa;
            string strLoaiDonData = cboDiaDanhO.Text;
            string strDienTich = txtDienTichThua.Text;
            if (strLoaiDonData == "") strLoaiDonData = "CN";
            strLoaiDonData = locDau(strLoaiDonData).Replace(" ", "");
            ChuHoTenKoDau = locDau(ChuHoTenKoDau).Replace(" ", "");


            if (chkChuHo.Checked)
            {
                if (chkGioiTinhCSD.Checked)
                {
                    ChuHo = "hộ ông";
                }
                else
                {
                    ChuHo = "hộ bà";
                }
            }
            else
            {
                if (chkGioiTinhCSD.Checked)
                {
                    ChuHo = "ông";
                }
                else
                {
                    ChuHo = "bà";
                }
            }

            // Start an instance of Word by using Interop.
            oWordApp = new Microsoft.Office.Interop.Word.Application();
            oWordDoc = null;
            oWordApp.Visible = false;
            oWordDoc = oWordApp.Documents.Add(ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
            object fileName = System.Windows.Forms.Application.StartupPath + @"\Template\TBChuyenMD5b.dot";
            oWordDoc = oWordApp.Documents.Add(ref fileName, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            //Tìm trường thay thế
            int x = 0;
            // Same merge loop as the TBCapDoi notice, with the same set of recognised field names.
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in oWordDoc.Fields)
            {
                x++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    // Same parsing again.
                    if (endMerge < 0) endMerge = fieldText.Length;
                    String fieldName = fieldText.Substring(11, (endMerge - 11));
                    fieldName = fieldName.Trim();
                    if (fieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChuHoTen);
                    }
                    if (fieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDiaChi);
                    }
                    if (fieldName == "DienTich")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDienTich);
                    }
                    if (fieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChuHo);
                    }
                    if (fieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sPhanHieuXa);
                    }
                    if (fieldName == "Xa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenXa);
                    }
                    if (fieldName == "TenXa")
                    {
                        myMergeField.Select();
                        // In this notice TenXa receives only sTenXa, without the sPhanHieuXa
                        // prefix that the other two notices add.
                        oWordApp.Selection.TypeText(sTenXa);
                    }
                    if (fieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenCoQuan.ToUpper());
                    }
                    if (fieldName == "Ngay")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (fieldName == "Nam")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }


            // Save the document with a new name.
            string strFileNameSave = txtSoTo.Text + "-" + txtSoThua.Text;
            // Shares the ThongBao output folder with the TBCapDoi notice and creates it when it is
            // missing.
            if (Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBao\") == false)
            {
                DirectoryInfo info = Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBao\");
            }

            string strPath = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\ThongBao\";
            // For sheet "12" and plot "345" the file is "12-345-TBCMD.doc", next to
            // "12-345-TBCapDoi.doc" when both notices exist.
            object strFileName = strPath + @"\" + strFileNameSave + "-TBCMD.doc";

            oWordDoc.SaveAs(ref strFileName, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);
            oWordDoc.Close(ref oDoNotSave, ref oMissingValue, ref oMissingValue);

            oWordApp.Visible = false;
            oWordApp.Quit(ref oMissingValue, ref oMissingValue, ref oMissingValue);
            int intResultWord;
            intResultWord = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordApp);
            intResultWord = System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordDoc);
            // As in the other notices, Word has already quit by the time the shell opens the saved
            // file.
            System.Diagnostics.Process print = System.Diagnostics.Process.Start(strPath + @"\" + strFileNameSave + "-TBCMD.doc");
        }
        #endregion
    }
}
