/*
 * Fills the merge fields of a Word template with fixed text, saves the result as a .doc file in a
 * folder named after GlobalDefining.strMaXa, closes Word and opens the saved file. The click
 * handler shares the form's Word objects m_objWord and m_objDoc, the COM argument values oMissing
 * and oFalse, and strTableName, which it reads for the commune-name fields. Dispose releases the
 * form's designer components.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.OleDb;
namespace LIS
{
    public partial class frmXetDuyetDonDangKy : Form
    {
        private void btnTaoDanhSach_Click(object sender, EventArgs e)
        {
            MyCommand = new OleDbCommand();
            try
            {
                // Any exception from Open is swallowed, so the handler carries on whether or not
                // the connection opened.
                MyProcessData.oConnect.Open();
            }
            catch { }
            string strDiaDanh = "";
            string strTuNgay = "";
            string strDenNgay = "";
            // These dotted runs are typed into the document as they stand.
            string strNgay = " . . . ";
            string strThang = " . . . ";
            string strNam = " . . . . . . ";
            string strNgayBatDau = "";
            string strCongKhai = " . . . . . ";
            
            // strTuNgay, strDenNgay, strDiaDanh and strNgayBatDau all start empty, so each of
            // these tests holds and swaps in a dotted run; strCongKhai already holds dots and
            // keeps them.
            if (strTuNgay == "") strTuNgay = " . . . . . . . . . . ";
            if (strDenNgay == "") strDenNgay = " . . . . . . . . . . . ";
            if (strDiaDanh == "") strDiaDanh = " . . . . . . . . . . . ";
            if (strNgayBatDau == "") strNgayBatDau = "ngày . . . tháng . . . năm . . . . . ";
            if (strCongKhai == "") strCongKhai = "ngày . . . tháng . . . năm . . . . . ";
            // A new Word instance is started and made visible, so the user sees the fields being
            // filled.
            m_objWord = new Microsoft.Office.Interop.Word.Application(); //khởi tạo đối tượng Word
            m_objDoc = null;
            m_objWord.Visible = true;
            m_objDoc = m_objWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            object templateKetThuc = Application.StartupPath + "\\Template\\KetThucCongKhai.dot";
            // m_objDoc is reassigned to this template-based document, and only this one is filled,
            // saved and closed below.
            m_objDoc = m_objWord.Documents.Add(ref templateKetThuc, ref oMissing, ref oMissing, ref oMissing);
            int docfields = 0;
            foreach (Microsoft.Office.Interop.Word.Field oField in m_objDoc.Fields)
            {
                //Each field has a Range
                docfields++;
                Microsoft.Office.Interop.Word.Range rngFieldCode = oField.Code;
                String fieldText = rngFieldCode.Text;
                // ONLY GETTING MAILMERGE FIELDS   " MERGEFIELD MaHo"
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    // THE TEXT COMES IN THE FORMAT OF
                    // "MERGEFIELD  MyFieldName  \\* MERGEFORMAT "
                    // COULD USE REGULAR EXPRESSIONS BUT KEEPING IT SIMPLE
                    Int32 endMerge = fieldText.IndexOf("\\");
                    // The name runs from index 11, the length of " MERGEFIELD", up to the first
                    // backslash. For " MERGEFIELD TenXa \* MERGEFORMAT " this gives " TenXa ",
                    // trimmed to "TenXa". The code needs a backslash after the name: with none,
                    // IndexOf returns -1 and Substring throws on a negative length.
                    String fieldName = fieldText.Substring(11, endMerge - 11);
                    // GIVES THE FIELDNAME AS IT APPEARS IN THE TEMPLATE
                    fieldName = fieldName.Trim();
                    // THE PROGRAM LOOKS FOR FIELD NAMES FROM THE DATA SOURCE
                    // THAT MATCH THE FIELD NAMES IN THE TEMPLATE. IT THEN ASKS
                    // THE WORD DOC TO SELECT THAT FIELDS RANGE AND REPLACES THE
                    // TEXT WITH THE TEXT FROM THE DATA SOURCE.
                    if (fieldName == "VanBanCongKhai")
                    {
                        // Selecting the field makes the next TypeText write its text where the
                        // field's selection is.
                        oField.Select();
                        m_objWord.Selection.TypeText(strTuNgay);
                    }
                    if (fieldName == "TenXa")
                    {
                        oField.Select();
                        // TenXa gets the upper-case table name and TenXa2 the name as it is.
                        m_objWord.Selection.TypeText(strTableName.ToUpper());
                    }
                    if (fieldName == "TenXa2")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strTableName);
                    }
                    if (fieldName == "NgayBatDau")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strNgayBatDau);
                    }
                    if (fieldName == "NgayCongKhai")
                    {
                        oField.Select();
                        // NgayCongKhai receives strNgayBatDau.
                        m_objWord.Selection.TypeText(strNgayBatDau);
                    }
                    if (fieldName == "DiaDanh")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strDiaDanh);
                    }
                    // Names are compared case-sensitively, so this field must be spelled
                    // "Diadanh2" in the template.
                    if (fieldName == "Diadanh2")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strDiaDanh);
                    }
                    if (fieldName == "NgayKetThuc")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strCongKhai);
                    }
                    
                    if (fieldName == "ngay")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strNgay);
                    }
                    
                    if (fieldName == "thang")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strThang);
                    }
                    if (fieldName == "nam")
                    {
                        oField.Select();
                        m_objWord.Selection.TypeText(strNam);
                    }
                }
            }
            string str1;
            // The combo box text becomes the file name prefix.
            str1 = cboTienTo.Text;
            string pathDanhSachCapGCNNNC = Application.StartupPath+"\\"+LIS.Components.GlobalDefining.strMaXa+"\\CongKhaiXetDuyet" ;
            
            if (!System.IO.Directory.Exists(pathDanhSachCapGCNNNC))
            {
                System.IO.DirectoryInfo myDownDir = System.IO.Directory.CreateDirectory(pathDanhSachCapGCNNNC);

            }
            if (!System.IO.Directory.Exists(pathDanhSachCapGCNNNC))
            {
                System.IO.DirectoryInfo myDownDir = System.IO.Directory.CreateDirectory(pathDanhSachCapGCNNNC);

            }
            // With prefix "A" the file is saved as
            // "<startup>\<strMaXa>\CongKhaiXetDuyet\A-KetThucThongBao.doc".
            object name =pathDanhSachCapGCNNNC+"\\"+ str1 + "-KetThucThongBao.doc";
            m_objDoc.SaveAs(ref name, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // The document is closed and Word quits before the file is opened again, so the copy
            // opened below is the one written to disk.
            m_objDoc.Close(ref oFalse, ref oMissing, ref oMissing);
            m_objWord.Visible = false;
            m_objDoc = null;
            m_objWord.Quit(ref oMissing, ref oMissing, ref oMissing);
            m_objWord = null;
            // Process.Start with a file path hands it to the shell, which opens it in the program
            // registered for .doc files.
            Process P1 = Process.Start( pathDanhSachCapGCNNNC+ "\\" +str1+ "-KetThucThongBao.doc");
         

        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
