/*
 * Fills three Word templates (.dot) with registration data and saves each result as a .doc file,
 * which is then opened for the user. CapNhat2 and CapNhat3 take their text from the form's
 * controls and form-level strings, while inBienBanXetDuyetOLe first reads a parcel and its owner
 * from the Access database. Each method then follows the same steps: start a hidden Word instance,
 * add a document from the template, visit every field, and type text over each MERGEFIELD whose
 * name it recognises. The file is saved under StartupPath\<strMaXa>\<folder>, named
 * "<sheet>-<parcel>-<suffix>.doc", before Word is closed and quit, its COM objects released and
 * the file launched. The app, doc, oMissing and oFalse fields are shared by all three methods and
 * reassigned on each call.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using LIS.Components;
using System.IO;
using Microsoft.Office;
using Microsoft.Office.Interop;
using Word = Microsoft.Office.Interop.Word;
namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Builds the DonThueGiaoCMD.dot document purely from the form, with no database read, and
        /// saves it in the commune's GDTDCMD folder as "&lt;sheet&gt;-&lt;parcel&gt;-GDTDCMD.doc".
        /// </summary>
        private void CapNhat2()
        {
            // The name is txtTen then txtHo, each trimmed and joined by one space; it is
            // upper-cased only after the no-accent copy has been taken from the mixed-case text.
            string strHoTen = txtTen.Text.Trim() + " " + txtHo.Text.Trim();
            string strHoTenKhongDau = strHoTen;

            string strHoOngBa = "Hộ ông(bà)";
            string strVaOngBa = "và bà ";
            // Land address is the commune text, ", " and strHuyen, e.g. commune "A" with strHuyen
            // "B" gives "A, B".
            string strDiaChi = cmb_Xxa.Text.Trim() + ", " + strHuyen;
            string strDienTich = txtDienTich.Text;
            string strDonViHanhChinh = cmb_Xxa.Text.Trim();
            // The three spellings of "Xâm Canh" are compared exactly, so any other casing takes
            // the else branch; on a match the free text in txtDiaChiLapHo becomes the whole
            // residence address.
            if (strDonViHanhChinh == "Xâm Canh" || strDonViHanhChinh == "Xâm canh" || strDonViHanhChinh == "xâm canh")
            {
                strDonViHanhChinh = txtDiaChiLapHo.Text;
            }
            else
            {

                // Otherwise any street detail goes in front and the district follows after a
                // comma, e.g. "12", "A" and "B" give "12 A, B".
                if (txtDiaChi.Text.Trim() != "")
                    strDonViHanhChinh = txtDiaChi.Text.Trim() + " " + strDonViHanhChinh;

                strDonViHanhChinh = strDonViHanhChinh + ", " + strHuyen;
            }

            strHoTen = strHoTen.ToUpper();
            strHoTenKhongDau = locDau(strHoTenKhongDau).Replace(" ", "");

            //Kiem tra trang thai
            if (ckGDChung.Checked)
            {
                // Household registration: the holder's title carries the "Hộ" prefix, and tbNam
                // decides whether the second person is labelled as wife or as husband.
                if (tbNam.Checked)
                {
                    strHoOngBa = "Hộ ông";
                    strVaOngBa = "Họ và tên vợ: Bà ";
                }
                else
                {
                    strHoOngBa = "Hộ bà";
                    strVaOngBa = "Họ và tên chồng: Ông ";
                }
            }
            else if (cobGhiMuc2.Checked)
            {
                // cobGhiMuc2 is consulted only when ckGDChung is unchecked; it keeps the explicit
                // spouse labels but drops the household prefix.
                if (tbNam.Checked)
                {
                    strHoOngBa = "Ông";
                    strVaOngBa = "Họ và tên vợ: Bà ";
                }
                else
                {
                    strHoOngBa = "Bà";
                    strVaOngBa = "Họ và tên chồng: Ông ";
                }
            }
            else
            {
                // With neither box checked, the holder gets a plain title and the second person
                // gets only a bare title.
                if (tbNam.Checked)
                {
                    strHoOngBa = "Ông";
                    strVaOngBa = "Bà ";
                }
                else
                {
                    strHoOngBa = "Bà";
                    strVaOngBa = "Ông ";
                }
            }

            // The results of cMaSoDinhDanhSD and cMaSoDinhDanhLD fill MucDichSuDung and HanSuDung;
            // an empty result becomes a run of spaces so the printed line keeps a blank to write
            // on.
            string strMucDichSuDung = cMaSoDinhDanhSD();
            string strHanSuDung = cMaSoDinhDanhLD();

            string strHoTen2 = cmbHoTen2.Text.ToUpper();
            if (strMucDichSuDung == "")
                strMucDichSuDung = "                                      ";
            if (strHanSuDung == "")
                strHanSuDung = "                                      ";

            // Both identity texts start as blanks and are replaced only when their number box
            // holds non-whitespace text, giving "<type> số: <number>, cấp ngày <date>, nơi cấp
            // Công an <place>".
            string strSoDinhDanhCaNhan = "CMND số                       ";
            string strSoDinhDanhCaNhan2 = "                 ";

            if (txtCMND.Text.Trim() != "")
            {
                strSoDinhDanhCaNhan = cbChonLoai.Text + " số: " + txtCMND.Text + ", cấp ngày " + dtpNgaycap.Text + ", nơi cấp Công an " + txtNoiCap.Text;
            }
            if (txtCMND_A.Text.Trim() != "")
            {
                strSoDinhDanhCaNhan2 = cmbChonLoai_A.Text + " số: " + txtCMND_A.Text + ", cấp ngày " + dtpNgaycap_A.Text + ", nơi cấp Công an " + txtNoiCap_A.Text;
            }

            // When there is no second name, the spouse label and the name are both blanked,
            // whichever label the checkbox branches chose.
            if(strHoTen2.Trim() == "")
            {
                strVaOngBa = "    ";
                strHoTen2 = "     ";
            }

            // Word runs hidden; app and doc are form fields, so every print method reassigns them.
            app = new Microsoft.Office.Interop.Word.Application();
            doc = null;
            app.Visible = false;
            // This Add creates a blank document, but doc is reassigned to the template-based
            // document on the next Add, and only that document is filled and saved.
            doc = app.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // The template is looked up in the Template folder under the executable's directory.
            object templatePathObj = Application.StartupPath + "\\Template\\DonThueGiaoCMD.dot";
            doc = app.Documents.Add(ref templatePathObj, ref oMissing, ref oMissing, ref oMissing);
            int macLenh = 0;
            // Fields are visited in document order, and only those whose code starts with "
            // MERGEFIELD" are replaced.
            foreach (Microsoft.Office.Interop.Word.Field field in doc.Fields)
            {
                macLenh++;
                // Va nhay den mac lenh
                Microsoft.Office.Interop.Word.Range rngFieldCode = field.Code;
                // A field code reads like " MERGEFIELD  HoTen  \* MERGEFORMAT ", with a leading
                // space.
                String fieldText = rngFieldCode.Text;

                // Chi thay the cac truong trong ba=o
                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    // Tim ten cuar truong
                    Int32 endMerge = fieldText.IndexOf("\\");
                    // The name is the text between index 11, the end of the " MERGEFIELD" prefix,
                    // and the first backslash, then trimmed, so the example yields "HoTen"; a code
                    // with no backslash makes IndexOf return -1 and Substring throw
                    // ArgumentOutOfRangeException.
                    String fieldName = fieldText.Substring(11, endMerge - 11);

                    fieldName = fieldName.Trim();

                    // Each name is tested by a separate, case-sensitive if; selecting the whole
                    // field and typing over it leaves literal text in its place, and merge fields
                    // with other names remain fields.
                    if (fieldName == "HoOngBa")
                    {
                        field.Select();
                        app.Selection.TypeText(strHoOngBa);
                    }
                    if (fieldName == "VaOngBa")
                    {
                        field.Select();
                        app.Selection.TypeText(strVaOngBa);
                    }
                    if (fieldName == "HoTen")
                    {
                        field.Select();
                        app.Selection.TypeText(strHoTen);
                    }
                    if (fieldName == "HoTen2")
                    {
                        field.Select();
                        app.Selection.TypeText(strHoTen2);
                    }

                    if (fieldName == "SoDinhDanhCaNhan")
                    {
                        field.Select();
                        app.Selection.TypeText(strSoDinhDanhCaNhan);
                    }

                    if (fieldName == "SoDinhDanhCaNhan2")
                    {
                        field.Select();
                        app.Selection.TypeText(strSoDinhDanhCaNhan2);
                    }

                    // DiaChi takes the holder's residence built above, while DiaChiDat takes the
                    // land's commune-and-district text.
                    if (fieldName == "DiaChi")
                    {
                        field.Select();
                        app.Selection.TypeText(strDonViHanhChinh);
                    }
                    if (fieldName == "ToBanDo")
                    {
                        field.Select();
                        app.Selection.TypeText(txtToBD.Text);
                    }
                    if (fieldName == "ThuaDatSo")
                    {
                        field.Select();
                        app.Selection.TypeText(txtThuaDat.Text);
                    }

                    if (fieldName == "DiaChiDat")
                    {
                        field.Select();
                        app.Selection.TypeText(strDiaChi);
                    }
                    if (fieldName == "DienTich")
                    {
                        field.Select();
                        app.Selection.TypeText(strDienTich);
                    }
                    // ChuHo repeats the same title string used for HoOngBa.
                    if (fieldName == "ChuHo")
                    {
                        field.Select();
                        app.Selection.TypeText(strHoOngBa);
                    }
                    if (fieldName == "MucDichSuDung")
                    {
                        field.Select();
                        app.Selection.TypeText(strMucDichSuDung);
                    }
                    if (fieldName == "HanSuDung")
                    {
                        field.Select();
                        app.Selection.TypeText(strHanSuDung);
                    }
                    // strTenDonViHanhChinh, strXa and strTenXaDayDu are form-level values; TenXa2
                    // receives the full commune name in upper case.
                    if (fieldName == "DonViHanhChinh")
                    {
                        field.Select();
                        app.Selection.TypeText(strTenDonViHanhChinh);
                    }
                    if (fieldName == "Xa")
                    {
                        field.Select();
                        app.Selection.TypeText(strXa);
                    }

                    if (fieldName == "TenXa")
                    {
                        field.Select();
                        app.Selection.TypeText(strXa);
                    }
                    if (fieldName == "TenXa2")
                    {
                        field.Select();
                        app.Selection.TypeText(strTenXaDayDu.ToUpper());
                    }
                    // Day, month and year are read from the clock at fill time and are not
                    // zero-padded, e.g. "5" rather than "05".
                    if (fieldName == "Ngay")
                    {
                        field.Select();
                        app.Selection.TypeText(DateTime.Now.Day.ToString());
                    }
                    if (fieldName == "Thang")
                    {
                        field.Select();
                        app.Selection.TypeText(DateTime.Now.Month.ToString());
                    }
                    // This comparison uses lowercase "nam", so in this template only a field named
                    // exactly "nam" receives the year.
                    if (fieldName == "nam")
                    {
                        field.Select();
                        app.Selection.TypeText(DateTime.Now.Year.ToString());
                    }
                }
            }
            //Create a name for the new Microsoft Word file.
            string prefn = txtToBD.Text + "-" + txtThuaDat.Text;
            String sFileName;

            // The folder is StartupPath\<strMaXa>\GDTDCMD\ and is created on first use;
            // CreateDirectory also builds a missing strMaXa level.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\"))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\");
            }
            sFileName = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\GDTDCMD\\";

            // The name comes from the raw map-sheet and parcel text, e.g. sheet "5" and parcel
            // "120" give "5-120-GDTDCMD.doc".
            object saveAsFile = sFileName + "\\" + prefn + "-GDTDCMD.doc";
            doc.SaveAs(ref saveAsFile, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing
                , ref oMissing);

            // The document is closed without saving again, because SaveAs has already written the
            // file; Word is then quit and both COM references are released before the file is
            // launched.
            doc.Close(ref oFalse, ref oMissing, ref oMissing);
            app.Visible = false;
            app.Quit(ref oMissing, ref oMissing, ref oMissing);
            int i1 = System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
            int j2 = System.Runtime.InteropServices.Marshal.ReleaseComObject(doc);
            // Process.Start on the .doc path opens it in whatever program Windows associates with
            // .doc.
            System.Diagnostics.Process.Start(sFileName + "\\" + prefn + "-GDTDCMD.doc");
        }
/// <summary>
/// Fills the TBChuyenQuyen5a.dot notice from the form with a smaller field set and saves it in the
/// ThongBao folder as "&lt;sheet&gt;-&lt;parcel&gt;-TBCQ.doc".
/// </summary>
private void CapNhat3()
{
    string strHoTen = txtTen.Text.Trim() + " " + txtHo.Text.Trim();
    string strHoTenKhongDau = strHoTen;

    string strCacBienGhiChu1 = "hộ ông(bà)";
    // Unlike CapNhat2, the separator has no space, e.g. "A,B".
    string strDiaChi = cmb_Xxa.Text.Trim() +"," + strHuyen;
    string strMaDoiTuong = txtMaDoiTuong.Text;
    string strDienTich = txtDienTich.Text;
    // A blank object code defaults to "CN" before locDau and removal of spaces.
    if (strMaDoiTuong == "") strMaDoiTuong = "CN";
    strMaDoiTuong = locDau(strMaDoiTuong).Replace(" ", "");
    strHoTenKhongDau = locDau(strHoTenKhongDau).Replace(" ", "");

    //Kiem tra trang thai
    if (ckGDChung.Checked)
    {
        // The ChuHo title is lowercase, with "hộ" prefixed for household registration; this notice
        // has no cobGhiMuc2 case.
        if (tbNam.Checked)
        {
            strCacBienGhiChu1 = "hộ ông";
        }
        else
        {
            strCacBienGhiChu1 = "hộ bà";
        }
    }
    else
    {
        // For an individual, the title is just "ông" or "bà", chosen by tbNam.
        if (tbNam.Checked)
        {
            strCacBienGhiChu1 = "ông";
        }
        else
        {
            strCacBienGhiChu1 = "bà";
        }
    }
    app = new Microsoft.Office.Interop.Word.Application();
    doc = null;
    app.Visible = false;
    // As in CapNhat2, the blank document from this Add is superseded by the template-based one.
    doc = app.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
    object templatePathObj = Application.StartupPath + "\\Template\\TBChuyenQuyen5a.dot";
    doc = app.Documents.Add(ref templatePathObj, ref oMissing, ref oMissing, ref oMissing);
    int macLenh = 0;
    foreach (Microsoft.Office.Interop.Word.Field field in doc.Fields)
    {
        macLenh++;
        // Va nhay den mac lenh
        Microsoft.Office.Interop.Word.Range rngFieldCode = field.Code;
        String fieldText = rngFieldCode.Text;

        // Chi thay the cac truong trong ba=o
        if (fieldText.StartsWith(" MERGEFIELD"))
        {
            // Tim ten cuar truong
            Int32 endMerge = fieldText.IndexOf("\\");
            String fieldName = fieldText.Substring(11, endMerge - 11);

            fieldName = fieldName.Trim();
            // The same select-and-type replacement is used, matched case-sensitively against this
            // template's names.
            if (fieldName == "HoTen")
            {
                field.Select();
                app.Selection.TypeText(strHoTen);
            }
            if (fieldName == "DiaChiDat")
            {
                field.Select();
                app.Selection.TypeText(strDiaChi);
            }
            if (fieldName == "DienTich")
            {
                field.Select();
                app.Selection.TypeText(strDienTich);
            }
            if (fieldName == "ChuHo")
            {
                field.Select();
                app.Selection.TypeText(strCacBienGhiChu1);
            }
            // Here DonViHanhChinh is filled from strTenHuyen, not from strTenDonViHanhChinh.
            if (fieldName == "DonViHanhChinh")
            {
                field.Select();
                app.Selection.TypeText(strTenHuyen);
            }

            if (fieldName == "Xa")
            {
                field.Select();
                app.Selection.TypeText(strXa);
            }

            if (fieldName == "TenXa")
            {
                field.Select();
                app.Selection.TypeText(strXa);
            }
            if (fieldName == "TenXa2")
            {
                field.Select();
                app.Selection.TypeText(strTenXaDayDu.ToUpper());
            }
            if (fieldName == "Ngay")
            {
                field.Select();
                app.Selection.TypeText(DateTime.Now.Day.ToString());
            }
            if (fieldName == "Thang")
            {
                field.Select();
                app.Selection.TypeText(DateTime.Now.Month.ToString());
            }
            // The year field is matched as "Nam" with a capital N in this template.
            if (fieldName == "Nam")
            {
                field.Select();
                app.Selection.TypeText(DateTime.Now.Year.ToString());
            }
        }
    }
    //Create a name for the new Microsoft Word file.
    string prefn = txtToBD.Text + "-" + txtThuaDat.Text;
    String sFileName;

    // Notices are stored in StartupPath\<strMaXa>\ThongBao\, which is created on first use.
    if (!System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\"))
    {
        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\");
    }
    sFileName = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\ThongBao\\";

    // For sheet "5" and parcel "120" the file becomes "5-120-TBCQ.doc".
    object saveAsFile = sFileName + "\\" + prefn + "-TBCQ.doc";
    doc.SaveAs(ref saveAsFile, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing
        , ref oMissing);

    // The document is closed unsaved, since SaveAs already wrote it, and Word is quit before the
    // file is launched.
    doc.Close(ref oFalse, ref oMissing, ref oMissing);
    app.Visible = false;
    app.Quit(ref oMissing, ref oMissing, ref oMissing);
    System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
    int j2 = System.Runtime.InteropServices.Marshal.ReleaseComObject(doc);
    System.Diagnostics.Process.Start(sFileName + "\\" + prefn + "-TBCQ.doc");
}
/// <summary>
/// Only forwards to inBienBanXetDuyetOLe; sender and e are not read.
/// </summary>
void frmDangKy_DoWork(object sender, EventArgs e)
{
    inBienBanXetDuyetOLe();
}
/// <summary>
/// Looks up one parcel and its owner by strSoToBD and strSoThua, fills BienbanXetDuyet.dot, and
/// saves it in BienBanXetDuyet as "&lt;sheet&gt;-&lt;parcel&gt;-BBXetDuyet.doc".
/// </summary>
private void inBienBanXetDuyetOLe()
{
    cmd = new OleDbCommand();
    // The shared connection must be closed on entry, since Open throws InvalidOperationException
    // on an already open OleDbConnection; it is closed again after the read.
    AccessConnection.oConnect.Open();

    // The dotted defaults leave fill-in lines when no row matches or a column is empty; sheet and
    // parcel start empty and area starts at 0.
    string strHoTen = " . . . . . . . . . . . . ";
    string strDiaChi = " . . . . . . . . . . . . . . . . . . ";
    string strToBD = "";
    string strThuaDat = "";
    double dblDienTich = 0;
    string strMDSD = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
    string strNguonGoc = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
    string strQDTLHoiDong = " . . . . . . . . . . . . . . . . . . . ";
    string strCongVan = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";

    // Only province code "93" swaps the decision and letter references for fixed text; any other
    // code keeps the dotted blanks.
    if (GlobalDefining.strMaTinh == "93")
    {
        strQDTLHoiDong = "103/QĐ-UBND";
        strCongVan = "209/LN CT-TNMT ngày 18 tháng 03 năm 2013 của Cục Thuế - Sở Tài nguyên và Môi trường tỉnh Hậu Giang";
    }


    // ChuSD (a) is joined to Thuadat (b) on Ma_CSD; b.* supplies Dien_Tich, Ma_MDSD and NguonGoc,
    // which are read below.
    strSql = " Select b.*,  Ho_CSD, Ten_CSD, Gioi_Tinh, Nam_Sinh, SoNha, Dia_DanhO,  Dia_Chi  " ;
    strSql += " From ChuSD a, Thuadat b ";
    strSql += "           Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = ? ";
    strSql += "  and SH_BD = ? and Ma_Thua = ?";

    // Sheet and parcel are bound as doubles; text that does not parse binds 0, which can only
    // match a row numbered 0.
    double dblSoToBD;
    double dblSoThua;
    double.TryParse(strSoToBD, out dblSoToBD);
    double.TryParse(strSoThua, out dblSoThua);

    cmd = new OleDbCommand(strSql, AccessConnection.oConnect);
    // OleDb binds "?" placeholders by position, so the parameters must be added in the order
    // commune, sheet, parcel; a null commune code is sent as an empty string.
    cmd.Parameters.AddWithValue("?", GlobalDefining.strMaXa ?? "");
    cmd.Parameters.AddWithValue("?", dblSoToBD);
    cmd.Parameters.AddWithValue("?", dblSoThua);
    reader = cmd.ExecuteReader();
    // Only the first matching row is read; with no match every default from above is kept.
    if (reader.Read())
    {
        if (reader["SH_BD"].ToString() != "")
        {
            strToBD = reader["SH_BD"].ToString();
        }
        if (reader["Ma_Thua"].ToString() != "")
        {
            strThuaDat = reader["Ma_Thua"].ToString();
        }
        strHoTen = reader["Ho_CSD"].ToString() + " " + reader["Ten_CSD"].ToString();
        strDiaChi = reader["Dia_DanhO"].ToString();
        // The address follows the same rule as in CapNhat2, but uses columns and a separator
        // without a space, e.g. "12 A,B".
        if (strDiaChi == "Xâm Canh" || strDiaChi == "Xâm canh" || strDiaChi == "xâm canh")
        {
            strDiaChi = reader["Dia_Chi"].ToString();
        }
        else
        {
            if (reader["SoNha"].ToString() != "")
                strDiaChi = reader["SoNha"].ToString() + " " + strDiaChi;
            strDiaChi = strDiaChi + "," + strHuyen;
        }

        // The area is parsed as a double and printed later with ToString in the current culture;
        // text that fails to parse leaves 0.
        if (reader["Dien_Tich"].ToString() != "")
        {
            double.TryParse(reader["Dien_Tich"].ToString(), out dblDienTich);
        }
        if (reader["Ma_MDSD"].ToString() != "")
        {
            strMDSD = reader["Ma_MDSD"].ToString();
        }
        if (reader["NguonGoc"].ToString() != "")
        {
            strNguonGoc = reader["NguonGoc"].ToString();
        }
    }

    // The reader and connection are closed before Word starts, so the connection is not open
    // during the long template work.
    cmd.Dispose();
    reader.Close();
    AccessConnection.oConnect.Close();
    app = new Microsoft.Office.Interop.Word.Application();
    doc = null;
    app.Visible = false;
    doc = app.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
    object templatePathObj = Application.StartupPath + "\\Template\\BienbanXetDuyet.dot";
    doc = app.Documents.Add(ref templatePathObj, ref oMissing, ref oMissing, ref oMissing);
    int i = 0;
    foreach (Microsoft.Office.Interop.Word.Field field in doc.Fields)
    {
        i++;
        // Va nhay den mac lenh
        Microsoft.Office.Interop.Word.Range rngFieldCode = field.Code;
        String fieldText = rngFieldCode.Text;

        // Chi thay the cac truong trong ba=o
        if (fieldText.StartsWith(" MERGEFIELD"))
        {
            // Tim ten cuar truong
            Int32 endMerge = fieldText.IndexOf("\\");
            String fieldName = fieldText.Substring(11, endMerge - 11);

            fieldName = fieldName.Trim();

            if (fieldName == "HoTen")
            {
                field.Select();
                app.Selection.TypeText(strHoTen);
            }
            // These two fields receive either the fixed province-"93" references or the dotted
            // blanks.
            if (fieldName == "QDTLHoiDong")
            {
                field.Select();
                app.Selection.TypeText(strQDTLHoiDong);
            }
            if (fieldName == "DonViHanhChinh")
            {
                field.Select();
                app.Selection.TypeText(strTenHuyen);
            }
            if (fieldName == "CongVan")
            {
                field.Select();
                app.Selection.TypeText(strCongVan);
            }
            // TenXa is strTenHuyen and strXa joined with no separator.
            if (fieldName == "TenXa")
            {
                field.Select();
                app.Selection.TypeText(strTenHuyen + strXa);
            }
            if (fieldName == "TenXaDayDu")
            {
                field.Select();
                app.Selection.TypeText(strTenXaDayDu.ToUpper());
            }
            if (fieldName == "ToBanDo")
            {
                field.Select();
                app.Selection.TypeText(strToBD);
            }
            // ThuaDat is filled from strSoThua, the text parsed for the query, while the file name
            // below uses strThuaDat read from the row.
            if (fieldName == "ThuaDat")
            {
                field.Select();
                app.Selection.TypeText(strSoThua);
            }
            if (fieldName == "DienTich")
            {
                field.Select();
                app.Selection.TypeText(dblDienTich.ToString());
            }
            if (fieldName == "MDSD")
            {
                field.Select();
                app.Selection.TypeText(strMDSD);
            }
            if (fieldName == "NguonGoc")
            {
                field.Select();
                app.Selection.TypeText(strNguonGoc);
            }
            if (fieldName == "Ngay")
            {
                field.Select();
                app.Selection.TypeText(DateTime.Now.Day.ToString());
            }
            if (fieldName == "Thang")
            {
                field.Select();
                app.Selection.TypeText(DateTime.Now.Month.ToString());
            }
            if (fieldName == "Nam")
            {
                field.Select();
                app.Selection.TypeText(DateTime.Now.Year.ToString());
            }
        }
    }
    //Create a name for the new Microsoft Word file.
    string prefn = strToBD + "-" + strThuaDat;
    // prefn comes from row values, so when no row matched both parts are empty and the file is
    // named "--BBXetDuyet.doc".
    if(!System.IO.Directory.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\BienBanXetDuyet"))
    {
        DirectoryInfo di= System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\BienBanXetDuyet");
    }
    string sFileName = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\BienBanXetDuyet";

    // For sheet "5" and parcel "120" the file becomes "5-120-BBXetDuyet.doc" inside the
    // BienBanXetDuyet folder.
    object saveAsFile = sFileName + "\\" + prefn + "-BBXetDuyet.doc";
    doc.SaveAs(ref saveAsFile, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing
        , ref oMissing);

    // The document is closed without another save, Word is quit and the COM references are
    // released before the saved file is launched.
    doc.Close(ref oFalse, ref oMissing, ref oMissing);
    app.Visible = false;
    app.Quit(ref oMissing, ref oMissing, ref oMissing);
    int hj = System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
    int dd = System.Runtime.InteropServices.Marshal.ReleaseComObject(doc);
    System.Diagnostics.Process.Start(sFileName + "\\" + prefn + "-BBXetDuyet.doc");
}
}

}
