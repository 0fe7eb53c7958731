/*
 * Fills Word templates with data from the form's text boxes, check boxes and combo boxes to
 * produce three kinds of document. Each document is saved as a .doc under a folder named by
 * GlobalDefining.strMaXa beside the executable, then opened. All three print methods follow the
 * same path: build strings from the controls, start a hidden Word instance through Office interop,
 * open a document from a .dot template, and replace each MERGEFIELD whose name they know with
 * text. They then save, close, quit Word, release the COM objects and pass the saved file to
 * Process.Start. They share the form fields oWordApp, oWordDoc, oMissingValue and oDoNotSave, so
 * one print has to finish before another starts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using MdiTabControl;

using LIS.Components;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Does no work of its own; the click is handed on to InThongBao.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            InThongBao();
        }

        #region In báo cáo camx
        /// <summary>
        /// Builds the registration notice from template PhuLuc15.dot and saves it under the
        /// ThongBaoDangKy folder, named after the land user. The Word work sits in try/finally, so
        /// Word is quit and released even if filling or saving throws. In that case the lines after
        /// the finally block are not reached and no file is opened.
        /// </summary>
        private void inThongBaoDangKy()
        {
            // Surname box and given-name box are each trimmed and joined by one space, so with
            // both boxes empty the name is a single space.
            string strHoTen = txtHoCSD.Text.Trim() + " " + txtTenChuSD.Text.Trim();
            String strFileName = strHoTen;
            string ChitietChuHo = "hộ ông(bà)";
            String strDiaChiDat = cboDiaDanhO.Text;
            if (strDiaChiDat == "") strDiaChiDat = "CN";
            strDiaChiDat = locDau(strDiaChiDat).Replace(" ", "");
            // The file-name stem is the full name passed through locDau with every space then
            // removed. If locDau leaves "Le Van An" as it is, the stem is "LeVanAn".
            strFileName = locDau(strFileName).Replace(" ", "");

            // Salutation comes from two check boxes: household plus male gives "hộ ông", household
            // plus female gives "hộ bà", and without household it is "ông" or "bà". The "hộ
            // ông(bà)" default is always overwritten.
            if (chkChuHo.Checked == true)
            {
                if (chkGioiTinhCSD.Checked == true)
                {
                    ChitietChuHo = "hộ ông";
                }
                else
                {
                    ChitietChuHo = "hộ bà";
                }
            }
            else
            {
                if (chkGioiTinhCSD.Checked == true)
                {
                    ChitietChuHo = "ông";
                }
                else
                {
                    ChitietChuHo = "bà";
                }
            }

            // Word is created before the try block, so if starting Word fails the finally block is
            // skipped and there is nothing to quit.
            oWordApp = new Microsoft.Office.Interop.Word.Application();
            String strNameFile, strFolder;
            try
            {
            // Kept hidden so the user never sees the selection moving while fields are filled.
            oWordApp.Visible = false;
            // Create a new document
            oWordDoc = oWordApp.Documents.Add(ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);


            // The template is looked up relative to the executable's folder, in its Template
            // subfolder.
            object pathtemplate = Application.StartupPath + "\\Template\\PhuLuc15.dot";
            oWordDoc = oWordApp.Documents.Add(ref pathtemplate, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            int count = 0;
            // Walks every field in the new document; the loop only acts on merge fields and leaves
            // every other field type as it is.
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in oWordDoc.Fields)
            {
                count++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;

                // Word stores the field code with a leading space, so the test includes that space
                // and is case-sensitive.
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    if (endMerge < 0) endMerge = fieldText.Length;

                    // The field code text is " MERGEFIELD Name \* MERGEFORMAT", so the name starts
                    // at index 11, right after " MERGEFIELD", and runs up to the first backslash.
                    // A merge field with no switch has no backslash, so the name then runs to the
                    // end of the field code.
                    String mstrFieldName = fieldText.Substring(11, endMerge - 11);
                    mstrFieldName = mstrFieldName.Trim();

                    // Selecting the field and typing over it puts plain text in its place, so the
                    // saved document holds text, not a live merge field. Names are matched
                    // exactly, and a merge field whose name matches none of these stays in the
                    // document unfilled.
                    if (mstrFieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strHoTen);


                    }

                    if (mstrFieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChitietChuHo);

                    }

                    if (mstrFieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        // DonViHanhChinh gets only sPhanHieuXa, while TenXa below gets sPhanHieuXa
                        // followed directly by sTenXa, with no separator added here.
                        oWordApp.Selection.TypeText(sPhanHieuXa);
                    }
                    if (mstrFieldName == "TenXa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sPhanHieuXa + sTenXa);
                    }
                    if (mstrFieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        // sTenCoQuan is upper-cased, so a null value throws as soon as the
                        // template has a TenXa2 field.
                        oWordApp.Selection.TypeText(sTenCoQuan.ToUpper());
                    }
                    // Day, month and year come from the local clock at print time and are
                    // unpadded: day 5 prints as "5", not "05".
                    if (mstrFieldName == "Ngay")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (mstrFieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (mstrFieldName == "Nam")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }

            strNameFile = strFileName;

            // Directory.CreateDirectory also creates the strMaXa folder when it is missing, so the
            // first print for a commune builds both levels.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBaoDangKy\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBaoDangKy\\");
            }
            strFolder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBaoDangKy\\";
            // The saved path depends only on the name stem, so a second print for the same person
            // targets the same file.
            object oFile = strFolder + "\\" + strNameFile + "-TBCapGiay.doc";

            oWordDoc.SaveAs(ref oFile, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            // The document was just saved, so closing it with oDoNotSave loses nothing.
            oWordDoc.Close(ref oDoNotSave, ref oMissingValue, ref oMissingValue);
            }
            finally
            {
            oWordApp.Visible = false;
            // Quit runs even when the print failed; a document left changed then is not saved.
            oWordApp.Quit(ref oDoNotSave, ref oMissingValue, ref oMissingValue);
            Marshal.ReleaseComObject(oWordApp);
            }
            // Runs only when no exception escaped the try block, since an exception leaves the
            // method from the finally block.
            Marshal.ReleaseComObject(oWordDoc);
            // Hands the saved file to the shell, which opens it with whatever program is
            // registered for .doc.
            System.Diagnostics.Process.Start(strFolder + "\\" + strNameFile + "-TBCapGiay.doc");
        }


        /// <summary>
        /// Builds the notice from template TBCapDoi5c.dot and saves it in the ThongBao folder,
        /// named by map sheet and parcel number. It follows the same fill, save, quit and open
        /// steps as inThongBaoDangKy, but without try/finally, so every step after Word starts runs
        /// only if the previous one succeeded.
        /// </summary>
        private void inThongBaoCapDoiVoBai()
        {
            #region Select data
            string strHoTen = txtHoCSD.Text.Trim() + " " + txtTenChuSD.Text.Trim();
            String strFileName = strHoTen;
            string ChitietChuHo = "hộ ông(bà)";
            // Land address is the parcel's place name, trimmed, followed by a comma with no space
            // and then sDiaChiXa.
            String strDiaChi = cboDiaDanhThua.Text.Trim() + "," + sDiaChiXa;
            string strDiaChiDat = cboDiaDanhO.Text;
            // The area is typed as it appears in the text box, without parsing or formatting.
            string strDienTich = txtDienTichThua.Text;
            if (strDiaChiDat == "") strDiaChiDat = "CN";
            strDiaChiDat = locDau(strDiaChiDat).Replace(" ", "");
            strFileName = locDau(strFileName).Replace(" ", "");

            // Same four-way salutation as in inThongBaoDangKy: household or not, then male or
            // female.
            if (chkChuHo.Checked == true)
            {
                if (chkGioiTinhCSD.Checked == true)
                {
                    ChitietChuHo = "hộ ông";
                }
                else
                {
                    ChitietChuHo = "hộ bà";
                }
            }
            else
            {
                if (chkGioiTinhCSD.Checked == true)
                {
                    ChitietChuHo = "ông";
                }
                else
                {
                    ChitietChuHo = "bà";
                }
            }
            #endregion

            oWordApp = new Microsoft.Office.Interop.Word.Application();
            oWordApp.Visible = false;
            // Create a new document
            oWordDoc = oWordApp.Documents.Add(ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);


            object pathtemplate = Application.StartupPath + "\\Template\\TBCapDoi5c.dot";
            oWordDoc = oWordApp.Documents.Add(ref pathtemplate, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            int count = 0;
            // Same merge-field walk as above, but with a larger set of names: land address, area,
            // and a bare commune name under Xa.
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in oWordDoc.Fields)
            {
                count++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;

                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    if (endMerge < 0) endMerge = fieldText.Length;

                    // As in the first method, the field name runs from index 11 to the first
                    // backslash or the end of the code. Because " MERGEFIELD" is 11 characters and
                    // holds no backslash, the length is never negative.
                    String mstrFieldName = fieldText.Substring(11, endMerge - 11);
                    mstrFieldName = mstrFieldName.Trim();

                    if (mstrFieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strHoTen);
                    }

                    if (mstrFieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDiaChi);

                    }

                    if (mstrFieldName == "DienTich")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDienTich);

                    }

                    if (mstrFieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChitietChuHo);

                    }

                    if (mstrFieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sPhanHieuXa);
                    }
                    if (mstrFieldName == "Xa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenXa);
                    }

                    if (mstrFieldName == "TenXa")
                    {
                        myMergeField.Select();
                        // TenXa is sPhanHieuXa immediately followed by sTenXa, the same pairing as
                        // in the first method.
                        oWordApp.Selection.TypeText(sPhanHieuXa + sTenXa);
                    }
                    if (mstrFieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenCoQuan.ToUpper());
                    }

                    if (mstrFieldName == "Ngay")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Day.ToString());
                    }


                    if (mstrFieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (mstrFieldName == "Nam")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }

            }
            // The file name is map sheet, a hyphen and parcel number: sheet "12" and parcel "345"
            // give "12-345-TBCapDoi.doc". The person's name plays no part here.
            String strNameFile = txtSoTo.Text + "-" + txtSoThua.Text;

            // Creates the strMaXa\ThongBao folder chain on first use.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\");
            }
            String strFolder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\";
            object oFile = strFolder + "\\" + strNameFile + "-TBCapDoi.doc";

            oWordDoc.SaveAs(ref oFile, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            oWordDoc.Close(ref oDoNotSave, ref oMissingValue, ref oMissingValue);
            oWordApp.Visible = false;
            // Word is quit after the document has been saved and closed, so nothing is pending
            // when it shuts down.
            oWordApp.Quit(ref oMissingValue, ref oMissingValue, ref oMissingValue);
            Marshal.ReleaseComObject(oWordApp);
            Marshal.ReleaseComObject(oWordDoc);
            // Opens the saved notice with the program registered for .doc files.
            System.Diagnostics.Process.Start(strFolder + "\\" + strNameFile + "-TBCapDoi.doc");
        }

        /// <summary>
        /// Builds the request form from template DonThueGiaoCMD.dot and saves it in the GDTDCMD
        /// folder, named by map sheet and parcel number. It fills more fields than the other two
        /// methods: a salutation pair for the user and spouse, identity papers, owner address, land
        /// purpose and term of use.
        /// </summary>
        private void inGiayDeNghiCapBoSungBanSao()
        {
            string strHoTen = txtHoCSD.Text.Trim() + " " + txtTenChuSD.Text.Trim();
            String strFileName = strHoTen;
            string ChitietChuHo = "Hộ ông(bà)";
            string ChitietVa = "và bà ";
            // Land address joins the parcel place name and sDiaChiXa with a comma and a space.
            String strDiaChi = cboDiaDanhThua.Text.Trim() + ", " + sDiaChiXa;

            string strDiaChiDuc = cboDiaDanhThua.Text.Trim();
            // When the parcel place name is exactly "Xâm Canh", "Xâm canh" or "xâm canh", the
            // owner's own address box is used as the residence address. Any other spelling falls
            // to the else branch.
            if (strDiaChiDuc.Trim() == "Xâm Canh" || strDiaChiDuc.Trim() == "Xâm canh" || strDiaChiDuc.Trim() == "xâm canh")
            {
                strDiaChiDuc = txtDiaChiCSD.Text;
            }
            else
            {
                // Otherwise a non-empty house number goes in front of the place name, then the
                // commune address is appended: house "5", place "Thon A" and sDiaChiXa "Xa B" give
                // "5 Thon A, Xa B".
                if (txtSoNhaCSD.Text.Trim() != "") strDiaChiDuc = txtSoNhaCSD.Text.Trim() + " " + strDiaChiDuc;
                strDiaChiDuc = strDiaChiDuc + ", " + sDiaChiXa;
            }

            // Upper-cased only after strFileName took the original casing on the line above.
            strHoTen = strHoTen.ToUpper();

            string strDienTich = txtDienTichThua.Text;
            strFileName = locDau(strFileName).Replace(" ", "");

            // Chooses a pair: the main person's salutation and the label for the second person.
            // Household yields "Hộ ông" or "Hộ bà" with a spouse label. A married non-household
            // user yields "Ông" or "Bà" with the same spouse labels. Otherwise the second label is
            // just "Bà " or "Ông ", the opposite of the user's gender.
            if (chkChuHo.Checked == true)
            {
                if (chkGioiTinhCSD.Checked == true)
                {
                    ChitietChuHo = "Hộ ông";
                    ChitietVa = "Họ và tên vợ: Bà ";
                }
                else
                {
                    ChitietChuHo = "Hộ bà";
                    ChitietVa = "Họ và tên chồng: Ông ";
                }
            }
            else
            {
                if (chkVoChongCSD.Checked == true)
                {
                    if (chkGioiTinhCSD.Checked == true)
                    {
                        ChitietChuHo = "Ông";
                        ChitietVa = "Họ và tên vợ: Bà ";
                    }
                    else
                    {
                        ChitietChuHo = "Bà";
                        ChitietVa = "Họ và tên chồng: Ông ";
                    }
                }
                else
                {
                    if (chkGioiTinhCSD.Checked == true)
                    {
                        ChitietChuHo = "Ông";
                        ChitietVa = "Bà ";
                    }
                    else
                    {
                        ChitietChuHo = "Bà";
                        ChitietVa = "Ông ";
                    }
                }
            }
            // An empty purpose or term of use becomes a run of spaces, so the printed form keeps a
            // blank stretch to write in by hand.
            string strMucDich = ChuoiMucDichSuDung();
            string strThoiHanSuDung = ChuoiThoiHanSuDung();
            string strHoTen2 = txtHoTenVC.Text.ToUpper();
            if (strMucDich == "") strMucDich = "                                      ";
            if (strThoiHanSuDung == "") strThoiHanSuDung = "                                      ";
            // Placeholder texts stand in for identity papers that were not entered, leaving room
            // on the form.
            string strCMND = "CMND số                       ";

            string strCMND2 = "                 ";

            if (txtCMND.Text.Trim() != "")
            {
                // Built only when an ID number is present: paper type, number, issue date and
                // issuing office joined into one sentence. The issue-date box is used as typed.
                strCMND = cboLoaiGiayTo1.Text + " số: " + txtCMND.Text + ", cấp ngày " + txtNgayCapCMND.Text + ", nơi cấp Công an " + txtCapTai.Text;
            }





            if (txtCMNDVC.Text.Trim() != "")
            {
                // The same sentence for the second person, taken from the VC boxes and the second
                // paper-type combo.
                strCMND2 = cboLoaiGiayTo2.Text + " số: " + txtCMNDVC.Text + ", cấp ngày " + txtNgayCapVC.Text + ", nơi cấp Công an " + txtCapTaiVC.Text;
            }

            // With no second-person name, both the label and the name become spaces. This
            // overrides the label chosen above, so no spouse heading prints for an empty name.
            if (strHoTen2.Trim() == "")
            {
                ChitietVa = "    ";
                strHoTen2 = "     ";
            }


            oWordApp = new Microsoft.Office.Interop.Word.Application();
            oWordApp.Visible = false;
            // Create a new document
            oWordDoc = oWordApp.Documents.Add(ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);


            // Uses the DonThueGiaoCMD.dot template from the Template folder beside the executable.
            object pathtemplate = Application.StartupPath + "\\Template\\DonThueGiaoCMD.dot";
            oWordDoc = oWordApp.Documents.Add(ref pathtemplate, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            int count = 0;
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in oWordDoc.Fields)
            {
                count++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;

                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    if (endMerge < 0) endMerge = fieldText.Length;

                    String mstrFieldName = fieldText.Substring(11, endMerge - 11);
                    mstrFieldName = mstrFieldName.Trim();

                    // HoOngBa and ChuHo below both receive ChitietChuHo, so the template can show
                    // the salutation in two places.
                    if (mstrFieldName == "HoOngBa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChitietChuHo);
                    }
                    if (mstrFieldName == "VaOngBa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChitietVa);
                    }

                    // HoTen here is the upper-cased name, and HoTen2 is the second person's name,
                    // also upper-cased, or spaces.
                    if (mstrFieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strHoTen);
                    }

                    if (mstrFieldName == "HoTen2")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strHoTen2);
                    }

                    if (mstrFieldName == "SoDinhDanhCaNhan")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strCMND);
                    }

                    if (mstrFieldName == "SoDinhDanhCaNhan2")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strCMND2);
                    }

                    if (mstrFieldName == "DiaChi")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDiaChiDuc);
                    }
                    // Map sheet and parcel number are typed straight from their text boxes.
                    if (mstrFieldName == "ToBanDo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(txtSoTo.Text);
                    }

                    if (mstrFieldName == "ThuaDatSo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(txtSoThua.Text);
                    }

                    if (mstrFieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDiaChi);
                    }

                    if (mstrFieldName == "DienTich")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strDienTich);
                    }

                    if (mstrFieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(ChitietChuHo);
                    }


                    if (mstrFieldName == "MucDichSuDung")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strMucDich);
                    }

                    if (mstrFieldName == "HanSuDung")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(strThoiHanSuDung);
                    }

                    // Unlike the other two methods, DonViHanhChinh here gets sTenHuyenDayDu, and
                    // TenXa below gets sTenXa alone without sPhanHieuXa.
                    if (mstrFieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenHuyenDayDu);
                    }

                    if (mstrFieldName == "Xa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenXa);
                    }

                    if (mstrFieldName == "TenXa")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenXa);
                    }
                    if (mstrFieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(sTenCoQuan.ToUpper());
                    }

                    if (mstrFieldName == "Ngay")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Day.ToString());
                    }


                    if (mstrFieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    // Matching is case-sensitive, so this template's year field has to be named
                    // "nam" in lower case to be filled.
                    if (mstrFieldName == "nam")
                    {
                        myMergeField.Select();
                        oWordApp.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }

            }

            // Named by map sheet and parcel, like the second method, so a new print for the same
            // parcel targets the same path.
            String strNameFile = txtSoTo.Text + "-" + txtSoThua.Text;

            // Creates the strMaXa\GDTDCMD folder chain on first use.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\");
            }
            String strFolder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\";
            object oFile = strFolder + "\\" + strNameFile + "-GDTDCMD.doc";

            oWordDoc.SaveAs(ref oFile, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue,
                ref oMissingValue, ref oMissingValue, ref oMissingValue, ref oMissingValue);

            // The form was saved just above, so closing without saving discards nothing.
            oWordDoc.Close(ref oDoNotSave, ref oMissingValue, ref oMissingValue);
            oWordApp.Visible = false;
            oWordApp.Quit(ref oMissingValue, ref oMissingValue, ref oMissingValue);
            Marshal.ReleaseComObject(oWordApp);
            Marshal.ReleaseComObject(oWordDoc);
            // Opens the saved form with the program registered for .doc files.
            System.Diagnostics.Process.Start(strFolder + "\\" + strNameFile + "-GDTDCMD.doc");
        }



        #endregion
    }
}
