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
        private void button1_Click(object sender, EventArgs e)
        {
            c113d022f1062f11bdd07014d7fb551c6();
        }

        #region In báo cáo camx
        /// <summary>
        /// Builds the registration notice from PhuLuc15.dot and saves it as
        /// &lt;name&gt;-TBCapGiay.doc under ThongBaoDangKy, then opens it. The template must sit in
        /// Template under the startup folder.
        /// </summary>
        private void inThongBaoDangKy()
        {
            string strHoTen = txtHoCSD.Text.Trim() + " " + c89232aecb82233179f34fd64c0360bb1.Text.Trim();
            String strFileName = strHoTen;
            string ChitietChuHo = "hộ ông(bà)";
            String strDiaChi = c2d4652a04c0137ffeb81320650f9e4aa.Text.Trim();
            String strDiaChiDat = c2d4652a04c0137ffeb81320650f9e4aa.Text;
            // An empty land address is replaced with "CN" before the diacritics are stripped, but
            // the value is not used later in this method.
            if (strDiaChiDat == "") strDiaChiDat = "CN";
            strDiaChiDat = locDau(strDiaChiDat).Replace(" ", "");
            // The file name is the full name with diacritics stripped and spaces removed. For
            // example "Nguyễn Văn An" would give "NguyenVanAn". Two applicants with the same name
            // therefore write to the same file.
            strFileName = locDau(strFileName).Replace(" ", "");

            // The first box picks the household form ("hộ ..."), and the second picks the male
            // title. Together they give the four forms: hộ ông, hộ bà, ông, bà.
            if (c177617d8ff073658599be1841db9bcd5.Checked == true)
            {
                if (cba8e877c8437b975307cb67eff0b0d48.Checked == true)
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
                if (cba8e877c8437b975307cb67eff0b0d48.Checked == true)
                {
                    ChitietChuHo = "ông";
                }
                else
                {
                    ChitietChuHo = "bà";
                }
            }

            c737a8012546957c631ad44ec01d5b496 = new Microsoft.Office.Interop.Word.Application();
            String strNameFile, strFolder;
            try
            {
            c737a8012546957c631ad44ec01d5b496.Visible = false;
            // Create a new document
            c2844341c74b595f09797d7e7822c5953 = c737a8012546957c631ad44ec01d5b496.Documents.Add(ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);


            object pathtemplate = Application.StartupPath + "\\Template\\PhuLuc15.dot";
            c2844341c74b595f09797d7e7822c5953 = c737a8012546957c631ad44ec01d5b496.Documents.Add(ref pathtemplate, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);

            int count = 0;
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in c2844341c74b595f09797d7e7822c5953.Fields)
            {
                count++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;

                // Only MERGEFIELD codes are filled. Other field types in the template are left as
                // they are, and the count variable is never read.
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

                    // Each name is checked against every branch, and names are matched exactly and
                    // case-sensitively. A template field whose name matches no branch keeps its
                    // merge placeholder.
                    if (mstrFieldName == "HoTen")
                    {
                        // Selecting the field and typing over it swaps the field for plain text,
                        // so the saved document no longer holds that merge field.
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strHoTen);


                    }

                    if (mstrFieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(ChitietChuHo);

                    }

                    if (mstrFieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c6ff1a290581e4fd20d59b5f87e9b316b);
                    }
                    if (mstrFieldName == "TenXa")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c6ff1a290581e4fd20d59b5f87e9b316b + cc6450e00b6c0608ce1f70eb6e01caf9a);
                    }
                    if (mstrFieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c58a6500ad404637b6052ba6a1ae02edc.ToUpper());
                    }
                    if (mstrFieldName == "Ngay")
                    {
                        myMergeField.Select();
                        // Day, month and year are read separately from DateTime.Now. A print that
                        // runs across midnight could mix two dates.
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (mstrFieldName == "Thang")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (mstrFieldName == "Nam")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }

            strNameFile = strFileName;

            // Notices are stored per commune code under the startup folder. CreateDirectory also
            // creates any missing parent folders.
            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBaoDangKy\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBaoDangKy\\");
            }
            strFolder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBaoDangKy\\";
            // strFolder already ends in a backslash, so the path gets a double separator, which
            // Windows accepts. A name that already exists is overwritten by SaveAs.
            object oFile = strFolder + "\\" + strNameFile + "-TBCapGiay.doc";

            c2844341c74b595f09797d7e7822c5953.SaveAs(ref oFile, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);

            // The document is closed before Quit so that Quit has no open changed document left to
            // ask about. The Word instance runs hidden, so any prompt would not be seen.
            c2844341c74b595f09797d7e7822c5953.Close(ref c7aac8ff994d6bcd2f54e10869a229ab0, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);
            }
            finally
            {
            c737a8012546957c631ad44ec01d5b496.Visible = false;
            // Quit runs even when the print failed; a document left changed then is not saved.
            c737a8012546957c631ad44ec01d5b496.Quit(ref c7aac8ff994d6bcd2f54e10869a229ab0, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);
            // Both COM references are released here. Without this the hidden WINWORD process can
            // stay alive after Quit, one for each print.
            int rev = Marshal.ReleaseComObject(c737a8012546957c631ad44ec01d5b496);
            }
            int rev1 = Marshal.ReleaseComObject(c2844341c74b595f09797d7e7822c5953);
            // The file is opened from disk only after Word has quit, so the shell's Word does not
            // find it locked by the hidden instance.
            System.Diagnostics.Process.Start(strFolder + "\\" + strNameFile + "-TBCapGiay.doc");
        }


        /// <summary>
        /// Builds the certificate exchange notice from TBCapDoi5c.dot. Unlike the registration
        /// notice, the file is named after the map sheet and parcel, for example sheet 12 and
        /// parcel 345 give 12-345-TBCapDoi.doc under ThongBao.
        /// </summary>
        private void inThongBaoCapDoiVoBai()
        {
            #region Select data
            string strHoTen = txtHoCSD.Text.Trim() + " " + c89232aecb82233179f34fd64c0360bb1.Text.Trim();
            String strFileName = strHoTen;
            string ChitietChuHo = "hộ ông(bà)";
            // The land address here is the text box followed by a value from a field with no space
            // after the comma. For example "Xóm 1" and "X" give "Xóm 1,X".
            String strDiaChi = cc3f6c9ad5d2b0cae2e7bffd7fb8ffdf7.Text.Trim() + "," + cea8e4f0d58cc37279da8c216708c1f91;
            string strDiaChiDat = c2d4652a04c0137ffeb81320650f9e4aa.Text;
            string strDienTich = txtDienTichThua.Text;
            if (strDiaChiDat == "") strDiaChiDat = "CN";
            strDiaChiDat = locDau(strDiaChiDat).Replace(" ", "");
            strFileName = locDau(strFileName).Replace(" ", "");

            if (c177617d8ff073658599be1841db9bcd5.Checked == true)
            {
                if (cba8e877c8437b975307cb67eff0b0d48.Checked == true)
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
                if (cba8e877c8437b975307cb67eff0b0d48.Checked == true)
                {
                    ChitietChuHo = "ông";
                }
                else
                {
                    ChitietChuHo = "bà";
                }
            }
            #endregion

            c737a8012546957c631ad44ec01d5b496 = new Microsoft.Office.Interop.Word.Application();
            c737a8012546957c631ad44ec01d5b496.Visible = false;
            // Create a new document
            c2844341c74b595f09797d7e7822c5953 = c737a8012546957c631ad44ec01d5b496.Documents.Add(ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);


            object pathtemplate = Application.StartupPath + "\\Template\\TBCapDoi5c.dot";
            c2844341c74b595f09797d7e7822c5953 = c737a8012546957c631ad44ec01d5b496.Documents.Add(ref pathtemplate, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);

            int count = 0;
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in c2844341c74b595f09797d7e7822c5953.Fields)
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

                    if (mstrFieldName == "HoTen")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strHoTen);
                    }

                    if (mstrFieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strDiaChi);

                    }

                    if (mstrFieldName == "DienTich")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strDienTich);

                    }

                    if (mstrFieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(ChitietChuHo);

                    }

                    if (mstrFieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c6ff1a290581e4fd20d59b5f87e9b316b);
                    }
                    if (mstrFieldName == "Xa")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(cc6450e00b6c0608ce1f70eb6e01caf9a);
                    }

                    if (mstrFieldName == "TenXa")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c6ff1a290581e4fd20d59b5f87e9b316b + cc6450e00b6c0608ce1f70eb6e01caf9a);
                    }
                    if (mstrFieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c58a6500ad404637b6052ba6a1ae02edc.ToUpper());
                    }

                    if (mstrFieldName == "Ngay")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Day.ToString());
                    }


                    if (mstrFieldName == "Thang")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (mstrFieldName == "Nam")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }

            }
            // An empty sheet or parcel box still yields a name such as "-.doc", and a repeat print
            // of the same parcel overwrites the earlier file.
            String strNameFile = cf28f71da7300a4ac9d1cf835f42eb436.Text + "-" + txtSoThua.Text;

            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\");
            }
            String strFolder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\";
            object oFile = strFolder + "\\" + strNameFile + "-TBCapDoi.doc";

            c2844341c74b595f09797d7e7822c5953.SaveAs(ref oFile, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);

            c2844341c74b595f09797d7e7822c5953.Close(ref c7aac8ff994d6bcd2f54e10869a229ab0, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);
            c737a8012546957c631ad44ec01d5b496.Visible = false;
            c737a8012546957c631ad44ec01d5b496.Quit(ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);
            Marshal.ReleaseComObject(c737a8012546957c631ad44ec01d5b496);
            Marshal.ReleaseComObject(c2844341c74b595f09797d7e7822c5953);
            System.Diagnostics.Process.Start(strFolder + "\\" + strNameFile + "-TBCapDoi.doc");
        }

        /// <summary>
        /// Builds the application form from DonThueGiaoCMD.dot with the data for the holder and the
        /// spouse, and saves it as &lt;sheet&gt;-&lt;parcel&gt;-GDTDCMD.doc under GDTDCMD.
        /// </summary>
        private void inGiayDeNghiCapBoSungBanSao()
        {
            string strHoTen = txtHoCSD.Text.Trim() + " " + c89232aecb82233179f34fd64c0360bb1.Text.Trim();
            String strFileName = strHoTen;
            string ChitietChuHo = "Hộ ông(bà)";
            string ChitietVa = "và bà ";
            String strDiaChi = cc3f6c9ad5d2b0cae2e7bffd7fb8ffdf7.Text.Trim() + ", " + cea8e4f0d58cc37279da8c216708c1f91;

            string strDiaChiDuc = cc3f6c9ad5d2b0cae2e7bffd7fb8ffdf7.Text.Trim();
            // Only these three spellings of "Xâm Canh" are matched. For them the postal address
            // comes from a separate box in place of being built from the parts. Any other casing
            // falls through to the else branch.
            if (strDiaChiDuc.Trim() == "Xâm Canh" || strDiaChiDuc.Trim() == "Xâm canh" || strDiaChiDuc.Trim() == "xâm canh")
            {
                strDiaChiDuc = txtDiaChiCSD.Text;
            }
            else
            {
                // The optional prefix box goes in front, then the commune value. For example "5",
                // "Xóm 1" and "X" give "5 Xóm 1, X".
                if (txtSoNhaCSD.Text.Trim() != "") strDiaChiDuc = txtSoNhaCSD.Text.Trim() + " " + strDiaChiDuc;
                strDiaChiDuc = strDiaChiDuc + ", " + cea8e4f0d58cc37279da8c216708c1f91;
            }

            // The name is turned into upper case only after strFileName has been copied, so file
            // names keep their original case.
            strHoTen = strHoTen.ToUpper();

            string strDienTich = txtDienTichThua.Text;
            strFileName = locDau(strFileName).Replace(" ", "");

            if (c177617d8ff073658599be1841db9bcd5.Checked == true)
            {
                if (cba8e877c8437b975307cb67eff0b0d48.Checked == true)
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
                // The spouse label "Họ và tên vợ/chồng:" is added only when this box is checked.
                // Without it only the bare title is printed before the second name.
                if (chkVoChongCSD.Checked == true)
                {
                    if (cba8e877c8437b975307cb67eff0b0d48.Checked == true)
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
                    if (cba8e877c8437b975307cb67eff0b0d48.Checked == true)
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
            string strMucDich = cc6938d0692a733bfe70a88f478a6a820();
            string strThoiHanSuDung = cc30a991d8c13c86c0eba5500131371f0();
            string strHoTen2 = txtHoTenVC.Text.ToUpper();
            // Blank purpose and term values are padded with spaces, so the printed form keeps a
            // gap to fill in by hand and does not collapse.
            if (strMucDich == "") strMucDich = "                                      ";
            if (strThoiHanSuDung == "") strThoiHanSuDung = "                                      ";
            string strCMND = "CMND số                       ";

            string strCMND2 = "                 ";

            // The ID line is built only when an ID number is given. Otherwise the placeholder
            // "CMND số" followed by spaces is left for handwriting. The issue date and place are
            // copied as typed, even when empty.
            if (c348b9327a2d522bb491fda63df28304c.Text.Trim() != "")
            {
                strCMND = cboLoaiGiayTo1.Text + " số: " + c348b9327a2d522bb491fda63df28304c.Text + ", cấp ngày " + txtNgayCapCMND.Text + ", nơi cấp Công an " + txtCapTai.Text;
            }





            if (txtCMNDVC.Text.Trim() != "")
            {
                strCMND2 = cboLoaiGiayTo2.Text + " số: " + txtCMNDVC.Text + ", cấp ngày " + txtNgayCapVC.Text + ", nơi cấp Công an " + txtCapTaiVC.Text;
            }

            // With no second person, both the spouse label and the name are blanked, so no
            // dangling "Bà"/"Ông" is printed.
            if (strHoTen2.Trim() == "")
            {
                ChitietVa = "    ";
                strHoTen2 = "     ";
            }


            c737a8012546957c631ad44ec01d5b496 = new Microsoft.Office.Interop.Word.Application();
            c737a8012546957c631ad44ec01d5b496.Visible = false;
            // Create a new document
            c2844341c74b595f09797d7e7822c5953 = c737a8012546957c631ad44ec01d5b496.Documents.Add(ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);


            object pathtemplate = Application.StartupPath + "\\Template\\DonThueGiaoCMD.dot";
            c2844341c74b595f09797d7e7822c5953 = c737a8012546957c631ad44ec01d5b496.Documents.Add(ref pathtemplate, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);

            int count = 0;
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in c2844341c74b595f09797d7e7822c5953.Fields)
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

                    if (mstrFieldName == "HoOngBa")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(ChitietChuHo);
                    }
                    if (mstrFieldName == "VaOngBa")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(ChitietVa);
                    }

                    if (mstrFieldName == "HoTen")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strHoTen);
                    }

                    if (mstrFieldName == "HoTen2")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strHoTen2);
                    }

                    if (mstrFieldName == "SoDinhDanhCaNhan")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strCMND);
                    }

                    if (mstrFieldName == "SoDinhDanhCaNhan2")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strCMND2);
                    }

                    if (mstrFieldName == "DiaChi")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strDiaChiDuc);
                    }
                    if (mstrFieldName == "ToBanDo")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(cf28f71da7300a4ac9d1cf835f42eb436.Text);
                    }

                    if (mstrFieldName == "ThuaDatSo")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(txtSoThua.Text);
                    }

                    if (mstrFieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strDiaChi);
                    }

                    if (mstrFieldName == "DienTich")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strDienTich);
                    }

                    if (mstrFieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(ChitietChuHo);
                    }


                    if (mstrFieldName == "MucDichSuDung")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strMucDich);
                    }

                    if (mstrFieldName == "HanSuDung")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(strThoiHanSuDung);
                    }

                    if (mstrFieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        // This form fills DonViHanhChinh from a different field than the two
                        // notices, and TenXa gets only the commune part in place of the joined
                        // value.
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c48aa044e9544dace4cf75af5c010a4f1);
                    }

                    if (mstrFieldName == "Xa")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(cc6450e00b6c0608ce1f70eb6e01caf9a);
                    }

                    if (mstrFieldName == "TenXa")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(cc6450e00b6c0608ce1f70eb6e01caf9a);
                    }
                    if (mstrFieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(c58a6500ad404637b6052ba6a1ae02edc.ToUpper());
                    }

                    if (mstrFieldName == "Ngay")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Day.ToString());
                    }


                    if (mstrFieldName == "Thang")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    // The year field is matched in lower case as "nam" here, unlike "Nam" in the
                    // notices. It only fills if the template field is spelled the same way.
                    if (mstrFieldName == "nam")
                    {
                        myMergeField.Select();
                        c737a8012546957c631ad44ec01d5b496.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }

            }

            String strNameFile = cf28f71da7300a4ac9d1cf835f42eb436.Text + "-" + txtSoThua.Text;

            if (!Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\");
            }
            String strFolder = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\";
            object oFile = strFolder + "\\" + strNameFile + "-GDTDCMD.doc";

            c2844341c74b595f09797d7e7822c5953.SaveAs(ref oFile, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d,
                ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);

            c2844341c74b595f09797d7e7822c5953.Close(ref c7aac8ff994d6bcd2f54e10869a229ab0, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);
            c737a8012546957c631ad44ec01d5b496.Visible = false;
            c737a8012546957c631ad44ec01d5b496.Quit(ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d, ref c39422d619d7ef404afd82274966a0c5d);
            // The return values hold the remaining reference counts and are not checked.
            int rev = Marshal.ReleaseComObject(c737a8012546957c631ad44ec01d5b496);
            int rev1 = Marshal.ReleaseComObject(c2844341c74b595f09797d7e7822c5953);
            System.Diagnostics.Process.Start(strFolder + "\\" + strNameFile + "-GDTDCMD.doc");
        }



        #endregion
    }
}
