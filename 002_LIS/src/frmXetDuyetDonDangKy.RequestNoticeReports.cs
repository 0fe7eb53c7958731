/*
 * Builds two Word documents from .dot templates, filtered to the current commune code and, when
 * the batch combo box is not blank, to that review batch. The first handler counts eligible owners
 * and parcels and sums their areas; the second lists the distinct place names of the parcels. Each
 * handler opens the shared form connection, runs its queries through the form fields oCmd, oReader
 * and strTruyVanCapXa, and binds the values with ThemThamSoXetDuyet. It then closes the
 * connection, fills the template's MERGEFIELD fields, saves the result, quits Word and opens the
 * saved file. The last two button handlers call the same routine, one passing false and the other
 * true.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using LIS.Components;
using System.IO;
using Microsoft.Office.Interop.Word;

namespace LIS
{
    public partial class frmXetDuyetDonDangKy : Form
    {        
        #region Tạo tờ trình cấp giấy


        /// <summary>
        /// Counts owners and parcels and sums the areas of parcels flagged eligible for a
        /// certificate. It writes those figures into the ToTrinhCapGiay template and saves the
        /// result as "&lt;batch&gt;-CapGiay.doc".
        /// </summary>
        private void btnSuaCapGiay_Click(object sender, EventArgs e)
        {
            oCmd = new OleDbCommand();

            // Any exception from Open is ignored, so a connection that is already open is reused;
            // if the open really fails, the first ExecuteReader below throws instead.
            try
            {
                _oDatatable.oConnect.Open();
            }
            catch
            {

            }


            string strVanBanCongKhai = "";
            string strToTrinhLapNgay = "";
            string strNgay = " . . . ", strThang = " . . . ", strNam = " . . . . . . ";
            double dbDienTich = 0, dbDatO = 0, dbDatCoThem = 0;
            int iSoChu = 0, iSoDon = 0, iSoDonDuDieuKien = 0;

            // Counts distinct owner codes by counting the rows of a DISTINCT subquery. The closing
            // parenthesis is added only at the OleDbCommand call, so the optional batch condition
            // ends up inside the subquery.
            strTruyVanCapXa = " Select count(*) as soChu From (Select distinct a.Ma_CSD ";
            strTruyVanCapXa += " From ChuSD a, ThuaDat b ";
            strTruyVanCapXa += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and  ";
            // abs() lets a flag stored as either 1 or -1 count as eligible.
            strTruyVanCapXa += "  a.Ma_Xa = ?  and abs(DuDieuKienCapGiay) = 1 ";
            if (cmbDotXetDuyet.Text.Trim() != "")
                strTruyVanCapXa += "  and DotXetDuyet = ?";
            oCmd = new OleDbCommand(strTruyVanCapXa + ")", _oDatatable.oConnect);
            // The parameters must be added in the same order as the ? markers, and only when the
            // batch condition was appended above.
            ThemThamSoXetDuyet(oCmd);
            oReader = oCmd.ExecuteReader();


            if (oReader.Read())
            {
                // A NULL value gives an empty string from ToString, so the count stays 0 instead
                // of being parsed.
                if (oReader["soChu"].ToString() != "")
                {
                    Int32.TryParse(oReader["soChu"].ToString(), out iSoChu);
                }
            }
            oCmd.Dispose();
            oReader.Close();

            // Counts parcel rows rather than distinct owners, so an owner with three eligible
            // parcels adds 3 here but only 1 to iSoChu.
            strTruyVanCapXa = " Select count(Ma_Thua) as soDon   ";
            strTruyVanCapXa += " From ChuSD a, ThuaDat b ";
            strTruyVanCapXa += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and  ";
            strTruyVanCapXa += "  a.Ma_Xa = ? and abs(DuDieuKienCapGiay) = 1 ";
            if (cmbDotXetDuyet.Text.Trim() != "")
                strTruyVanCapXa += "  and DotXetDuyet = ?";
            oCmd = new OleDbCommand(strTruyVanCapXa, _oDatatable.oConnect);
            ThemThamSoXetDuyet(oCmd);
            oReader = oCmd.ExecuteReader();
            // doc datasource
            if (oReader.Read())
            {
                if (oReader["soDon"].ToString() != "")
                {
                    Boolean blnSuccess = Int32.TryParse(oReader["soDon"].ToString(), out iSoDon);
                }
            }

            // The number of eligible applications is reported as the same value as the parcel
            // count.
            iSoDonDuDieuKien = iSoDon;

            oCmd.Dispose();
            oReader.Close();

            // SUM returns NULL when no row matches; the empty-string checks below then leave both
            // totals at 0.
            strTruyVanCapXa = " Select sum(Dien_Tich) as DienTich, sum(DienTichTho) as DatO  ";
            strTruyVanCapXa += " From ChuSD a, ThuaDat b ";
            strTruyVanCapXa += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and  ";
            strTruyVanCapXa += "  a.Ma_Xa = ?  and abs(DuDieuKienCapGiay) = 1 ";
            if (cmbDotXetDuyet.Text.Trim() != "")
                strTruyVanCapXa += "  and DotXetDuyet = ?";
            oCmd = new OleDbCommand(strTruyVanCapXa, _oDatatable.oConnect);
            ThemThamSoXetDuyet(oCmd);
            oReader = oCmd.ExecuteReader();


            if (oReader.Read())
            {
                if (oReader["DienTich"].ToString() != "")
                {
                    Boolean blnSuccess = Double.TryParse(oReader["DienTich"].ToString(), out dbDienTich);
                }
                if (oReader["DatO"].ToString() != "")
                {
                    Double.TryParse(oReader["DatO"].ToString(), out dbDatO);
                }
            }

            // Area other than residential land, e.g. a total of 1200 with 300 residential gives
            // 900.
            dbDatCoThem = dbDienTich - dbDatO;

            iSoDonDuDieuKien = iSoDon;

            oCmd.Dispose();
            oReader.Close();

            // The connection is closed before Word starts, so the database is not held while the
            // document is filled.
            _oDatatable.oConnect.Close();

            // Dotted placeholders leave a blank line in the printed form for values to be written
            // in by hand.
            if (strVanBanCongKhai == "")
                strVanBanCongKhai = " . . . . . . . . . . ";
            // Collapses a doubled slash so that Split yields separate day, month and year parts.
            if (strToTrinhLapNgay.Contains("//"))
            {
                strToTrinhLapNgay = strToTrinhLapNgay.Replace("//", "/");
            }
            string[] strDate = strToTrinhLapNgay.Split('/');
            DateTime dtThang;
            if (strDate.Length > 2)
            {
                strNgay = strDate[0];
                strThang = strDate[1];
                strNam = strDate[2];
                // The parts are rebuilt in month/day/year order before parsing. If the parse
                // fails, dtThang is DateTime.MinValue and the fields become 1, 1 and 1.
                DateTime.TryParse(strThang + "/" + strNgay + "/" + strNam, out dtThang);
                strNgay = dtThang.Day.ToString();
                strThang = dtThang.Month.ToString();
                strNam = dtThang.Year.ToString();
            }

            // Word is shown while the fields are filled. The second Documents.Add creates the
            // document from the template, and that document is the one the fields are read from.
            oWord = new Microsoft.Office.Interop.Word.Application();
            oDoc = null;
            oWord.Visible = true;
            oDoc = oWord.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            object ofile = System.Windows.Forms.Application.StartupPath + "\\Template\\ToTrinhCapGiay.dot";
            oDoc = oWord.Documents.Add(ref ofile, ref Nothing, ref Nothing, ref Nothing);
            // link fields in document to database
            int index = 0;
            // Each field whose code is a MERGEFIELD is selected and typed over, which replaces the
            // field with plain text.
            foreach (Microsoft.Office.Interop.Word.Field mfield in oDoc.Fields)
            {
                index++;
                //Range toạ bởi các fields trong tài liệu        
                Range rngFieldCode = mfield.Code;
                String fieldText = rngFieldCode.Text;
                // nếu chuỗi Rangetoạ bởi các fields trong tài liệu sẽ bắt đầu bằng "MERGEFIELD"
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    // Tách Fieldname khỏi Mergefield text
                    Int32 endMerge = fieldText.IndexOf("\\");
                    // startingMergeword = 11, vì chuỗi bắt đầu là " MERGEFIELD"
                    Int32 fieldNameLength = endMerge - 11;
                    // Field codes look like " MERGEFIELD TenXa \* MERGEFORMAT", and " MERGEFIELD"
                    // is 11 characters long. With the backslash at index 18, the length is 7,
                    // Substring(11, 7) gives " TenXa ", and Trim leaves "TenXa". A code with no
                    // backslash gives a negative length, and Substring throws.
                    String fieldName = fieldText.Substring(11, fieldNameLength);
                    fieldName = fieldName.Trim();
                    // Thiết lặp text cho trường
                    if (fieldName == "SoVanBan")
                    {
                        // Cho con trỏ vào trường
                        mfield.Select();
                        oWord.Selection.TypeText(strVanBanCongKhai);
                    }
                    if (fieldName == "TenXa")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strTenXa);
                    }
                    if (fieldName == "TenXa2")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strTenXa2);
                    } 
                    if (fieldName == "TenXa3")
                    {
                        mfield.Select();
                        // TenXa3 shows the same name as TenXa2, but in upper case.
                        oWord.Selection.TypeText(strTenXa2.ToUpper());
                    }
                    if (fieldName == "TenHuyen")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strTenHuyen);
                    }                     
                    if (fieldName == "SoChu")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(iSoChu.ToString());
                    }                    
                    if (fieldName == "SoDon")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(iSoDon.ToString());
                    }
                    if (fieldName == "SoDonDuDieuKien")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(iSoDonDuDieuKien.ToString());
                    }
                    if (fieldName == "DienTichDuDieuKien")
                    {
                        mfield.Select();
                        // Doubles are written with the current culture's default formatting, so
                        // the decimal separator follows the machine settings.
                        oWord.Selection.TypeText(dbDienTich.ToString());
                    }
                    if (fieldName == "DatO")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(dbDatO.ToString());
                    }
                    if (fieldName == "DatConLai")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(dbDatCoThem.ToString());
                    }
                    if (fieldName == "ngay")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strNgay);
                    }
                    if (fieldName == "thang")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strThang);
                    }
                    if (fieldName == "nam")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strNam);
                    }
                }
            }
            // The batch text becomes the file name prefix; a blank batch gives "-CapGiay.doc".
            string strCombo = cmbDotXetDuyet.Text;

            // Output goes to a per-commune folder under the application folder, which is created
            // on first use.
            string strAppPath = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet";
            if (!Directory.Exists(strAppPath))
            {
                Directory.CreateDirectory(strAppPath);
            }
            object outFileName = strAppPath + "\\" + strCombo + "-CapGiay.doc";
            // Saving to an existing name overwrites the earlier document for the same batch.
            oDoc.SaveAs(ref outFileName,
            ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
            ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
            ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            oDoc.Close(ref readOnly, ref Nothing, ref Nothing);
            oWord.Visible = false;
            this.oDoc = null;
            // Word is closed before the file is reopened, so the saved document is not held open
            // by this instance.
            oWord.Quit(ref Nothing, ref Nothing, ref Nothing);
            oWord = null;
            // Opens the saved file with the program registered for .doc files.
            System.Diagnostics.Process.Start((strAppPath + "\\" + strCombo + "-CapGiay" + ".doc"));
        }

        #endregion 

        #region Tạo thông báo công khai xét duyệt

        /// <summary>
        /// Fills the TBCongKhaiCapGiay template with the commune names, the joined place names and
        /// today's date, then saves the result as "&lt;batch&gt;-ThongBao.doc".
        /// </summary>
        private void btnSuaTBCongKhai_Click(object sender, EventArgs e)
        {
            oCmd = new OleDbCommand();
            try
            {
                _oDatatable.oConnect.Open();
            }
            catch
            {

            }
            string strDiaDanh = "";
            string strVanBanCongKhai = "";
            string strVanBanCongKhaiXetDuyet = "";
            string strToTrinhLapNgay = "";
            // Starts as a dotted placeholder, so the empty-string default further down does not
            // replace it.
            string strCongKhaiXetDuyetLapNgay = " . . . . . ";

            // Place names come from all parcels of the commune and batch, not only from eligible
            // ones.
            strTruyVanCapXa = " Select distinct Dia_Danh ";
            strTruyVanCapXa += " From  ThuaDat ";
            strTruyVanCapXa += " Where  ";
            strTruyVanCapXa += "  Ma_Xa = ? and Dia_Danh is not null ";
            if (cmbDotXetDuyet.Text.Trim() != "")
                strTruyVanCapXa += "  and DotXetDuyet = ?";
            oCmd = new OleDbCommand(strTruyVanCapXa, _oDatatable.oConnect);
            ThemThamSoXetDuyet(oCmd);
            oReader = oCmd.ExecuteReader();
            // doc datasource
            int idem = 0;
            // Joins the names with ", ", e.g. rows "A" and "B" give "A, B".
            while (oReader.Read())
            {
                if (oReader["Dia_Danh"].ToString() != "")
                {
                    if (idem > 0)
                    {
                        strDiaDanh = strDiaDanh + ", " + oReader["Dia_Danh"].ToString();
                    }
                    else
                    {
                        strDiaDanh += oReader["Dia_Danh"].ToString();
                    }
                }
                idem++;
            }
            oCmd.Dispose();
            oReader.Close();
            _oDatatable.oConnect.Close();

            if (strVanBanCongKhai == "")
                strVanBanCongKhai = " . . . . . . . . . . ";
            if (strVanBanCongKhaiXetDuyet == "")
                strVanBanCongKhaiXetDuyet = " . . . . . . . . . . . ";
            if (strDiaDanh == "")
                strDiaDanh = " . . . . . . . . . . . ";
            // The long placeholder leaves room to write the day, month and year by hand.
            if (strToTrinhLapNgay == "")
                strToTrinhLapNgay = "ngày . . . tháng . . . năm . . . . . ";
            if (strCongKhaiXetDuyetLapNgay == "")
                strCongKhaiXetDuyetLapNgay = "ngày . . . tháng . . . năm . . . . . ";
            // start word and create a new document.
            oWord = new Microsoft.Office.Interop.Word.Application();
            oDoc = null;
            oWord.Visible = true;
            oDoc = oWord.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);

            // As in btnSuaCapGiay_Click, the document built from the template is the one whose
            // fields are filled.
            object ofile = System.Windows.Forms.Application.StartupPath + "\\Template\\TBCongKhaiCapGiay.dot";
            oDoc = oWord.Documents.Add(ref ofile, ref Nothing, ref Nothing, ref Nothing);
            int index = 0;

            // link fields in document to database

            foreach (Microsoft.Office.Interop.Word.Field mfield in oDoc.Fields)
            {
                index++;

                //Range toạ bởi các fields trong tài liệu        
                Range rngFieldCode = mfield.Code;
                String fieldText = rngFieldCode.Text;

                // nếu chuỗi Rangetoạ bởi các fields trong tài liệu sẽ bắt đầu bằng "MERGEFIELD"
                if (fieldText.StartsWith(" MERGEFIELD"))
                {

                    // Tách Fieldname khỏi Mergefield text
                    Int32 endMerge = fieldText.IndexOf("\\");
                    // startingMergeword = 11, vì chuỗi bắt đầu là " MERGEFIELD"
                    Int32 fieldNameLength = endMerge - 11;
                    String fieldName = fieldText.Substring(11, fieldNameLength);
                    fieldName = fieldName.Trim();
                    // Thiết lặp text cho trường
                    if (fieldName == "VanBanCongKhai")
                    {
                        // Cho con trỏ vào trường
                        mfield.Select();
                        oWord.Selection.TypeText(strVanBanCongKhai);
                    }
                    if (fieldName == "TenXa")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strTenXa);
                    }
                    if (fieldName == "TenXa3")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strTenXa2.ToUpper());
                    }
                    if (fieldName == "TenXa2")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strTenXa2);
                    }
                    // NgayVanBan and NgayCongKhai both receive the same text.
                    if (fieldName == "NgayVanBan")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strToTrinhLapNgay);
                    }
                    if (fieldName == "NgayCongKhai")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strToTrinhLapNgay);
                    }
                    if (fieldName == "DiaDanh")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strDiaDanh);
                    }
                    // The field name is matched exactly, so "Diadanh2" with a lower-case d is a
                    // separate field from "DiaDanh".
                    if (fieldName == "Diadanh2")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strDiaDanh);
                    }
                    if (fieldName == "NgayKetThuc")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(strCongKhaiXetDuyetLapNgay);
                    }
                    // The day, month and year fields take today's date, unlike the first handler,
                    // which works from strToTrinhLapNgay.
                    if (fieldName == "ngay")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "thang")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    if (fieldName == "nam")
                    {
                        mfield.Select();
                        oWord.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }
            #region "Luu"
            // Lấy tên dãy Combox để đặt tên tờ trình
            string strCombo = cmbDotXetDuyet.Text;

            // Uses the same per-commune folder as the approval report, with a different file
            // suffix.
            string strAppPath = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet";
            if (!Directory.Exists(strAppPath))
            {
                DirectoryInfo dirNode = Directory.CreateDirectory(strAppPath);
            }
            object outFileName = strAppPath + "\\" + strCombo + "-ThongBao.doc";


            // Save it locally, but overwrite existing
            oDoc.SaveAs(ref outFileName,
            ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
            ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
            ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            // Close the file down
            oDoc.Close(ref readOnly, ref Nothing, ref Nothing);
            oWord.Visible = false;
            this.oDoc = null;
            // Close Word
            oWord.Quit(ref Nothing, ref Nothing, ref Nothing);
            oWord = null;


            #endregion

            // The path is rebuilt from the same parts used for outFileName.
            System.Diagnostics.Process.Start((strAppPath + "\\" + strCombo + "-ThongBao" + ".doc"));
        }

        #endregion

        /// <summary>
        /// Binds the commune code, and the batch only when the combo box text is not blank, which
        /// is the same test the queries use to append "DotXetDuyet = ?". OleDb binds by position,
        /// so these two additions must stay in this order. A null commune code is sent as an empty
        /// string.
        /// </summary>
        private void ThemThamSoXetDuyet(OleDbCommand cmd)
        {
            cmd.Parameters.AddWithValue("@MaXa", GlobalDefining.strMaXa ?? "");
            if (cmbDotXetDuyet.Text.Trim() != "")
            {
                double dbDot;
                // Numeric batch text such as "2" is bound as a double, and other text is bound as
                // a string.
                if (Double.TryParse(cmbDotXetDuyet.Text, out dbDot))
                    cmd.Parameters.AddWithValue("@DotXetDuyet", dbDot);
                else
                    cmd.Parameters.AddWithValue("@DotXetDuyet", cmbDotXetDuyet.Text);
            }
        }

        /// <summary>
        /// This handler and btnDongToTrinh_Click differ only in the flag they pass: false here and
        /// true there.
        /// </summary>
        private void btnOToTrinh_Click(object sender, EventArgs e)
        {

            Luu_CongKhaiXetDuyet_LockXetDuyet(false);
        }

        private void btnDongToTrinh_Click(object sender, EventArgs e)
        {
            Luu_CongKhaiXetDuyet_LockXetDuyet(true);
        }
    }
}
