/*
 * Fills Word templates with values from the form and, for one report, from a database row, then
 * saves each filled document under the application folder and opens it. Each method starts a
 * hidden Word instance, adds a document from a .dot template in the Template folder, walks its
 * fields, and replaces each MERGEFIELD whose name it recognizes by selecting it and typing text
 * over it. The methods share the form's oWord, oDoc and oMissing fields, reassigning them on each
 * call and releasing them at the end. Output goes to a subfolder named after
 * GlobalDefining.strMaXa, and the saved file is then handed to the shell to open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using LIS.Components;
using Microsoft.Office.Interop.Word;
using Application = System.Windows.Forms.Application;
namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Builds a notice from the TBChuyenMD5b.dot template using only form values and shared
        /// location fields, saves it as "&lt;txtSoHieuTua&gt;-&lt;txtSoToBD&gt;-TBCMD.doc" and
        /// opens it; no database access happens here.
        /// </summary>
        private void hienthi()
        {
            // Full name is the family part plus the given part with one space between; with both
            // boxes empty it is a single space, which is still typed into the HoTen field.
            string strNguoiSD = txtHo.Text.Trim() + " " + txtTen.Text.Trim();
            string my_strNguoiSD = strNguoiSD;
            string chuho = "hộ ông(bà)";
            // Land address is the place name typed in the form, a comma, then the shared
            // strDia_chi, e.g. "A" and "B" give "A,B".
            string diachidat = txtDiaDanh.Text.Trim() + "," + strDia_chi;
            string mydiadanh = cbxLoaiHoGD.Text;
            string mydientich = txtDienTich.Text;
            if (mydiadanh == "") mydiadanh = "CN";
            mydiadanh = locDau(mydiadanh).Replace(" ", "");
            my_strNguoiSD = locDau(my_strNguoiSD).Replace(" ", "");
            // The two check boxes pick one of four salutations: ckbHoGD adds the "hộ" prefix and
            // ckbTrai chooses "ông" over "bà"; because every branch assigns, the initial "hộ
            // ông(bà)" value is always replaced.
            if (ckbHoGD.Checked == true)
            {
                if (ckbTrai.Checked == true)
                {
                    chuho = "hộ ông";
                }
                else
                {
                    chuho = "hộ bà";
                }
            }
            else
            {
                if (ckbTrai.Checked == true)
                {
                    chuho = "ông";
                }
                else
                {
                    chuho = "bà";
                }
            }
            // A fresh hidden Word instance is created on every call and stored in the form's oWord
            // field, so a second call overwrites the previous reference.
            oWord = new Microsoft.Office.Interop.Word.Application();
            oDoc = null;
            oWord.Visible = false;
                oDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                object ls_File = Application.StartupPath + "\\Template\\TBChuyenMD5b.dot";
                // oDoc now refers to the document created from the template, and that is the one
                // filled, saved and closed below.
                oDoc = oWord.Documents.Add(ref ls_File, ref oMissing, ref oMissing, ref oMissing);    
                
                int i = 0;
            // Field codes are read as text, e.g. " MERGEFIELD HoTen \* MERGEFORMAT"; fields whose
            // code does not start with " MERGEFIELD", leading space included, are left as they
            // are.
            foreach (Microsoft.Office.Interop.Word.Field myMergeField in oDoc.Fields)
            {
                i++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    // The name lies between the 11-character " MERGEFIELD" prefix and the first
                    // backslash: for the example code IndexOf gives 18, Substring(11, 7) gives "
                    // HoTen " and Trim gives "HoTen". A code with no backslash gives -1 and a
                    // negative length, so Substring throws.
                    Int32 endMerge = fieldText.IndexOf("\\");
                    String fieldName = fieldText.Substring(11, endMerge - 11);

                    fieldName = fieldName.Trim();
                    if (fieldName == "HoTen")
                    {
                        // Selecting the field and typing over it replaces the field with plain
                        // text under Word's default typing option, so the saved file holds the
                        // value rather than the merge field.
                        myMergeField.Select();
                        oWord.Selection.TypeText(strNguoiSD);
                    }
                    if (fieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(diachidat);
                    }
                    if (fieldName == "DienTich")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(mydientich);
                    }
                    if (fieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(chuho);
                    }
                    // DonViHanhChinh receives the form's localPath string as it stands.
                    if (fieldName == "DonViHanhChinh" )
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(localPath);
                    }
                    if (fieldName == "Xa")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(strTen_Xa);
                    }
                    if (fieldName == "TenXa" )
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(strTen_Xa);
                    }
                    if (fieldName == "TenXa2" )
                    {
                        myMergeField.Select();
                        // TenXa2 gets the upper-cased strXa_Phuong, while Xa and TenXa both
                        // receive strTen_Xa unchanged.
                        oWord.Selection.TypeText(strXa_Phuong.ToUpper()); // phường , xã, thị trấn ..
                    }
                    // Day, month and year come from the local clock at fill time and are typed
                    // without zero padding, e.g. day 5 is typed as "5", not "05".
                    if (fieldName == "Ngay" )
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "Thang" )
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (fieldName == "Nam" )
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }
            
            // File name is built from the two form text boxes as typed, e.g. "12" and "45" give
            // "12-45".
            String mySave = this.txtSoHieuTua.Text + "-" + this.txtSoToBD.Text;
            // The output folder is created on demand under the application's startup folder, one
            // per strMaXa value; CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(Application.StartupPath  + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\");
            }
            String FolderPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\";
            // SaveAs overwrites an existing file of this name, so printing again for the same two
            // box values replaces the earlier notice.
            object filename = FolderPath + "\\" + mySave + "-TBCMD.doc";
            oDoc.SaveAs(ref filename, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            // The document is closed and Word quit before the file is opened, so the hidden
            // instance no longer holds the file; oMissing1 is passed as the save-changes argument.
            oDoc.Close(ref oMissing1, ref oMissing,ref oMissing);
            oWord.Visible = false;
            oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
            // Releasing the COM references lets the Word process end rather than linger after the
            // form drops them.
            Marshal.ReleaseComObject(oWord);
            Marshal.ReleaseComObject(oDoc);
            // The saved path is opened through the shell, so whichever program is associated with
            // .doc files shows the result.
            System.Diagnostics.Process.Start(FolderPath + "\\" + mySave + "-TBCMD.doc");
        }
        
        /// <summary>
        /// Same filling flow as hienthi but from TBChuyenQuyen5a.dot, saving as
        /// "&lt;txtSoHieuTua&gt;-&lt;txtSoToBD&gt;-TBCQ.doc" in the same folder; the recognized
        /// field names and the values typed into them match hienthi.
        /// </summary>
        private void hienthics()
        {
            string strNguoiSD = txtHo.Text.Trim() + " " + txtTen.Text.Trim();
            string my_strNguoiSD = strNguoiSD;
            string chuho = "hộ ông(bà)";
            string diachidat = txtDiaDanh.Text.Trim() + "," + strDia_chi;
            string mydiadanh = cbxLoaiHoGD.Text;
            string mydientich = txtDienTich.Text;
            if (mydiadanh == "") mydiadanh = "CN";
            mydiadanh = locDau(mydiadanh).Replace(" ", "");
            my_strNguoiSD = locDau(my_strNguoiSD).Replace(" ", "");
            if (ckbHoGD.Checked == true)
            {
                if (ckbTrai.Checked == true)
                {
                    chuho = "hộ ông";
                }
                else
                {
                    chuho = "hộ bà";
                }
            }
            else
            {
                if (ckbTrai.Checked == true)
                {
                    chuho = "ông";
                }
                else
                {
                    chuho = "bà";
                }
            }
            oWord = new Microsoft.Office.Interop.Word.Application();
            oDoc = null;
            oWord.Visible = false;
            oDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            object ls_File = Application.StartupPath + "\\Template\\TBChuyenQuyen5a.dot";
            oDoc = oWord.Documents.Add(ref ls_File, ref oMissing, ref oMissing, ref oMissing);
            int i = 0;
            // Fields are enumerated as object and cast to Field; the cast and the name parsing
            // below behave as in hienthi, including the throw on a code with no backslash.
            foreach (object myobj in oDoc.Fields)
            {
                Microsoft.Office.Interop.Word.Field myMergeField = (Microsoft.Office.Interop.Word.Field)myobj;
                
                i++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    String fieldName = fieldText.Substring(11, endMerge - 11);
                    fieldName = fieldName.Trim();
                    if (fieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(strNguoiSD);
                    }

                    if (fieldName == "DiaChiDat")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(diachidat);
                    }
                    if (fieldName == "DienTich")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(mydientich);
                    }
                    if (fieldName == "ChuHo")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(chuho);
                    }
                    if (fieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(localPath);
                    }
                    if (fieldName == "Xa")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(strTen_Xa);
                    }
                    if (fieldName == "TenXa")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(strTen_Xa);
                    }
                    if (fieldName == "TenXa2")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(strXa_Phuong.ToUpper()); // phường , xã, thị trấn ..
                    }
                    if (fieldName == "Ngay")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (fieldName == "Nam")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }
            String mySave = this.txtSoHieuTua.Text + "-" + this.txtSoToBD.Text;
            if (!Directory.Exists(Application.StartupPath   + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\");
            }
            String FolderPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\";
            // This shares the ThongBao folder with hienthi, so the -TBCQ suffix is what keeps the
            // two notices for the same box values from overwriting each other.
            object filename = FolderPath + "\\" + mySave + "-TBCQ.doc";
            oDoc.SaveAs(ref filename, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            
            oDoc.Close(ref oMissing1, ref oMissing, ref oMissing);
            oWord.Visible = false;
            oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
            Marshal.ReleaseComObject(oWord);
            Marshal.ReleaseComObject(oDoc);
            System.Diagnostics.Process.Start(FolderPath + "\\" + mySave + "-TBCQ.doc");
        }

        /// <summary>
        /// Handler for button1; all the work is done by kybaocaoxetduyet.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            kybaocaoxetduyet();
        }
        /// <summary>
        /// Reads one record joining ChuSD and Thuadat for the current strMaXa, mySoHieuTo and
        /// myDiaDanh, fills BienbanXetDuyet.dot with it, saves it under the BienBanXetDuyet folder
        /// and opens it. The connection is opened here and closed once the reader is done, before
        /// Word starts.
        /// </summary>
        private void kybaocaoxetduyet()
        {
            {
                oSelectCmd = new OleDbCommand();
                proData.oConnect.Open();
                // Text values start as runs of dots so that, when no row matches or a column is
                // empty, the printed form shows a dotted blank line instead of nothing; mySo_bando
                // and mySoThua start empty and myDienTich starts at 0.
                String myHoTen = " . . . . . . . . . . . . ";
                String myDiaChi = " . . . . . . . . . . . . . . . . . . ";
                String mySo_bando = "";
                String mySoThua = "";
                Double myDienTich = 0;
                String myMucDichSD = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
                String myNguonGocSD = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
                String Quyettheolaphoidong = " . . . . . . . . . . . . . . . . . . . ";
                String TaiLieuTK = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
                
                    // Only when GlobalDefining.strMaTinh equals "93" are fixed texts put into the
                    // QDTLHoiDong and CongVan fields; for any other value those fields keep the
                    // dotted blanks.
                    if (GlobalDefining.strMaTinh == "93")
                    {
                        Quyettheolaphoidong = "103/QĐ-UBND";
                        TaiLieuTK = "209/LN CT-TNMT ngày 18 tháng 03 năm 2013 của Cục Thuế - Sở Tài nguyên và Môi trường tỉnh Hậu Giang";
                    }                
                // The "?" placeholders are positional: OleDb binds parameters by the order they
                // are added, not by the "@" names, so the three AddWithValue calls must stay in
                // the order Ma_Xa, SH_BD, Ma_Thua.
                sSql = " Select b.*,  Ho_CSD, Ten_CSD, Gioi_Tinh, Nam_Sinh, SoNha, Dia_DanhO,  Dia_Chi  ";
                sSql += " From ChuSD a, Thuadat b ";
                sSql += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = ? ";
                sSql = sSql  + "  and SH_BD = ? and Ma_Thua = ?";                
                
                oSelectCmd = new OleDbCommand(sSql, proData.oConnect);
                // A null strMaXa is sent as an empty string, so the query then matches only rows
                // whose Ma_Xa is stored empty, and otherwise every default stays in place.
                oSelectCmd.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa ?? "");
                oSelectCmd.Parameters.AddWithValue("@SH_BD", mySoHieuTo);
                // The Ma_Thua condition is bound to myDiaDanh, and the same myDiaDanh is later
                // typed into the ThuaDat field.
                oSelectCmd.Parameters.AddWithValue("@Ma_Thua", myDiaDanh);
                oReader = oSelectCmd.ExecuteReader();
                // Only the first returned row is used; any further matching rows are ignored.
                if (oReader.Read())
                {
                    if (oReader["SH_BD"].ToString() != "")
                    {
                        mySo_bando = oReader["SH_BD"].ToString();
                    }
                    if (oReader["Ma_Thua"].ToString() != "")
                    {
                        mySoThua = oReader["Ma_Thua"].ToString();
                    }
                    myHoTen = oReader["Ho_CSD"].ToString() + " " + oReader["Ten_CSD"].ToString();
                    myDiaChi = oReader["Dia_DanhO"].ToString();
                    // Three spellings of the same words are compared exactly, so any other casing
                    // falls through to the else branch; when one matches, Dia_Chi is used as the
                    // whole address.
                    if ((myDiaChi == "Xâm Canh") || (myDiaChi == "Xâm canh") || (myDiaChi == "xâm canh"))
                    {
                        myDiaChi = oReader["Dia_Chi"].ToString();
                    }
                    else
                    {
                        // Otherwise house number, place name and the shared strDia_chi are
                        // combined, e.g. SoNha "12", Dia_DanhO "A" and strDia_chi "B" give "12
                        // A,B"; an empty SoNha gives "A,B".
                        if (oReader["SoNha"].ToString() != "") myDiaChi = oReader["SoNha"].ToString() + " " + myDiaChi;
                        myDiaChi = myDiaChi + "," + strDia_chi;
                    }
                    if (oReader["Dien_Tich"].ToString() != "")
                    {   
                     // TryParse uses the current culture and sets myDienTich to 0 when the text
                     // does not parse, e.g. "1250.5" gives 1250.5 under a culture whose decimal
                     // separator is a dot.
                     bool result=Double.TryParse(oReader["Dien_Tich"].ToString(), out myDienTich);
                    }

                    if (oReader["Ma_MDSD"].ToString() != "")
                    {
                        myMucDichSD = oReader["Ma_MDSD"].ToString();
                    }
                    if (oReader["NguonGoc"].ToString() != "")
                    {
                        myNguonGocSD = oReader["NguonGoc"].ToString();
                    }
                }
                // The connection is closed before Word is started, so it is not held open while
                // the document is filled.
                oSelectCmd.Dispose();
                oReader.Close();
                proData.oConnect.Close();
                
                // Word setup, template loading and field replacement follow the same pattern as
                // hienthi, with a different set of field names fed from the row read above.
                oWord = new Microsoft.Office.Interop.Word.Application();
                oDoc = null;
                oWord.Visible = false;
                oDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                
                object ls_File = Application.StartupPath + "\\Template\\BienbanXetDuyet.dot";
                oDoc = oWord.Documents.Add(ref ls_File, ref oMissing, ref oMissing, ref oMissing);
                int i = 0;
                foreach (object myobj in oDoc.Fields)
                {
                    Microsoft.Office.Interop.Word.Field myMergeField = (Microsoft.Office.Interop.Word.Field)myobj;
                i++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = myMergeField.Code;
                String fieldText = rngFieldCode.Text;
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    Int32 endMerge = fieldText.IndexOf("\\");
                    String fieldName = fieldText.Substring(11, endMerge - 11);
                    fieldName = fieldName.Trim();
                    if (fieldName == "HoTen")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(myHoTen);
                    }
                    if (fieldName == "QDTLHoiDong")
                    {
                         myMergeField.Select();
                        oWord.Selection.TypeText(Quyettheolaphoidong);
                    }
                    if (fieldName == "DonViHanhChinh")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(localPath);
                    }
                    if (fieldName == "CongVan")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(TaiLieuTK);
                    }
                    if (fieldName == "TenXa")
                    {
                        myMergeField.Select();
                        // TenXa here is localPath and strTen_Xa joined with no separator, unlike
                        // the notices, where TenXa gets strTen_Xa alone.
                        oWord.Selection.TypeText(localPath + strTen_Xa);
                    }
                    if (fieldName == "TenXaDayDu")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(strXa_Phuong.ToUpper()); // phường , xã, thị trấn ..
                    }
                    if (fieldName == "ToBanDo")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(mySo_bando);
                    }

                    if (fieldName == "ThuaDat")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(myDiaDanh);
                    }
                    if (fieldName == "DienTich")
                    {
                        myMergeField.Select();
                        // The area is typed with the default Double formatting of the current
                        // culture, e.g. 1250.5 as "1250.5", and "0" when nothing was read or
                        // parsed.
                        oWord.Selection.TypeText(myDienTich.ToString());
                    }
                    if (fieldName == "MDSD")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(myMucDichSD);
                    }
                    if (fieldName == "NguonGoc")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(myNguonGocSD);
                    }                    
                    if (fieldName == "Ngay")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "Thang")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (fieldName == "Nam")
                    {
                        myMergeField.Select();
                        oWord.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }
                // The file name uses the values read from the row; with no matching row both are
                // empty, mySave is "-" and the file becomes "--BBXetDuyet.doc", so every such
                // report replaces the previous one.
                String mySave = mySo_bando + "-" + mySoThua;
            // This folder path has no trailing backslash, unlike ThongBao; the separator is added
            // when the file name is built.
            if (!Directory.Exists(Application.StartupPath   + "\\" + GlobalDefining.strMaXa + "\\BienBanXetDuyet"))                    
                {
                    DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\BienBanXetDuyet");
                }
                String FolderPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\BienBanXetDuyet";
                
                object filename = FolderPath + "\\" + mySave + "-BBXetDuyet.doc";
                oDoc.SaveAs(ref filename, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                // As in hienthi, Word is closed, quit and released before the shell opens the
                // saved file.
                oDoc.Close(ref oMissing1, ref oMissing, ref oMissing);
                
                oWord.Visible = false;
                oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
                Marshal.ReleaseComObject(oWord);
                Marshal.ReleaseComObject(oDoc);
                System.Diagnostics.Process.Start(FolderPath + "\\" + mySave + "-BBXetDuyet.doc");
            }
        }
    }
}
