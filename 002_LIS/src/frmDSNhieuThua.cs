/*
 * Lists the parcels one land user holds in the current commune, lets the operator tick parcels and
 * choose a LoaiDon value, and writes that choice back to ThuaDat and DangKy. The "Đơn Đăng ký"
 * path then rebuilds the QueryDSNhieuThua view over the ticked parcels and condenses the view into
 * display strings. It types those strings into the merge fields of a Word template, saves the
 * .doc, and writes a matching SpreadsheetML .xls through xuatdulieuraXmlCap1 or
 * xuatdulieuraXmlCap2. The other button runs capnhatDonNhieuThua1, which rebuilds the view and
 * updates the records without producing any output. lvwThuaDatBin must run first: it stores the
 * user context in fields that every later step reuses, and it reloads the list after each update.
 * All queries go through one oProcessData object whose oDataSet holds only the latest result, so
 * each step reads Tables[0] before it issues its next query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms ;
using System.IO;
using Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace LIS
{
    /// <summary>
    /// A caller creates the form and then calls lvwThuaDatBin with the user's details. Until then
    /// the list is empty and the context fields are null. The document path reads the first list
    /// row, so it relies on that call having loaded at least one parcel.
    /// </summary>
    public class frmDSNhieuThua : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared query helper. ConnectDB loads a result that is read back through
        /// oDataSet.Tables[0]. DoSQL runs statements, and its boolean result is mostly ignored
        /// here. TenLDat and TimDonDangKyMax issue their own ConnectDB calls, so each caller copies
        /// its table from Tables[0] into a local before it calls them inside a loop.
        /// </summary>
        Components.ProcessData oProcessData;
        /// <summary>
        /// Holds the QueryDSNhieuThua rows while a spreadsheet writer emits one table row per
        /// record.
        /// </summary>
        System.Data.DataTable thuadat_DataTable;
        /// <summary>
        /// strSQLThua is the shared builder for the view and summary statements. The other strings
        /// are the user context stored by lvwThuaDatBin and passed back into it whenever the list
        /// is reloaded after an update.
        /// </summary>
        string strSQL, strMaChuSuDung, strSQLThua, strdc, strHoVaTen, strX, strTenHuyen, strTenTinh, diachichung;
        string sfileName;
        /// <summary>
        /// oMissing carries Missing.Value into every optional by-ref Word argument. oFalse is
        /// passed as the SaveChanges argument of Close, so Word does not save the document a second
        /// time after SaveAs.
        /// </summary>
        object oMissing, oTemplate, oFalse;
        /// <summary>
        /// Created afresh for each generated document and released once it is saved, so these
        /// fields hold live Word objects only during one run of capnhatDonNhieuThua.
        /// </summary>
        Microsoft.Office.Interop.Word.Application oWord;
        Microsoft.Office.Interop.Word.Document oDoc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lvwThuaDat;
        private System.Windows.Forms.ColumnHeader colToBD;
        private System.Windows.Forms.ColumnHeader colThuaSo;
        private System.Windows.Forms.ColumnHeader colMDSD;
        private LIS.Components.MyXPButton btnDonDangKy;
        private System.Windows.Forms.ColumnHeader colDienTich;
        private System.Windows.Forms.Label lbTieuDe;
        private System.Windows.Forms.ComboBox cboLoaiDon;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.ColumnHeader colDon;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader colCungGCN;
        private System.Windows.Forms.TextBox txtCungGiayCN;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ColumnHeader colChungGCN;
        private System.Windows.Forms.TextBox txtChungGCN;
        private System.Windows.Forms.TextBox txtGiaHanQSDD;
        private System.Windows.Forms.Label label6;
        private LIS.Components.MyXPButton btnDSThuaTuongUng;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtHangCapDoi;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHangCapMoi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// strMaChuSuDungF keeps the user code given to lvwThuaDatBin so later reloads reuse it.
        /// strHoVaTenD and strMaCSD take the first two column texts of the first list row. strDTheo
        /// and strMT keep the strDTSD and strMT arguments.
        /// </summary>
        string strMaChuSuDungF = null, strHoVaTenD = null, strMaCSD = null, strDTheo = null, strMT = null;
        /// <summary>
        /// Passed through unchanged on every reload of the list.
        /// </summary>
        bool bDSD = false;
        /// <summary>
        /// Refreshed from txtChungGCN for each ticked parcel during the update loops.
        /// </summary>
        string strChungGCN = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, centres the form and fills cboLoaiDon from the LoaiDon table. The
        /// combo returns LoaiDon as its value, and both button handlers parse that value as an int,
        /// so the table's LoaiDon values must be integer text.
        /// </summary>
        public frmDSNhieuThua()
        {
            InitializeComponent();
            CenterToScreen();
            oProcessData = new LIS.Components.ProcessData();
            strHoVaTen = "";
            strMaChuSuDung = "";
            groupBox1.Text = "";
            strSQL = "Select LoaiDon, TenLoaiDon  From LoaiDon order by LoaiDon ";
            oProcessData.ConnectDB(strSQL);
            cboLoaiDon.DataSource = oProcessData.oDataSet.Tables[0];

            // Missing.Value is the interop marker for an omitted optional COM parameter; Word then
            // applies its own default for that argument.
            oMissing = System.Reflection.Missing.Value;
            oTemplate = true;
            oFalse = false ;
        }
        // Hien thi Danh muc cac thua dat
        public void lvwThuaDatBin(string strMaChuSuDung, string strHoVaTen, string strdc, string strX
            , bool bDSD, string strMT, string strDTSD, string diachichung, string strTenHuyen, string strTenTinh)
        {
            // Stores every argument in a field before querying, so capnhatDonNhieuThua,
            // capnhatDonNhieuThua1 and the single-argument overload can call this method again
            // with the same context after they change ThuaDat. The parameter strMaChuSuDung hides
            // the field of the same name, so both that field and strMaChuSuDungF are set
            // explicitly through this.
            strMaChuSuDungF = strMaChuSuDung; this.strHoVaTen = strHoVaTen; this.strdc = strdc; this.strX = strX;
            this.strMaChuSuDung = strMaChuSuDung; this.strMT = strMT;
            this.bDSD = bDSD; strDTheo = strDTSD;
            this.strTenHuyen = strTenHuyen; this.strTenTinh = strTenTinh;
            this.diachichung = diachichung;
            // The group box caption shows the user's name passed in.
            groupBox1.Text = this.strHoVaTen;

            // Selects the user's parcels in the current commune and doubles single quotes in the
            // user code. Later code reads list SubItems by position: 0 SH_BD, 1 Ma_Thua, 3
            // Dien_Tich, 4 LoaiDon, 5 CungGiayCN, 6 ChungGiayCN and 7 DienTichCu. That is the
            // order of this SELECT list, so changing the column list shifts every one of those
            // reads.
            strSQL = "Select  SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, LoaiDon, CungGiayCN, ChungGiayCN, DienTichCu From ThuaDat Where Ma_CSD ='" + (strMaChuSuDung ?? "").Replace("'", "''") + "' and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
            oProcessData.ConnectDB(strSQL);
            // Clearing first makes a reload replace the rows instead of appending to them.
            lvwThuaDat.Items.Clear();
            int i;
            A.CommonFunction a = new A.CommonFunction();
            a.fillDataGrid(lvwThuaDat, oProcessData.oDataSet.Tables[0]);

            // On an empty result the list stays empty, and the text boxes and the combo keep
            // whatever values they held before.
            if (lvwThuaDat.Items.Count > 0)
            {
                // The first row supplies the defaults for the whole set. Its LoaiDon selects the
                // combo entry, its CungGiayCN fills txtCungGiayCN, and its ChungGiayCN fills
                // txtChungGCN.
                lvwThuaDat.Items[0].Selected = true;
                strHoVaTenD = lvwThuaDat.Items[0].Text;
                strMaCSD = lvwThuaDat.Items[0].SubItems[1].Text;
                cboLoaiDon.SelectedValue = lvwThuaDat.Items[0].SubItems[4].Text;
                txtCungGiayCN.Text = lvwThuaDat.Items[0].SubItems[5].Text;
                // An empty CungGiayCN is shown as "1", which the update loops later parse and
                // write back as 1.
                if (txtCungGiayCN.Text == "") txtCungGiayCN.Text = "1";
                // Every row is ticked, so each load or reload starts with all parcels included,
                // and any unticking done before a reload is lost.
                for (i = 0; i < lvwThuaDat.Items.Count; i++)
                {
                    lvwThuaDat.Items[i].Checked = true;
                 }
                txtChungGCN.Text = lvwThuaDat.Items[0].SubItems[6].Text;
               
            }
     
        }

        /// <summary>
        /// Returns the DonDangKy stored in DangKy for one sheet and parcel of the current commune,
        /// or "0" when there is no row or the value is empty. strMaLDat is used as SoHieuToBanDo
        /// and diachichung as SoThuTuThua. Both are inserted without quotes, so they must be
        /// numeric text. Example: sheet "5" and parcel "12" with DonDangKy "42" return "42".
        /// </summary>
        string LayTenLDat(string strMaLDat, string diachichung)
        {
            string tenldat = "0";
            string strSQL = "Select DonDangKy    From DangKy  Where  MSXa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            strSQL = strSQL + " and SoHieuToBanDo = " + strMaLDat + " and SoThuTuThua = " + diachichung;
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = new System.Data.DataTable();
                oTable = oProcessData.oDataSet.Tables[0];

                if (oTable.Rows.Count > 0)
                {
                    // Only the first matching row is read; an empty value keeps the "0" default.
                    if (oTable.Rows[0]["DonDangKy"].ToString() != "")
                    {
                        tenldat = oTable.Rows[0]["DonDangKy"].ToString();
                    }
                }
                oTable.Dispose();
            }
            return tenldat;
        }

        /// <summary>
        /// Computes the next registration number as MAX(DonDangKy) plus one, taken across every
        /// DangKy row of the current commune and not just this user's. Example: a maximum of 41
        /// gives 42. With no rows or a NULL maximum, strddk stays "0". Text that does not parse as
        /// an integer makes TryParse yield 0. Either way the result is 1.
        /// </summary>
        int TimDonDangKyMax()
        {
            int ddk = 0;
            string strddk = "0";
            string strSQL = "Select Max(DonDangKy) as ddk   From DangKy  Where  MSXa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = new System.Data.DataTable();
                oTable = oProcessData.oDataSet.Tables[0];

                if (oTable.Rows.Count > 0)
                {
                    if (oTable.Rows[0]["ddk"].ToString() != "")
                    {
                        strddk = oTable.Rows[0]["ddk"].ToString();
                    }
                }
                oTable.Dispose();
            }
            // TryParse sets ddk to 0 on failure, and the increment then turns it into 1.
            Int32.TryParse(strddk, out ddk);
            ddk++;
            return ddk;
        }

        // Xuat ra file word
        private void capnhatDonNhieuThua(int iCapGiay, string strHoVaTen)
        {
            // Produces the application documents for the ticked parcels. It rebuilds
            // QueryDSNhieuThua and, for province code "19", the QueryDSNhieuThuaHopThua table and
            // view. It writes LoaiDon, CungGiayCN, ChungGiayCN and one shared DonDangKy for each
            // ticked parcel, then condenses the view into summary strings and reloads the list.
            // Next it reads the owner's details from CHuSD for the first list row and fills and
            // saves the Word template chosen by iCapGiay. Finally it writes and opens the .xls
            // list. The strHoVaTen parameter is replaced by the name read from CHuSD before it is
            // used.
            string[] strSoTo, strSoThua;
            double iDienTichTong = 0;
            double iDienTichDatO = 0;
            double iDienTichCu = 0;
            double iDienTichDatOCu = 0;
            // Per-parcel new and old areas parsed from the list and added into iDienTichTong and
            // iDienTichCu.
            double iDienDox, iDienDoCux;
            int iCungGiayCN = 0;
            string strSQL = "";
            string strSQLNDThayDoi = "";
            string strThua = "";
            string strThuaCu = "";
            string strTo = "";
            string strToCu = "";
            string strThoiHanSD = "";
            string strHanSuDungCu = "";
            string strSoPhatHanh = "";
            string strSoVaoSo = "";
            string strNgayCapCu = "";
            string strToTruoc = "";
            string strDSThuaFile = "";
            string strMDSD = "";
            string strMDSDTen = "";
            string strMDSDCu = "";
            string strOngBa = "";
            // Values that start as spaces instead of "" still replace their merge field with blank
            // space, which keeps a visible gap in the printed form.
            string strNgaySinh2 = "  ";
            string strKinhGui = "";
            string strHoTenD = "";
            string strOngBa2 = "";
            string strOngBa1 = "";
            string strNamSinh2 = "  ";
            string ngu = " ";
            string strDiaChi = "";
            string strDiaChiVC = "";
            string strTieuDeVoChong = "";
            string strNguoiTiepTheo = "  ";
            // bGioiTinh, bChuHo, bDongChuSuDung and bVoChong are overwritten from the CHuSD row
            // when one is found. bOngBa keeps its initial true throughout this method.
            bool bGioiTinh = true;
            bool bChuHo = true;
            bool bDongChuSuDung = false;
            bool bOngBa = true;
            bool bVoChong = true;
            string strFileName = "";
            string strCMNDCSD = "";
            string strCMND = "";
            string strDiaChiDat = "";
            string strHanCheQSD = "";
            string strNgayVaoSo = "";
            // Fixed at "1", so the owner details always take the individual branch below. The
            // organisation branch runs only if this value is changed.
            string strLoaiDoiTuong = "1";
            string GiayToKemTheo = "";
            string strNgayCap = "";
            string strLyDo = "";
            string strHinhThucSD = "     ";
            int iSoThua = 0;
            int i, k;
            int iDonDangKy = 0;
            i = 0;
            // Both arrays are sized to the whole list while i counts only ticked rows, so i never
            // passes the array bounds.
            int Sothua = lvwThuaDat.Items.Count;
            strSoTo = new string[Sothua];
            strSoThua = new string[Sothua];
            // Each object is dropped before it is recreated so the CREATE statements do not meet
            // an existing object. The drop results are not checked, so a missing object on the
            // first run does not stop the method.
            strSQLThua = "Drop VIEW QueryDSNhieuThua";
            oProcessData.DoSQL(strSQLThua);
            strSQLThua = "Drop table QueryDSNhieuThuaHopThua";
            bool bOk = oProcessData.DoSQL(strSQLThua);
            strSQLThua = "Drop VIEW QueryDSNhieuThuaNDThayDoi";
            bOk = oProcessData.DoSQL(strSQLThua);
            // The WHERE clause keeps the current commune and adds the ticked parcels as "( (SH_BD = a and Ma_Thua = b)
            // or (...) )". The first ticked parcel opens the outer bracket, and the line after the
            // loop closes it.
            strSQLThua = "CREATE VIEW QueryDSNhieuThua as";
            // The view carries both the new and the old parcel columns, which the summary queries
            // below and both spreadsheet writers read.
            strSQLThua = strSQLThua + " SELECT distinct Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dia_Danh, Dien_Tich, DienTichTho, HanSuDung, NguonGoc, LoaiDon  ";
            strSQLThua = strSQLThua + ",  ToCu, ThuaCu, DienTichCu, DienTichThoCu, MDSDCu, HanSuDungCu, SoPhatHanhCu,SoVaoSoGCNCu,NgayCapCu   ";
            strSQLThua = strSQLThua + " FROM ThuaDat  ";
            // The text ends with "and ", so the view statement is complete only after at least one
            // ticked parcel has appended its bracketed group.
            strSQLThua = strSQLThua + " WHERE Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and ";

            // For each ticked row in list order, this loop collects the sheet and parcel and adds
            // the areas. It extends the display strings and the view filter, and writes the chosen
            // values back to ThuaDat and DangKy.
            for (k = 0; k < Sothua; k++)
            {
                if (lvwThuaDat.Items[k].Checked)
                {
                    // iSoThua counts the ticked parcels; it later produces the count text for the
                    // SoThua merge field.
                    iSoThua++;
                    strSoTo[i] = lvwThuaDat.Items[k].SubItems[0].Text;
                    strSoThua[i] = lvwThuaDat.Items[k].SubItems[1].Text;
                    if (i == 0)
                    {
                        // Fetched once, at the first ticked parcel, before any DangKy row is
                        // updated, so every parcel in the batch gets the same number. Example: if
                        // the commune's maximum is 41, all ticked parcels receive 42.
                        iDonDangKy = TimDonDangKyMax();
                    }
                    // A value that does not parse leaves 0, so that parcel adds nothing to the
                    // total. Example: areas 120.5 and 80 give a total of 200.5.
                    double.TryParse(lvwThuaDat.Items[k].SubItems[3].Text, out iDienDox);
                    iDienTichTong = iDienTichTong + iDienDox;
                    double.TryParse(lvwThuaDat.Items[k].SubItems[7].Text, out iDienDoCux);
                    iDienTichCu = iDienTichCu + iDienDoCux;
                    // Read again for every parcel. Empty or non-numeric text gives 0, which takes
                    // the branch that leaves CungGiayCN unchanged.
                    int.TryParse(txtCungGiayCN.Text.Trim(), out iCungGiayCN);
                    if (i > 0)
                    {
                        // A sheet is appended only when it differs from the previous ticked
                        // parcel's sheet, so only adjacent repeats collapse. Example: sheets 5, 5,
                        // 7, 5 give strTo "5, 7, 5".
                        if (strToTruoc != strSoTo[i])
                        {
                            strTo = strTo + ", " + strSoTo[i];
                        }
                        // Every ticked parcel number is listed, joined by ", ", with no grouping
                        // by sheet in this first pass.
                        strThua = strThua + ", " + strSoThua[i];
                        // Builds the file-name part as sheet-parcel pairs joined by "+". Example:
                        // (5,12), (5,13), (7,2) give "5-12+5-13+7-2".
                        strDSThuaFile = strDSThuaFile + "+" + strSoTo[i] + "-" + strSoThua[i];
                        strSQLThua = strSQLThua + " or (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                    }
                    else
                    {
                        if (strToTruoc != strSoTo[i])
                        {
                            strTo = strTo + strSoTo[i];
                        }
                        strThua = strThua + strSoThua[i];
                        strDSThuaFile = strDSThuaFile + strSoTo[i] + "-" + strSoThua[i];
                        strSQLThua = strSQLThua + " ( (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                    }
                    // Remembered so the next ticked parcel can compare its sheet against it.
                    strToTruoc = strSoTo[i];

                    strChungGCN = txtChungGCN.Text;

                    // Sheet and parcel are concatenated without quotes, so the list texts must be
                    // numbers. The Ma_Xa condition keeps the update inside the current commune.
                    strSQL = "Update ThuaDat set LoaiDon = " + iCapGiay + " Where SH_BD = " + strSoTo[i];
                    strSQL = strSQL + " and Ma_Thua = " + strSoThua[i];
                    strSQL = strSQL + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    oProcessData.DoSQL(strSQL);

                    // A non-zero CungGiayCN is written together with ChungGiayCN. With 0, only
                    // ChungGiayCN is written, so the stored CungGiayCN keeps its previous value.
                    if (iCungGiayCN != 0)
                    {
                        strSQL = "Update ThuaDat set CungGiayCN = " + iCungGiayCN + ", ";
                        strSQL = strSQL + " ChungGiayCN = '" + txtChungGCN.Text.Replace("'", "''") + "'";
                        strSQL = strSQL + "  Where SH_BD = " + strSoTo[i];
                        strSQL = strSQL + "  and Ma_Thua = " + strSoThua[i];
                        strSQL = strSQL + "  and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                        oProcessData.DoSQL(strSQL);
                    }
                    else
                    {
                        strSQL = "Update ThuaDat set ";
                        strSQL = strSQL + " ChungGiayCN = '" + txtChungGCN.Text.Replace("'", "''") + "'";
                        strSQL = strSQL + "  Where SH_BD = " + strSoTo[i];
                        strSQL = strSQL + "  and Ma_Thua = " + strSoThua[i];
                        strSQL = strSQL + "  and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                        oProcessData.DoSQL(strSQL);
                    }
                    // DangKy rows are matched by commune, sheet and parcel number. The shared
                    // registration number is written as a quoted value.
                    string strSQLDangKy = "Update DangKy set ";
                    strSQLDangKy = strSQLDangKy + " DonDangKy = '" + iDonDangKy + "'";
                    strSQLDangKy = strSQLDangKy + "  Where SoHieuToBanDo = " + strSoTo[i];
                    strSQLDangKy = strSQLDangKy + "  and SoThuTuThua = " + strSoThua[i];
                    strSQLDangKy = strSQLDangKy + "  and MSXa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    oProcessData.DoSQL(strSQLDangKy);
                    i++;
                }
            }
            // Closes the outer bracket opened by the first ticked parcel, then creates the view.
            strSQLThua = strSQLThua + " )";
            oProcessData.DoSQL(strSQLThua);

            // Runs only for province code "19". It copies the ticked parcels, joined with HopThua
            // on sheet and parcel, into the table QueryDSNhieuThuaHopThua. SoTT and ThuTuCot start
            // at 0 so that capnhatSoTTHopThua can number the rows afterwards.
            if (LIS.Components.GlobalDefining.strMaTinh == "19")
            {
                // SELECT ... INTO over a bracketed derived table; the two closing brackets after
                // the loop end the parcel group and then the derived table.
                strSQLThua = "Select *  into QueryDSNhieuThuaHopThua From (";
                strSQLThua = strSQLThua + " SELECT distinct Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dia_Danh, Dien_Tich,  HanSuDung, NguonGoc, LoaiDon,QuaTrinhThayDoi, LyDo ";
                strSQLThua = strSQLThua + " ,MSHopThua,ToBanDo,HopThua.ThuaSo,HopThua.ToCu,HopThua.ThuaCu,DienTich,DiaChi,SoPhatHanh,SoVaoSo,NgayCap,HopThua.HanSuDungCu ";
                strSQLThua = strSQLThua + " ,HopThua.MDSDCu,HopThua.CoQuanCapCu,HopThua.DienTichThoCu,HopThua.NamThanhLapBDCu,HopThua.MaVachCu,HopThua.NguoiSDCu,HopThua.DiaChiChuCu,0 as SoTT,0 as ThuTuCot ";
                strSQLThua = strSQLThua + " FROM ThuaDat ,HopThua ";
                strSQLThua = strSQLThua + " WHERE ThuaDat.Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' AND ThuaDat.SH_BD = HopThua.ToBanDo AND ThuaDat.Ma_Thua= HopThua.ThuaSo AND ";
                // Resets the counters and the sheet and parcel strings so the loop below rebuilds
                // them grouped by sheet. The file-name part and the area totals from the first
                // loop are kept.
                i = 0;
                iSoThua = 0;
                strTo = "";
                strThua = "";
                strToTruoc = "";
                for (k = 0; k < Sothua; k++)
                {
                    if (lvwThuaDat.Items[k].Checked)
                    {
                        iSoThua++;
                        strSoTo[i] = lvwThuaDat.Items[k].SubItems[0].Text;
                        strSoThua[i] = lvwThuaDat.Items[k].SubItems[1].Text;
                        if (i == 0)
                        {
                            iDonDangKy = TimDonDangKyMax();
                        }
                        int.TryParse(txtCungGiayCN.Text.Trim(), out iCungGiayCN);
                        if (i > 0)
                        {
                            // Parcels on the same sheet are joined by ", ", and a new sheet starts
                            // a "; " group. Example: (5,12), (5,13), (7,2) give strTo "5, 7" and
                            // strThua "12, 13; 2".
                            if (strToTruoc != strSoTo[i])
                            {
                                strTo = strTo + ", " + strSoTo[i];
                                strThua = strThua + "; " + strSoThua[i];
                            }
                            else
                            {
                                strThua = strThua + ", " + strSoThua[i];
                            }
                            strSQLThua = strSQLThua + " or (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                        }
                        else
                        {
                            if (strToTruoc != strSoTo[i])
                            {
                                strTo = strTo + strSoTo[i];
                            }
                            strThua = strThua + strSoThua[i];
                            strSQLThua = strSQLThua + " ( (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                        }
                        strToTruoc = strSoTo[i];
                        strChungGCN = txtChungGCN.Text;
                        i++;
                    }
                }
                // The first bracket closes the parcel group and the second closes the derived
                // table opened after "From".
                strSQLThua = strSQLThua + " )";
                strSQLThua = strSQLThua + " )";
                bOk = oProcessData.DoSQL(strSQLThua);
                // A plain view over the new table, one row per distinct combination of parcel,
                // area, change text, reason and user code.
                strSQLNDThayDoi = "CREATE VIEW QueryDSNhieuThuaNDThayDoi as";
                strSQLNDThayDoi = strSQLNDThayDoi + " SELECT DISTINCT SH_BD,Ma_Thua,Dien_Tich,QuaTrinhThayDoi, LyDo,Ma_CSD ";
                strSQLNDThayDoi = strSQLNDThayDoi + " from QueryDSNhieuThuaHopThua ";
                bOk = oProcessData.DoSQL(strSQLNDThayDoi);
                // Runs only after the table exists, so the numbering sees every copied row.
                capnhatSoTTHopThua();
            }

            // Condenses the distinct old sheet and parcel pairs. strToCu lists each old sheet
            // once, joined by "; ". strThuaCu lists old parcels with ", " inside a sheet and "; "
            // between sheets. Example: rows (3,10), (3,11), (4,5) give strToCu "3; 4" and
            // strThuaCu "10, 11; 5".
            strSQLThua = "SELECT ToCu, ThuaCu   from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by ToCu, ThuaCu   order by ToCu ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                string strToC = "";
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    // The first row is taken as it is, even when its values are empty. Later rows
                    // add nothing for an empty old sheet or an empty old parcel.
                    if (i > 0)
                    {
                        if (strToC != oDataRow["ToCu"].ToString().Trim())
                        {
                            if (strToCu != "")
                            {
                                if (oDataRow["ToCu"].ToString().Trim() != "")
                                {
                                    strToCu = strToCu + "; " + oDataRow["ToCu"].ToString().Trim();
                                }
                            }
                            else
                            {
                                strToCu = oDataRow["ToCu"].ToString().Trim();
                            }
                        }
                        if (oDataRow["ThuaCu"].ToString().Trim() != "")
                        {
                            if (strToC != oDataRow["ToCu"].ToString().Trim())
                            {
                                if (strThuaCu != "")
                                {
                                    strThuaCu = strThuaCu + "; " + oDataRow["ThuaCu"].ToString().Trim();
                                }
                                else
                                {
                                    strThuaCu = oDataRow["ThuaCu"].ToString().Trim();
                                }
                            }
                            else
                            {
                                if (strThuaCu != "")
                                {
                                    strThuaCu = strThuaCu + ", " + oDataRow["ThuaCu"].ToString().Trim();
                                }
                                else
                                {
                                    strThuaCu = oDataRow["ThuaCu"].ToString().Trim();
                                }
                            }
                        }
                    }
                    else
                    {
                        strThuaCu = oDataRow["ThuaCu"].ToString().Trim();
                        strToCu = oDataRow["ToCu"].ToString().Trim();
                    }
                    // Remembers the current old sheet so the next row can tell whether it starts a
                    // new group.
                    strToC = oDataRow["ToCu"].ToString().Trim();
                    i++;
                }
            }

            // Sums the area per land-use code. strMDSD gets "code=area" joined by ";  ", and
            // strMDSDTen gets "name(code): area m²" joined by "; ". Example: code X with 200 and
            // code Y with 300.5 give strMDSD "X=200;  Y=300.5".
            strSQLThua = "SELECT Ma_MDSD, sum(Dien_Tich) as DienTich   from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by Ma_MDSD ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    if (i > 0)
                    {
                        strMDSD = strMDSD + ";  ";
                        strMDSDTen = strMDSDTen + "; ";
                    }
                    strMDSD = strMDSD + oDataRow["Ma_MDSD"].ToString().Trim();
                    strMDSD = strMDSD + "=" + oDataRow["DienTich"].ToString().Trim();
                    // TenLDat runs its own query for each code. When LoaiDat has no row for the
                    // code, the name part is empty, which gives "(code): area m²".
                    strMDSDTen = strMDSDTen + TenLDat(oDataRow["Ma_MDSD"].ToString().Trim()) + "(" + oDataRow["Ma_MDSD"].ToString().Trim() + ")";
                    strMDSDTen = strMDSDTen + ": " + oDataRow["DienTich"].ToString().Trim() + " m²";
                    i++;
                }
            }

            // The aggregate returns a single row. An empty or NULL sum parses as 0, which later
            // makes the DTDatO and DTDatOCu fields print blanks.
            iDienTichDatO = 0;
            iDienTichDatOCu = 0;
            strSQLThua = "SELECT sum(DienTichTho) as DienTich , sum(DienTichThoCu) as DienTichCu  from QueryDSNhieuThua ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                double iDienTich = 0;
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    double.TryParse(oDataRow["DienTich"].ToString().Trim(), out iDienTich);
                    iDienTichDatO = iDienTichDatO + iDienTich;

                    double.TryParse(oDataRow["DienTichCu"].ToString().Trim(), out iDienTich);
                    iDienTichDatOCu = iDienTichDatOCu + iDienTich;

                    i++;
                }
            }
            // This block and the next four each list the distinct non-empty values of one view
            // column, joined by ";  ". i counts only values actually added, so no separator comes
            // first. Example: groups "", "A", "B" give "A;  B".
            strSQLThua = " SELECT HanSuDung from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by HanSuDung ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    if (oDataRow["HanSuDung"].ToString().Trim() != "")
                    {
                        if (i > 0)
                        {
                            strThoiHanSD = strThoiHanSD + ";  ";
                        }
                        strThoiHanSD = strThoiHanSD + oDataRow["HanSuDung"].ToString().Trim();
                        i++;
                    }

                }
            }
            strSQLThua = " SELECT HanSuDungCu from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by HanSuDungCu ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    if (oDataRow["HanSuDungCu"].ToString().Trim() != "")
                    {
                        if (i > 0)
                        {
                            strHanSuDungCu = strHanSuDungCu + ";  ";
                        }
                        strHanSuDungCu = strHanSuDungCu + oDataRow["HanSuDungCu"].ToString().Trim();
                        i++;
                    }

                }
            }
            strSQLThua = " SELECT SoPhatHanhCu from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by SoPhatHanhCu ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    if (oDataRow["SoPhatHanhCu"].ToString().Trim() != "")
                    {
                        if (i > 0)
                        {
                            strSoPhatHanh = strSoPhatHanh + ";  ";
                        }
                        strSoPhatHanh = strSoPhatHanh + oDataRow["SoPhatHanhCu"].ToString().Trim();
                        i++;
                    }

                }
            }
            strSQLThua = " SELECT SoVaoSoGCNCu from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by SoVaoSoGCNCu ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    if (oDataRow["SoVaoSoGCNCu"].ToString().Trim() != "")
                    {
                        if (i > 0)
                        {
                            strSoVaoSo = strSoVaoSo + ";  ";
                        }
                        strSoVaoSo = strSoVaoSo + oDataRow["SoVaoSoGCNCu"].ToString().Trim();
                        i++;
                    }

                }
            }
            strSQLThua = " SELECT NgayCapCu from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by NgayCapCu ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    if (oDataRow["NgayCapCu"].ToString().Trim() != "")
                    {
                        if (i > 0)
                        {
                            strNgayCapCu = strNgayCapCu + ";  ";
                        }
                        strNgayCapCu = strNgayCapCu + oDataRow["NgayCapCu"].ToString().Trim();
                        i++;
                    }

                }
            }
            // The joined old issue dates also fill the NgayCapGCN merge field.
            strNgayCap = strNgayCapCu;

            // Old land-use summary per MDSDCu. A separator is added only after earlier text. When
            // TenLDat finds no name, the raw code is used. The area is appended only when the code
            // is non-empty. Example: code X named "N" with 100 and unnamed code Y with 50 give
            // "N(X): 100 m²; Y: 50 m²".
            strSQLThua = "SELECT MDSDCu, sum(DienTichCu) as DienTich   from QueryDSNhieuThua ";
            strSQLThua = strSQLThua + " Group by MDSDCu ";
            oProcessData.ConnectDB(strSQLThua);
            i = 0;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                foreach (DataRow oDataRow in oTable.Rows)
                {
                    if (i > 0 && strMDSDCu != "")
                    {
                        strMDSDCu = strMDSDCu + "; ";
                    }

                    if (TenLDat(oDataRow["MDSDCu"].ToString().Trim()) != "")
                    {
                        strMDSDCu = strMDSDCu + TenLDat(oDataRow["MDSDCu"].ToString().Trim()) + "(" + oDataRow["MDSDCu"].ToString().Trim() + ")";
                    }
                    else
                    {
                        if (oDataRow["MDSDCu"].ToString().Trim() != "")
                        {
                            strMDSDCu = strMDSDCu + oDataRow["MDSDCu"].ToString().Trim();
                        }
                    }
                    if (oDataRow["MDSDCu"].ToString().Trim() != "")
                    {
                        strMDSDCu = strMDSDCu + ": " + oDataRow["DienTich"].ToString().Trim() + " m²";
                    }

                    i++;
                }
            }

            // Reloads the list with the stored context. This re-ticks every row and resets the
            // text boxes and combo from the first row, so the reads below see fresh data.
            lvwThuaDatBin(strMaChuSuDungF, strHoVaTen, strdc, strX, this.bDSD, strMT, strDTheo, diachichung, strTenHuyen, strTenTinh);

            // Outside province codes "44", "66", "67" and "68", the SoThua field shows only the
            // count of ticked parcels; for example, three ticked parcels give "3 thửa". For those
            // four codes the joined parcel list is kept.
            if (LIS.Components.GlobalDefining.strMaTinh != "44" && LIS.Components.GlobalDefining.strMaTinh != "66" && LIS.Components.GlobalDefining.strMaTinh != "67" && LIS.Components.GlobalDefining.strMaTinh != "68")
            {
                strThua = iSoThua.ToString() + " thửa";
            }
            // Owner details come from the first row of the reloaded list, which is not necessarily
            // the first ticked parcel. The list must hold at least one row here.
            string strBD = lvwThuaDat.Items[0].SubItems[0].Text;
            string strThuaDau = lvwThuaDat.Items[0].SubItems[1].Text;
            strSQLThua = "Select * ";
            strSQLThua = strSQLThua + "  from CHuSD a,  ThuaDat b ";
            strSQLThua = strSQLThua + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa  ";

            strSQLThua = strSQLThua + " and SH_BD = " + strBD + " and Ma_Thua = " + strThuaDau;
            strSQLThua = strSQLThua + " and b.Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'  ";
           
            oProcessData.ConnectDB(strSQLThua);

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                // Everything from here to the end, including the Word and spreadsheet output, runs
                // only when the CHuSD join finds a row. Otherwise the method ends after the
                // database updates.
                if (oTable.Rows.Count > 0)
                {
                    DataRow oDataRow = oTable.Rows[0];
                    strHoVaTen = oDataRow["Ho_CSD"].ToString() + " " + oDataRow["Ten_CSD"].ToString();
                    strHoTenD = oDataRow["HO_TEN(V/C)"].ToString().Trim();

                    // Convert.ToBoolean on text accepts only "True" or "False" (ignoring case and
                    // surrounding spaces) and throws FormatException for anything else. These
                    // columns must therefore read as booleans, and an empty value throws as well.
                    bChuHo = Convert.ToBoolean(oDataRow["ChuHo"].ToString());
                    bGioiTinh = Convert.ToBoolean(oDataRow["Gioi_Tinh"].ToString());
                    bDongChuSuDung = Convert.ToBoolean(oDataRow["DongChuSuDung"].ToString());
                    bVoChong = Convert.ToBoolean(oDataRow["VoChong"].ToString());
                    // ChuHo and Gioi_Tinh together pick one of four title strings for strOngBa,
                    // which fills the OngBa field and prefixes the name in the spreadsheet
                    // heading.
                    if (bChuHo == true)
                    {
                        if (bGioiTinh == true)
                        {
                            strOngBa = "Hộ ông";
                            strOngBa1 = "hộ ông ";
                        }
                        else
                        {
                            strOngBa = "Hộ bà";
                            strOngBa1 = "hộ bà";
                        }
                    }
                    else
                    {
                        if (bGioiTinh == true)
                        {
                            strOngBa = "Ông";
                            strOngBa1 = "ông";
                        }
                        else
                        {
                            strOngBa = "Bà";
                            strOngBa1 = "bà";
                        }
                    }

                    // When Dia_DanhO equals the literal "Xâm canh", Dia_Chi plus a trailing space
                    // is the address. Otherwise the address is SoNha if present, then Dia_DanhO,
                    // then ", " and diachichung. Example: SoNha "12" and Dia_DanhO "A" give "12 A,
                    // " followed by diachichung; if both are empty, the address is diachichung
                    // alone.
                    string strDiaDanh = oDataRow["Dia_DanhO"].ToString().Trim();
                    if (strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh" || strDiaDanh == "Xâm canh")
                    {
                        strDiaChi = oDataRow["Dia_Chi"].ToString().Trim() + " ";
                    }
                    else
                    {
                        strDiaChi = strDiaDanh;
                        strDiaDanh = oDataRow["SoNha"].ToString().Trim();
                        if (strDiaDanh != "")
                        {
                            strDiaChi = strDiaDanh + " " + strDiaChi;
                        }
                        if (strDiaChi != "")
                        {
                            strDiaChi = strDiaChi + ", " + diachichung.Trim();
                        }
                        else
                        {
                            strDiaChi = diachichung.Trim();
                        }
                    }

                    // A second person's title is set only when HO_TEN(V/C) is non-empty. With
                    // DongChuSuDung set, the title is "Ông", since bOngBa stays true. Otherwise
                    // the label depends on the primary person's Gioi_Tinh.
                    if (strHoTenD.Trim() != "")
                    {
                        if (bDongChuSuDung == true)
                        {
                            if (bOngBa == true)
                            {
                                strOngBa2 = "Ông";
                            }
                            else
                            {
                                strOngBa2 = "Bà";
                            }
                        }
                        else
                        {
                            if (bGioiTinh == true)
                            {
                                strOngBa2 = "Họ tên vợ: Bà";
                            }
                            else
                            {
                                strOngBa2 = "Họ tên chồng: Ông";
                            }
                        }
                    }

                    // The second person's address is appended only when both the name and DiaChiVC
                    // are present. A line break comes first only when that address differs from
                    // the owner's. The label text depends on DongChuSuDung and Gioi_Tinh.
                    strDiaChiVC = oDataRow["DiaChiVC"].ToString().Trim();
                    if (strHoTenD.Trim() != "" && strDiaChiVC != "")
                    {
                        if (strDiaChiVC != strDiaChi)
                        {
                            strDiaChi = strDiaChi + "\n";
                        }
                        if (bDongChuSuDung == true)
                        {
                            strDiaChi = strDiaChi + "        Địa chỉ đồng chủ sử dụng: " + strDiaChiVC;
                        }
                        else
                        {
                            if (bGioiTinh == true)
                            {
                                strDiaChi = strDiaChi + "        Địa chỉ vợ: " + strDiaChiVC;
                            }
                            else
                            {
                                strDiaChi = strDiaChi + "        Địa chỉ chồng: " + strDiaChiVC;
                            }
                        }
                    }

                    // Tao ngay thang
                    if (oDataRow["Nam_Sinh"].ToString().Trim() != "")
                    {
                        strNgaySinh2 = "Sinh năm: " + oDataRow["Nam_Sinh"].ToString().Trim();
                    }
                    else
                    {
                        strNgaySinh2 = "Sinh năm:      ";
                    }

                    string sbl;
                    // For individuals the ID text is LoaiGiayTo1, then " số: ", then So_CMND. An
                    // empty number leaves strCMNDCSD empty, and it is later padded with spaces.
                    // Issue date and place are added only for province codes "44", "66", "67" and
                    // "68".
                    if (strLoaiDoiTuong == "1")
                    {
                        if (oDataRow["So_CMND"].ToString().Trim() != "")
                        {
                            strCMNDCSD = oDataRow["LoaiGiayTo1"].ToString() + " số: " + oDataRow["So_CMND"].ToString().Trim();

                            if (LIS.Components.GlobalDefining.strMaTinh == "44" || LIS.Components.GlobalDefining.strMaTinh == "66" || LIS.Components.GlobalDefining.strMaTinh == "67" || LIS.Components.GlobalDefining.strMaTinh == "68")
                            {
                                if (oDataRow["Ngay_Cap"].ToString().Trim() != "")
                                {
                                    strCMNDCSD = strCMNDCSD + ", cấp ngày " + oDataRow["Ngay_Cap"].ToString().Trim();
                                }

                                if (oDataRow["Cap_Tai"].ToString().Trim() != "")
                                {
                                    // For a CMND, the upper-cased place name selects one of three
                                    // prefixes. One is for names outside the listed city
                                    // spellings, one for the listed cities other than the two Hồ
                                    // Chí Minh spellings, and one for those two spellings.
                                    // Example: "Hà Nội" upper-cases to "HÀ NỘI", which is listed
                                    // and is not a Hồ Chí Minh spelling, so the second prefix is
                                    // used.
                                    sbl = oDataRow["Cap_Tai"].ToString().Trim();
                                    if (oDataRow["LoaiGiayTo1"].ToString().Trim() == "CMND")
                                    {
                                        if (sbl.ToUpper() != "TP.HỒ CHÍ MINH" && sbl.ToUpper() != "TP. HỒ CHÍ MINH" && sbl.ToUpper() != "HÀ NỘI" && sbl.ToUpper() != "HẢI PHÒNG" && sbl.ToUpper() != "ĐÀ NẴNG" && sbl.ToUpper() != "CẦN THƠ")
                                        {
                                            sbl = ", nơi cấp: Công an tỉnh " + sbl;
                                        }
                                        else if (sbl.ToUpper() != "TP.HỒ CHÍ MINH" && sbl.ToUpper() != "TP. HỒ CHÍ MINH")
                                        {
                                            sbl = ", nơi cấp: tại Công an thành phố " + sbl;
                                        }
                                        else
                                        {
                                            sbl = ", nơi cấp: Công an " + sbl;
                                        }

                                    }
                                    else
                                    {
                                        // Any other document type gets the plain place prefix
                                        // followed by Cap_Tai as stored.
                                        sbl = ", nơi cấp: " + sbl;
                                    }
                                    strCMNDCSD = strCMNDCSD + sbl;
                                }

                            }
                        }
                    }
                    else
                    {
                        strOngBa = " ";
                        strHoTenD = " ";
                        if (oDataRow["So_CMND"].ToString().Trim() != "")
                        {

                            if (oDataRow["LoaiGiayTo1"].ToString() == "GPĐKKD")
                            {
                                strCMNDCSD = " Giấy phép đăng ký kinh doanh số: ";
                                strCMNDCSD = strCMNDCSD + oDataRow["So_CMND"].ToString().Trim();
                                if (oDataRow["Ngay_Cap"].ToString().Trim() != "")
                                {
                                    strCMNDCSD = strCMNDCSD + " cấp ngày: " + oDataRow["Ngay_Cap"].ToString().Trim();
                                }

                                if (oDataRow["Cap_Tai"].ToString().Trim() != "")
                                {
                                    strCMNDCSD = strCMNDCSD + ", nơi cấp: " + oDataRow["Cap_Tai"].ToString().Trim();
                                }
                            }
                            else
                            {
                                strCMNDCSD = " Quyết định thành lập số: ";
                                strCMNDCSD = strCMNDCSD + oDataRow["So_CMND"].ToString().Trim();
                                if (oDataRow["Ngay_Cap"].ToString().Trim() != "")
                                {
                                    strCMNDCSD = strCMNDCSD + " ngày thành lập: " + oDataRow["Ngay_Cap"].ToString().Trim();
                                }

                                if (oDataRow["Cap_Tai"].ToString().Trim() != "")
                                {
                                    strCMNDCSD = strCMNDCSD + ", cơ quan quyết định thành lập: " + oDataRow["Cap_Tai"].ToString().Trim();
                                }
                            }
                        }
                        else
                        {
                            strCMNDCSD = "   ";
                        }
                        strOngBa2 = " ";
                        strOngBa = " ";
                        strNgaySinh2 = "  ";
                    }

                    // The second person's birth year and ID are built like the owner's, from
                    // NamSinhVC, LoaiGiayTo2, CMNDVC, NgayCapVC and CapTaiVC, using the same
                    // province-code rule and the same three place prefixes.
                    if (strHoTenD.Trim() != "")
                    {
                        if (strLoaiDoiTuong == "1")
                        {
                            if (oDataRow["NamSinhVC"].ToString().Trim() != "")
                            {
                                strNamSinh2 = "Sinh năm: " + oDataRow["NamSinhVC"].ToString().Trim();
                            }
                            else
                            {
                                strNamSinh2 = "Sinh năm:      ";
                            }
                        }

                        if (oDataRow["CMNDVC"].ToString().Trim() != "")
                        {
                            if (oDataRow["CMNDVC"].ToString().Trim() != "")
                            {
                                strCMND = " " + oDataRow["LoaiGiayTo2"].ToString().Trim() + " số: " + oDataRow["CMNDVC"].ToString().Trim();

                                if (LIS.Components.GlobalDefining.strMaTinh == "44" || LIS.Components.GlobalDefining.strMaTinh == "66" || LIS.Components.GlobalDefining.strMaTinh == "67" || LIS.Components.GlobalDefining.strMaTinh == "68")
                                {
                                    if (oDataRow["NgayCapVC"].ToString().Trim() != "")
                                    {
                                        strCMND = strCMND + ", cấp ngày " + oDataRow["NgayCapVC"].ToString().Trim();
                                    }
                                    if (oDataRow["CapTaiVC"].ToString().Trim() != "")
                                    {
                                        sbl = oDataRow["CapTaiVC"].ToString().Trim();
                                        if (oDataRow["LoaiGiayTo2"].ToString().Trim() == "CMND")
                                        {
                                            if (sbl.ToUpper() != "TP.HỒ CHÍ MINH" && sbl.ToUpper() != "TP. HỒ CHÍ MINH" && sbl.ToUpper() != "HÀ NỘI" && sbl.ToUpper() != "HẢI PHÒNG" && sbl.ToUpper() != "ĐÀ NẴNG" && sbl.ToUpper() != "CẦN THƠ")
                                            {
                                                sbl = ", nơi cấp: Công an tỉnh " + sbl;
                                            }
                                            else if (sbl.ToUpper() != "TP.HỒ CHÍ MINH" && sbl.ToUpper() != "TP. HỒ CHÍ MINH")
                                            {
                                                sbl = ", nơi cấp: Công an thành phố " + sbl;
                                            }
                                            else
                                            {
                                                sbl = ", nơi cấp: Công an " + sbl;
                                            }

                                        }
                                        else
                                        {
                                            sbl = ", nơi cấp: " + sbl;
                                        }
                                        strCMND = strCMND + sbl;

                                    }
                                }
                            }
                            else
                            {
                                strCMND = "     ";
                            }
                        }
                        else
                        {
                            // With no CMNDVC, the text keeps the document type and leaves the
                            // number blank after "số: ".
                            strCMND = "; " + oDataRow["LoaiGiayTo2"].ToString().Trim() + " số: ";
                        }
                    }
                    #region gan gia tri
                    // Each value that is still empty gets spaces, so its merge field is replaced
                    // by a blank gap rather than disappearing. LyDo and GiayToKemTheo come from
                    // the owner row.
                    strLyDo = oDataRow["LyDo"].ToString().Trim();
                    GiayToKemTheo = oDataRow["GiayToKemTheo"].ToString().Trim();
                    if (strCMNDCSD == "") strCMNDCSD = "              ";
                    if (strCMND == "") strCMND = "              ";
                    if (strHanCheQSD == "") strHanCheQSD = "          ";
                    if (strDiaChiDat == "") strDiaChiDat = "                            ";
                    if (strHoTenD == "") strHoTenD = "        ";
                    if (strThoiHanSD == "") strThoiHanSD = "            ";
                    if (GiayToKemTheo == "") GiayToKemTheo = "  ";
                    if (strHanSuDungCu == "") strHanSuDungCu = "   ";
                    if (strMDSDCu == "") strMDSDCu = "      ";
                    if (strMDSDTen == "") strMDSDTen = "      ";
                    if (strMDSD == "") strMDSD = "      ";
                    if (strLyDo == "") strLyDo = "   ";
                    if (strToCu == "") strToCu = "         ";
                    if (strThuaCu == "") strThuaCu = "         ";
                    if (strNgayCap == "") strNgayCap = "              ";
                    if (strSoVaoSo == "") strSoVaoSo = "        ";
                    if (strSoPhatHanh == "") strSoPhatHanh = "        ";
                    #endregion

                    // The parcel address is the first list row's Dia_Danh followed by diachichung,
                    // or diachichung alone when Dia_Danh is empty.
                    if (oDataRow["Dia_Danh"].ToString().Trim() != "")
                    {
                        strDiaChiDat = oDataRow["Dia_Danh"].ToString().Trim() + ", " + diachichung.Trim();
                    }
                    else
                    {
                        strDiaChiDat = diachichung.Trim();
                    }

                    // iCapGiay picks the recipient text for KinhGui. 0 gives the branch-office
                    // text with strTenHuyen on the next line, and 1 gives the department text with
                    // strTenTinh. Every other value ends with the branch-office text followed by
                    // strTenHuyen.
                    if (iCapGiay == 0)
                    {
                        strKinhGui = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + strTenHuyen;
                        if (strMT == "66" || strMT == "67" || strMT == "68")
                        {
                            strKinhGui = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + strTenHuyen;
                        }
                    }
                    else if (iCapGiay == 1)
                    {
                        strKinhGui = "Sở Tài nguyên và Môi trường " + strTenTinh;
                    }
                    else
                    {
                        strKinhGui = "UBND " + strTenHuyen;
                        if (strMT == "66" || strMT == "67" || strMT == "68")
                        {
                            strKinhGui = "Chi nhánh Văn phòng Đăng ký đất đai\n" + strTenHuyen;
                        }

                        strKinhGui = "Chi nhánh Văn phòng Đăng ký đất đai\n" + strTenHuyen;
                    }
                    // The output folder is
                    // StartupPath\<Ma_Xa>\<Ma_Xa>DonDangKy\<Ma_Xa>-DonNhieuThua. CreateDirectory
                    // builds every missing level in one call.
                    string strDir = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "DonDangKy\\" + LIS.Components.GlobalDefining.strMaXa + "-DonNhieuThua";
                    if (!Directory.Exists(strDir))
                    {
                        Directory.CreateDirectory(strDir);
                    }
                    // The base name is the commune code, then the sheet-parcel list, then a suffix
                    // by iCapGiay: -CM for 0, -CD for 1 and -BD otherwise. Example: code "X",
                    // parcels (5,12) and (7,2) and iCapGiay 1 give "X5-12+7-2-CD". The .doc and
                    // .xls share this name, so a rerun for the same parcels and type writes to the
                    // same paths.
                    strFileName = LIS.Components.GlobalDefining.strMaXa + strDSThuaFile;
                    if (iCapGiay == 0)
                    {
                        strFileName = strFileName + "-CM";
                    }
                    else if (iCapGiay == 1)
                    {
                        strFileName = strFileName + "-CD";
                    }
                    else
                    {
                        strFileName = strFileName + "-BD";
                    }

                    // Word runs hidden. The document that is filled and saved is the one opened
                    // from the template chosen by iCapGiay: CapMoi.dot, CapDoi.dot or BienDong.dot
                    // under StartupPath\Template.
                    oWord = new Microsoft.Office.Interop.Word.Application();
                    oDoc = new Microsoft.Office.Interop.Word.Document();

                    oWord.Visible = false;
                    oDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    object oFileTemplate;
                    if (iCapGiay == 0)
                    {
                        oFileTemplate = System.Windows.Forms.Application.StartupPath + "\\Template\\CapMoi.dot";
                        oDoc = oWord.Documents.Add(ref oFileTemplate, ref oMissing, ref oMissing, ref oMissing);
                    }
                    else if (iCapGiay == 1)
                    {
                        oFileTemplate = System.Windows.Forms.Application.StartupPath + "\\Template\\CapDoi.dot";
                        oDoc = oWord.Documents.Add(ref oFileTemplate, ref oMissing, ref oMissing, ref oMissing);
                    }
                    else
                    {
                        oFileTemplate = System.Windows.Forms.Application.StartupPath + "\\Template\\BienDong.dot";
                        oDoc = oWord.Documents.Add(ref oFileTemplate, ref oMissing, ref oMissing, ref oMissing);
                    }

                    #region merfield

                    // Every field whose code starts with " MERGEFIELD" is replaced by text. The
                    // field name runs from character 11 to the first backslash switch. Example: in
                    // " MERGEFIELD HoTen \* MERGEFORMAT " the backslash is at index 18, so
                    // Substring(11, 7) gives " HoTen ", which trims to "HoTen".
                    foreach (Field oField in oDoc.Fields)
                    {
                        Range rngFieldCode = oField.Code;
                        String fieldText = rngFieldCode.Text;
                        if (fieldText.StartsWith(" MERGEFIELD"))
                        {
                            Int32 endMerge = fieldText.IndexOf("\\");
                            // IndexOf returns -1 when there is no switch. That is below 11, so the
                            // whole rest of the code becomes the name.
                            if (endMerge < 11) endMerge = fieldText.Length;
                            String fieldName = fieldText.Substring(11, endMerge - 11);
                            fieldName = fieldName.Trim();
                            //Dia chi UBND
                            if (fieldName == "KinhGui")
                            {
                                // Selecting the field and typing over it replaces the whole field
                                // with plain text, so the saved document holds text only. Names
                                // are matched exactly, including case, and a field with no
                                // matching name is left in place.
                                oField.Select();
                                oWord.Selection.TypeText(strKinhGui);
                            }
                            //hovaten
                            if (fieldName == "OngBa")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strOngBa);
                            }
                            // The owner's name is written in upper case; HoVaTen2 below does the
                            // same for the second person.
                            if (fieldName == "HoTen")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strHoVaTen.ToUpper());
                            }
                            //sinhNam
                            if (fieldName == "NamSinh")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strNgaySinh2);
                            }
                            //Cmnd
                            if (fieldName == "CMNDCSD")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strCMNDCSD);
                            }
                            //dc 1
                            if (fieldName == "DiaChiCSD")
                            {
                                // strDiaChi may already contain a line break followed by the
                                // labelled address of the second person.
                                oField.Select();
                                oWord.Selection.TypeText(strDiaChi);
                            }
                            //tieudechongVo
                            if (fieldName == "TieuDeVoChong")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strTieuDeVoChong);
                            }
                            //ong /ba 2
                            if (fieldName == "OngBa2")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strOngBa2);
                            }
                            //ho ten 2
                            if (fieldName == "HoVaTen2")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strHoTenD.ToUpper());
                            }
                            //nam sinh 2
                            if (fieldName == "NamSinh2")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strNamSinh2);
                            }
                            // NamMat2 always receives a single space.
                            if (fieldName == "NamMat2")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(ngu);
                            }
                            //so cmnd 2
                            if (fieldName == "GiayToNhanThan2")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strCMND);
                            }
                            //dia chi 2
                            if (fieldName == "DiaChi2")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strDiaChiVC);
                            }

                            if (fieldName == "NguoiTiepTheo")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strNguoiTiepTheo);
                            }

                            // TuThoiDiem, sdc, NguonGocSDD, HanCheQSDThuaLienKe and
                            // NghiaVuTaiChinh always receive fixed blanks; GiayToVeNguonGoc
                            // receives an empty string.
                            if (fieldName == "TuThoiDiem")
                            {
                                oField.Select();
                                oWord.Selection.TypeText("  ");
                            }

                            // SoThua holds either the count text or the joined parcel list chosen
                            // above. SoTo holds the joined sheets.
                            if (fieldName == "SoThua")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strThua);
                            }

                            if (fieldName == "SoTo")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strTo);
                            }

                            if (fieldName == "DiaChiDat")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strDiaChiDat);
                            }

                            if (fieldName == "sdc")
                            {
                                oField.Select();
                                oWord.Selection.TypeText("     ");
                            }

                            // sdr and DienTich both show the summed new area of the ticked
                            // parcels, taken from the list rather than from the view.
                            if (fieldName == "sdr")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(iDienTichTong.ToString());
                            }

                            if (fieldName == "DienTich")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(iDienTichTong.ToString());
                            }

                            // A zero total prints two spaces instead of "0". DienTichCu and
                            // DTDatOCu below follow the same rule.
                            if (fieldName == "DTDatO")
                            {
                                oField.Select();
                                if (iDienTichDatO != 0)
                                {
                                    oWord.Selection.TypeText(iDienTichDatO.ToString());
                                }
                                else
                                {
                                    oWord.Selection.TypeText("  ");
                                }
                            }
                            if (fieldName == "DienTichCu")
                            {
                                oField.Select();

                                if (iDienTichCu != 0)
                                {
                                    oWord.Selection.TypeText(iDienTichCu.ToString());
                                }
                                else
                                {
                                    oWord.Selection.TypeText("  ");
                                }
                            }

                            if (fieldName == "DTDatOCu")
                            {
                                oField.Select();

                                if (iDienTichDatOCu != 0)
                                {
                                    oWord.Selection.TypeText(iDienTichDatOCu.ToString());
                                }
                                else
                                {
                                    oWord.Selection.TypeText("  ");
                                }
                            }
                            if (fieldName == "HinhThucSuDung")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strHinhThucSD);
                            }
                            if (fieldName == "ToCu")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strToCu);
                            }
                            if (fieldName == "ThuaCu")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strThuaCu);
                            }
                            // MDSD uses the named summary strMDSDTen, and MDSDCu uses the old
                            // summary built from MDSDCu groups.
                            if (fieldName == "MDSD")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strMDSDTen);
                            }
                            if (fieldName == "MDSDCu")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strMDSDCu);
                            }
                            if (fieldName == "ThoiHanSDD")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strThoiHanSD);
                            }
                            if (fieldName == "HanSuDungCu")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strHanSuDungCu);
                            }
                            // strHanCheQSD is only ever set by the padding step, so this field
                            // always receives the space placeholder.
                            if (fieldName == "HanCheQSDD")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strHanCheQSD);
                            }
                            if (fieldName == "GiayToKemTheo")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(GiayToKemTheo);
                            }

                            if (fieldName == "LyDoBienDong")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strLyDo);
                            }
                            if (fieldName == "SoPhatHanh")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strSoPhatHanh);
                            }
                            if (fieldName == "SoVaoSo")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strSoVaoSo);
                            }

                            if (fieldName == "NguonGocSDD")
                            {
                                oField.Select();
                                oWord.Selection.TypeText("  ");
                            }

                            if (fieldName == "GiayToVeNguonGoc")
                            {
                                oField.Select();
                                oWord.Selection.TypeText("");
                            }

                            // Filled with the joined old issue dates taken from NgayCapCu.
                            if (fieldName == "NgayCapGCN")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strNgayCap);
                            }

                            if (fieldName == "NgayVaoSoDiaChinh")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strNgayVaoSo);
                            }

                            if (fieldName == "HanCheQSDThuaLienKe")
                            {
                                oField.Select();
                                oWord.Selection.TypeText("  ");
                            }

                            if (fieldName == "NghiaVuTaiChinh")
                            {
                                oField.Select();
                                oWord.Selection.TypeText("  ");
                            }
                            // TenXa uses strX as passed to lvwThuaDatBin, and nam uses the current
                            // year.
                            if (fieldName == "TenXa")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(strX);
                            }
                            if (fieldName == "nam")
                            {
                                oField.Select();
                                oWord.Selection.TypeText(DateTime.Now.Year.ToString());
                            }
                        }
                    }
                    #endregion

                    // Saved in the same folder, under the same base name, as the spreadsheet
                    // written afterwards.
                    object ofileName = strDir + "\\" + strFileName + ".doc";
                    // Save errors are reported. Closing, quitting Word and writing the spreadsheet
                    // still go ahead, and the .doc is opened only when it was saved.
                    bool bSaved = true;
                    try
                    {
                        oDoc.SaveAs(ref ofileName, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }
                    catch (Exception ex)
                    {
                        bSaved = false;
                        MessageBox.Show(ex.Message);
                    }
                    ((Microsoft.Office.Interop.Word._Document)oDoc).Close(ref oFalse, ref oMissing, ref oMissing);
                    oWord.Visible = false;
                    ((Microsoft.Office.Interop.Word._Application)oWord).Quit(ref oMissing, ref oMissing, ref oMissing);
                    Marshal.ReleaseComObject(oWord);
                    Marshal.ReleaseComObject(oDoc);
                    // Opens the saved .doc with the program registered for that extension.
                    Process oProcess = bSaved ? Process.Start(strDir + "\\" + strFileName + ".doc") : null;

                    // iCapGiay 0 takes the eight-column list. Every other value takes the
                    // twelve-column list with old parcel data, and iCapGiay is passed on to choose
                    // its heading. strdc fills the row under the headings, and the title plus name
                    // fills the attachment line.
                    if (iCapGiay == 0)
                    {
                        xuatdulieuraXmlCap1(strdc, strDir, strFileName,
                            strOngBa + " " + strHoVaTen, iCapGiay);
                    }
                    else
                    {
                        xuatdulieuraXmlCap2(strdc, strDir, strFileName,
                            strOngBa + " " + strHoVaTen, iCapGiay);
                    }
                    // The spreadsheet is opened in every case once the writer has finished.
                    Process oProcessXls = Process.Start(strDir + "\\" + strFileName + ".xls");
                }
            }
       
        }
        // Cap moi
        private void xuatdulieuraXmlCap1(string strHo, string sPath, string sfilexlxml, string strNguoi, int idmBienDong)
        {
            // Writes an Excel 2003 XML workbook, saved with a .xls extension, listing the rows of
            // QueryDSNhieuThua in eight columns. It has a fixed header block and one row per view
            // row, ordered by SH_BD and Ma_Thua. A total row sums the area column with a relative
            // formula, followed by date and signature rows and a second, empty worksheet.
            int i;
            int j = 1;
            // Rows per parcel come from txtHangCapMoi; empty, non-numeric or 0 gives 1. Each data
            // row is 16.35 points per requested row, so the default "2" gives 32.7.
            Int32.TryParse(txtHangCapMoi.Text.Trim(), out j);
            if (j == 0) j = 1;
            double l = 32.7;
            l = 16.35 * j;
            string strfileName = sPath + "\\" + sfilexlxml + ".xls";
            // StreamWriter(path) writes UTF-8, which is what an XML declaration without an
            // encoding implies, and the Vietnamese text depends on that. An existing file at the
            // path is overwritten.
            StreamWriter tw = new StreamWriter(strfileName);
            tw.WriteLine("<?xml version='1.0'?>");
            tw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            tw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            tw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            tw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            tw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            tw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            tw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            tw.WriteLine("  <Author>HoangLong</Author>");
            tw.WriteLine("  <LastAuthor>DalviLin</LastAuthor>");
            tw.WriteLine("  <LastPrinted>2022-08-26T08:13:34Z</LastPrinted>");
            tw.WriteLine("  <Created>2022-08-26T07:45:18Z</Created>");
            tw.WriteLine("  <LastSaved>2022-08-26T08:18:10Z</LastSaved>");
            tw.WriteLine("  <Company>DalviLin</Company>");
            tw.WriteLine("  <Version>16.0</Version>");
            tw.WriteLine(" </DocumentProperties>");
            tw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            tw.WriteLine("  <AllowPNG/>");
            tw.WriteLine(" </OfficeDocumentSettings>");
            tw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            tw.WriteLine("  <WindowHeight>7425</WindowHeight>");
            tw.WriteLine("  <WindowWidth>20490</WindowWidth>");
            tw.WriteLine("  <WindowTopX>32760</WindowTopX>");
            tw.WriteLine("  <WindowTopY>32760</WindowTopY>");
            tw.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            tw.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            tw.WriteLine(" </ExcelWorkbook>");
            // Each style ID is referenced by ss:StyleID in the rows below, so renaming a style
            // means changing every cell that uses it.
            tw.WriteLine(" <Styles>");
            tw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            tw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Borders/>");
            tw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            tw.WriteLine(" <Interior/>");
            tw.WriteLine(" <NumberFormat/>");
            tw.WriteLine(" <Protection/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='m2206003545076'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s59'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
			       tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'             ss:Color = '#000000' /> ");

            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s61'>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
			       tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'             ss:Color = '#000000' /> ");

            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s62'>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s63'>");
            tw.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s64'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
			  tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'             ss:Color = '#000000' /> ");

            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s65'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s66'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s67'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s68'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s75'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s76'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Italic='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s80'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s81'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" </Styles>");
            tw.WriteLine("<Worksheet ss:Name='DSThua'>");
            // The table default style s62 applies to every cell that carries no style of its own.
            tw.WriteLine("<Table ss:ExpandedColumnCount='13' ss:ExpandedRowCount='55' x:FullColumns='1'");
            tw.WriteLine(" x:FullRows='1' ss:StyleID='s62' ss:DefaultRowHeight='15.75'>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='30'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='40.5'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='41.25'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='155.75'/>");
            // Column 5 has no entry, so it keeps the default width; ss:Index='6' resumes at the
            // sixth column.
            tw.WriteLine("  <Column ss:Index='6' ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='100'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='107.75'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='207.75'/>");
            tw.WriteLine("  <Row> ");
            // Puts the form label in column 8, the last data column.
            tw.WriteLine("  <Cell ss:Index='8' ss:StyleID='s75'><Data ss:Type='String'>Mẫu 04c/ĐK</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            // MergeAcross='7' spans columns 1 to 8, the full width of the data table.
            tw.WriteLine("  <Cell ss:MergeAcross='7' ss:StyleID='s80'><Data ss:Type='String'>DANH SÁCH CÁC THỬA ĐẤT </Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            tw.WriteLine("  <Cell ss:MergeAcross='7' ss:StyleID='s80'><Data ss:Type='String'>CỦA CÙNG MỘT NGƯỜI SỬ DỤNG, NGƯỜI ĐƯỢC GIAO QUẢN LÝ</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            // SecurityElement.Escape replaces &, <, >, quotes and apostrophes with entities, so
            // inserted names cannot break the XML.
            tw.WriteLine("  <Cell ss:MergeAcross='7' ss:StyleID='s81'><Data ss:Type='String'>(Kèm theo Đơn đăng ký đất đai và tài sản gắn liền với đất của:   " + System.Security.SecurityElement.Escape(strNguoi) + ") </Data></Cell>");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            tw.WriteLine("  <Cell ss:MergeAcross='7' ss:StyleID='s80'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strHo) + "</Data></Cell> ");
            tw.WriteLine("  </Row>");
            // Index 7 leaves row 6 empty. The header row is row 7, so data starts at row 8.
            tw.WriteLine("  <Row ss:Index='7' ss:Height='50.25'> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>STT</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Thửa đất số</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Địa chỉ thửa</Data></Cell> ");
            // The area heading is rich text in the HTML namespace so the 2 of m² prints as a
            // superscript.
            tw.WriteLine("  <Cell ss:StyleID='s66'><ss:Data ss:Type='String'");
            tw.WriteLine("   xmlns = 'http://www.w3.org/TR/REC-html40' ><B><Font html:Color = '#000000' > Diện tích (m</Font><Sup><Font");
            tw.WriteLine("      html:Color = '#000000' > 2 </Font></Sup><Font html:Color = '#000000' >) </Font></B></ss:Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Thời hạn sử dụng đất</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s63'/> ");
            tw.WriteLine("  </Row>");
            // Reads the view rebuilt earlier in capnhatDonNhieuThua, so this writer depends on
            // that rebuild having just run for the same ticked parcels.
            strSQLThua = "SELECT * from QueryDSNhieuThua";
            strSQLThua = strSQLThua + " ORDER BY  SH_BD, Ma_Thua ";

            oProcessData.ConnectDB(strSQLThua);
            // Row numbers in the first column start at 1.
            i = 1;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                thuadat_DataTable = oProcessData.oDataSet.Tables[0];

                foreach (DataRow oDataRow in thuadat_DataTable.Rows)
                {
                    // InvariantCulture keeps "." as the decimal separator whatever the Windows
                    // culture, as SpreadsheetML requires; for example, 32.7 is never written as
                    // 32,7.
                    tw.WriteLine("  <Row ss:AutoFitHeight='0' ss:Height='" + l.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='Number'>" + i + "</Data></Cell> ");
                    // The parcel number comes before the sheet number, matching the heading order.
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + oDataRow["Ma_thua"].ToString() + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + oDataRow["SH_BD"].ToString() + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s64'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["Dia_Danh"].ToString()) + "</Data></Cell> ");
                    // Written as a Number cell so the total formula can add it, with
                    // InvariantCulture for the separator.
                    tw.WriteLine("  <Cell ss:StyleID='s61'><Data ss:Type='Number'>" + Convert.ToString(oDataRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                    // Asterisks become spaces, outer spaces are trimmed, and any remaining spaces
                    // become "+". Example: "A*B" gives "A+B", and "A*" gives "A".
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+')) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["HanSuDung"].ToString()) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s59'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["NguonGoc"].ToString()) + "</Data></Cell> ");
                  
                    tw.WriteLine("  </Row>");

                    i++;
                }
            }
            // After this, i holds the number of parcel rows written. The total formula and the
            // row index below use it.
            i = i - 1;
            // The label merges columns 1 to 4, so the formula cell that follows lands in column 5
            // under the area column.
            tw.WriteLine("  <Row ss:AutoFitHeight='0' ss:Height='30'> ");
            tw.WriteLine("  <Cell ss:MergeAcross='3' ss:StyleID='m2206003545076'><Data ss:Type='String'>Tổng cộng</Data></Cell> ");
            // The formula sums the i parcel rows directly above this cell. The stored
            // 451.5 is only the cached value shown until Excel recalculates.
            tw.WriteLine("  <Cell ss:StyleID='s65' ss:Formula='=SUM(R[-" + i + "]C:R[-1]C)'><Data ss:Type='Number'>451.5</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s68'/>");
            tw.WriteLine("  <Cell ss:StyleID='s68'/>");
            tw.WriteLine("  <Cell ss:StyleID='s64'/>");
            tw.WriteLine("  </Row>");
            // Placed at row i + 10. The header is row 7, data fills rows 8 to 7 + i and the total
            // is row 8 + i, so one blank row comes before the date line. Example: three parcels
            // put data on rows 8 to 10, the total on 11 and the date on 13.
            tw.WriteLine("  <Row ss:Index='" + (i + 10) + "' ss:AutoFitHeight='0' ss:Height='30'>");
            // Day and month are left blank for hand entry, while the place name and current year
            // are filled in; the cell spans columns 6 to 8.
            tw.WriteLine("  <Cell ss:Index='6' ss:MergeAcross='2' ss:StyleID='s76'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strX) + ", ngày     tháng    năm " + DateTime.Now.Year + "</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            tw.WriteLine("  <Cell ss:Index='6' ss:MergeAcross='2' ss:StyleID='s80'><Data ss:Type='String'>Người viết đơn</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row>> ");
            tw.WriteLine("  <Cell ss:Index='6' ss:MergeAcross='2' ss:StyleID='s76'><Data ss:Type='String'>(Ký ghi rõ họ tên, đóng dấu nếu có)</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("</Table> ");
            tw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            tw.WriteLine("   <PageSetup>");
            tw.WriteLine("    <Layout x:Orientation='Landscape'/>");
            tw.WriteLine("    <Header x:Margin='0.3'/>");
            tw.WriteLine("    <Footer x:Margin='0.3'/>");
            tw.WriteLine("    <PageMargins x:Bottom='0.75' x:Left='0.35' x:Right='0.35' x:Top='0.75'/>");
            tw.WriteLine("   </PageSetup>");
            tw.WriteLine("   <Unsynced/>");
            tw.WriteLine("   <Print>");
            tw.WriteLine("    <ValidPrinterInfo/>");
            tw.WriteLine("   <PaperSizeIndex> 9 </PaperSizeIndex>");
            tw.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
            tw.WriteLine("    <VerticalResolution>600</VerticalResolution>");
            tw.WriteLine("   </Print>");
            tw.WriteLine("   <Selected/>");
            tw.WriteLine("   <DoNotDisplayZeros/>");
            tw.WriteLine("   <Panes>");
            tw.WriteLine("    <Pane>");
            tw.WriteLine("     <Number>3</Number>");
            tw.WriteLine("     <ActiveRow>55</ActiveRow>");
            tw.WriteLine("     <ActiveCol>13</ActiveCol>");
            tw.WriteLine("    </Pane>");
            tw.WriteLine("   </Panes>");
            tw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            tw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            tw.WriteLine("  </WorksheetOptions>");
            tw.WriteLine(" </Worksheet>");
            // A second worksheet with no table follows the list.
            tw.WriteLine(" <Worksheet ss:Name='Sheet1'>");
            tw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            tw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            tw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            tw.WriteLine("  </WorksheetOptions>");
            tw.WriteLine(" </Worksheet>");
            tw.WriteLine("</Workbook>");
            // Close flushes the buffered text; the file on disk is incomplete until this runs.
            tw.Close();

        }
        // Cap doi, bien dong
        private void xuatdulieuraXmlCap2(string strHo, string sPath, string sfilexlxml, string strNguoi, int idmBienDong)
        {
            // Writes the same kind of workbook as xuatdulieuraXmlCap1 but with twelve columns,
            // adding old parcel, old sheet, old area and old use from the view. Its total row sums
            // both the new and the old area columns. idmBienDong 1 selects one attachment heading,
            // and every other value selects the other.
            int i;
            int j = 3;
            // Rows per parcel come from txtHangCapDoi; empty, non-numeric or 0 gives 3, so the
            // default height is 16.35 × 3 = 49.05 points.
            int.TryParse(txtHangCapDoi.Text.Trim(), out j);
            if (j == 0) j = 3;
            double l = 50;
            l = 16.35 * j;
            string strfileName = sPath + "\\" + sfilexlxml + ".xls";
            StreamWriter tw = new StreamWriter(strfileName);
            tw.WriteLine("<?xml version='1.0'?>");
            tw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            tw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            tw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
            tw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
            tw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            tw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
            tw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
            tw.WriteLine("  <Author>HoangLong</Author>");
            tw.WriteLine("  <LastAuthor>DalviLin</LastAuthor>");
            tw.WriteLine("  <LastPrinted>2022-08-26T08:13:34Z</LastPrinted>");
            tw.WriteLine("  <Created>2022-08-26T07:45:18Z</Created>");
            tw.WriteLine("  <LastSaved>2022-08-26T08:18:10Z</LastSaved>");
            tw.WriteLine("  <Company>DalviLin</Company>");
            tw.WriteLine("  <Version>16.0</Version>");
            tw.WriteLine(" </DocumentProperties>");
            tw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
            tw.WriteLine("  <AllowPNG/>");
            tw.WriteLine(" </OfficeDocumentSettings>");
            tw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
            tw.WriteLine("  <WindowHeight>7425</WindowHeight>");
            tw.WriteLine("  <WindowWidth>20490</WindowWidth>");
            tw.WriteLine("  <WindowTopX>32760</WindowTopX>");
            tw.WriteLine("  <WindowTopY>32760</WindowTopY>");
            tw.WriteLine("  <ProtectStructure>False</ProtectStructure>");
            tw.WriteLine("  <ProtectWindows>False</ProtectWindows>");
            tw.WriteLine(" </ExcelWorkbook>");
            tw.WriteLine(" <Styles>");
            tw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            tw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Borders/>");
            tw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
            tw.WriteLine(" <Interior/>");
            tw.WriteLine(" <NumberFormat/>");
            tw.WriteLine(" <Protection/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='m2206003545076'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s61'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
			 tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'             ss:Color = '#000000' /> ");

            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s62'>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s63'>");
            tw.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s59'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
			tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'             ss:Color = '#000000' /> ");

            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s64'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'             ss:Color = '#000000' /> ");

            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s65'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s66'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s67'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s68'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Borders>");
            tw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
            tw.WriteLine(" </Borders>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s75'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s76'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Italic='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s80'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" <Style ss:ID='s81'>");
            tw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            tw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
            tw.WriteLine(" </Style>");
            tw.WriteLine(" </Styles>");
            tw.WriteLine("<Worksheet ss:Name='DSThua'>");
            tw.WriteLine("<Table ss:ExpandedColumnCount='13' ss:ExpandedRowCount='55' x:FullColumns='1'");
            tw.WriteLine(" x:FullRows='1' ss:StyleID='s62' ss:DefaultRowHeight='15.75'>");
            // Twelve widths, one per data column, so MergeAcross='11' below spans the full table.
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='30'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='40.5'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='41.25'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='101.75'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='54.75'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='72'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='87.75'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='37.5'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='39.75'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='53.25'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='55.5'/>");
            tw.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='117.75'/>");
            tw.WriteLine("  <Row> ");
            // Puts the form label in column 12, the last data column.
            tw.WriteLine("  <Cell ss:Index='12' ss:StyleID='s75'><Data ss:Type='String'>Mẫu 04c/ĐK</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            tw.WriteLine("  <Cell ss:MergeAcross='11' ss:StyleID='s80'><Data ss:Type='String'>DANH SÁCH CÁC THỬA ĐẤT </Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            tw.WriteLine("  <Cell ss:MergeAcross='11' ss:StyleID='s80'><Data ss:Type='String'>CỦA CÙNG MỘT NGƯỜI SỬ DỤNG, NGƯỜI ĐƯỢC GIAO QUẢN LÝ</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            // iCapGiay arrives here as idmBienDong. 1 picks the first heading text, and any other
            // value picks the second.
            if (idmBienDong == 1)
            {
                tw.WriteLine("  <Cell ss:MergeAcross='11' ss:StyleID='s81'><Data ss:Type='String'>(Kèm theo Đơn đề nghị cấp đổi, cấp lại Giấy chứng nhận của:   " + System.Security.SecurityElement.Escape(strNguoi) + ") </Data></Cell>");
            }
            else
            {
                tw.WriteLine("  <Cell ss:MergeAcross='11' ss:StyleID='s81'><Data ss:Type='String'>(Kèm theo Đơn đề nghị đăng ký biến động của:   " + System.Security.SecurityElement.Escape(strNguoi) + ") </Data></Cell> ");
            }

            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            tw.WriteLine("  <Cell ss:MergeAcross='11' ss:StyleID='s80'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strHo) + "</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row ss:Index='7' ss:Height='50.25'> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>STT</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Thửa đất số</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ số</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Địa chỉ thửa</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><ss:Data ss:Type='String'");
            tw.WriteLine("   xmlns = 'http://www.w3.org/TR/REC-html40' ><B><Font html:Color = '#000000' > Diện tích (m</Font><Sup><Font");
            tw.WriteLine("      html:Color = '#000000' > 2 </Font></Sup><Font html:Color = '#000000' >) </Font></B></ss:Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng đất</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Thời hạn sử dụng đất</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Thửa đất cũ</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Tờ bản đồ cũ</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><ss:Data ss:Type='String' ");
            tw.WriteLine(" xmlns = 'http://www.w3.org/TR/REC-html40' ><B><Font html:Color = '#000000' > Diện tích cũ (m</Font><Sup><Font ");
            tw.WriteLine("      html:Color = '#000000' > 2 </Font></Sup><Font html:Color = '#000000' >) </Font></B></ss:Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Mục đích sử dụng đất cũ</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s63'/> ");
            tw.WriteLine("  </Row>");
            strSQLThua = "SELECT * from QueryDSNhieuThua";
            strSQLThua = strSQLThua + " ORDER BY  SH_BD, Ma_Thua ";

            oProcessData.ConnectDB(strSQLThua);
            i = 1;

            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                thuadat_DataTable = oProcessData.oDataSet.Tables[0];

                foreach (DataRow oDataRow in thuadat_DataTable.Rows)
                {
                    tw.WriteLine("  <Row ss:AutoFitHeight='0' ss:Height='" + l.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='Number'>" + i + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + oDataRow["Ma_thua"].ToString() + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + oDataRow["SH_BD"].ToString() + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s64'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["Dia_Danh"].ToString()) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s61'><Data ss:Type='Number'>" + Convert.ToString(oDataRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["Ma_MDSD"].ToString().Replace('*', ' ').Trim().Replace(' ', '+')) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["HanSuDung"].ToString()) + "</Data></Cell> ");
                    // Old parcel and old sheet follow in the same parcel-then-sheet order as the
                    // new pair.
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["ThuaCu"].ToString()) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["ToCu"].ToString()) + "</Data></Cell> ");
                    // DienTichCu is a Number cell in column 10 so the second total formula can add
                    // it.
                    tw.WriteLine("  <Cell ss:StyleID='s61'><Data ss:Type='Number'>" + Convert.ToString(oDataRow["DienTichCu"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["MDSDCu"].ToString()) + "</Data></Cell> ");
                    tw.WriteLine("  <Cell ss:StyleID='s59'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(oDataRow["NguonGoc"].ToString()) + "</Data></Cell> ");
                    tw.WriteLine("  </Row>");

                    i++;
                }
            }
            i = i - 1;
            // The merged label covers columns 1 to 4, and the first formula sits in column 5 under
            // the new area. Four blank cells fill columns 6 to 9, so the second formula falls in
            // column 10 under the old area.
            tw.WriteLine("  <Row ss:AutoFitHeight='0' ss:Height='30'> ");
            tw.WriteLine("  <Cell ss:MergeAcross='3' ss:StyleID='m2206003545076'><Data ss:Type='String'>Tổng cộng</Data></Cell> ");
            // Same relative sum and cached value as the eight-column list; i still holds the
            // number of parcel rows written.
            tw.WriteLine("  <Cell ss:StyleID='s65' ss:Formula='=SUM(R[-" + i + "]C:R[-1]C)'><Data ss:Type='Number'>451.5</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s68'/>");
            tw.WriteLine("  <Cell ss:StyleID='s68'/>");
            tw.WriteLine("  <Cell ss:StyleID='s68'/>");
            tw.WriteLine("  <Cell ss:StyleID='s68'/>");
            // The same relative sum over the parcel rows is used for the old-area column. The stored number
            // is only a cached value.
            tw.WriteLine("  <Cell ss:StyleID='s65' ss:Formula='=SUM(R[-" + i + "]C:R[-1]C)'><Data ss:Type='Number'>752.09999999999991</Data></Cell> ");
            tw.WriteLine("  <Cell ss:StyleID='s67'/>");
            tw.WriteLine("  <Cell ss:StyleID='s64'/>");
            tw.WriteLine("  </Row>");
            // Same i + 10 placement as the eight-column list; the date and signature lines span
            // columns 8 to 12.
            tw.WriteLine("  <Row ss:Index='" + (i + 10) + "' ss:AutoFitHeight='0' ss:Height='30'>");
            tw.WriteLine("  <Cell ss:Index='8' ss:MergeAcross='4' ss:StyleID='s76'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strX) + ", ngày     tháng    năm " + DateTime.Now.Year + "</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row>> ");
            tw.WriteLine("  <Cell ss:Index='8' ss:MergeAcross='4' ss:StyleID='s80'><Data ss:Type='String'>Người viết đơn</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("  <Row> ");
            tw.WriteLine("  <Cell ss:Index='8' ss:MergeAcross='4' ss:StyleID='s76'><Data ss:Type='String'>(Ký ghi rõ họ tên, đóng dấu nếu có)</Data></Cell> ");
            tw.WriteLine("  </Row>");
            tw.WriteLine("</Table> ");
            tw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            tw.WriteLine("   <PageSetup>");
            tw.WriteLine("    <Layout x:Orientation='Landscape'/>");
            tw.WriteLine("    <Header x:Margin='0.3'/>");
            tw.WriteLine("    <Footer x:Margin='0.3'/>");
            tw.WriteLine("    <PageMargins x:Bottom='0.75' x:Left='0.35' x:Right='0.35' x:Top='0.75'/>");
            tw.WriteLine("   </PageSetup>");
            tw.WriteLine("   <Unsynced/>");
            tw.WriteLine("   <Print>");
            tw.WriteLine("    <ValidPrinterInfo/>");
            tw.WriteLine("   <PaperSizeIndex> 9 </PaperSizeIndex>");
            tw.WriteLine("    <HorizontalResolution>600</HorizontalResolution>");
            tw.WriteLine("    <VerticalResolution>600</VerticalResolution>");
            tw.WriteLine("   </Print>");
            tw.WriteLine("   <Selected/>");
            tw.WriteLine("   <DoNotDisplayZeros/>");
            tw.WriteLine("   <Panes>");
            tw.WriteLine("    <Pane>");
            tw.WriteLine("     <Number>3</Number>");
            tw.WriteLine("     <ActiveRow>55</ActiveRow>");
            tw.WriteLine("     <ActiveCol>13</ActiveCol>");
            tw.WriteLine("    </Pane>");
            tw.WriteLine("   </Panes>");
            tw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            tw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            tw.WriteLine("  </WorksheetOptions>");
            tw.WriteLine(" </Worksheet>");
            tw.WriteLine(" <Worksheet ss:Name='Sheet1'>");
            tw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
            tw.WriteLine("   <ProtectObjects>False</ProtectObjects>");
            tw.WriteLine("   <ProtectScenarios>False</ProtectScenarios>");
            tw.WriteLine("  </WorksheetOptions>");
            tw.WriteLine(" </Worksheet>");
            tw.WriteLine("</Workbook>");
            tw.Close();

        }

        /// <summary>
        /// Returns Ten_LD for a MDSuDung code, doubling single quotes and treating null as "". It
        /// returns "" when no row matches, and callers test for that to fall back on the raw code.
        /// </summary>
        string TenLDat(string strLoaiMD)
        {
            string TenLD = "";
            string strSQL = "Select Ten_LD From LoaiDat  Where  MDSuDung = '" + (strLoaiMD ?? "").Replace("'", "''") + "'";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = new System.Data.DataTable();
                oTable = oProcessData.oDataSet.Tables[0];

                if (oTable.Rows.Count > 0)
                {
                    DataRow oDataRow = oTable.Rows[0];
                    TenLD = oDataRow["Ten_LD"].ToString().Trim();
                }
                oTable.Dispose();
            }
            return TenLD;
        }

        // Danh so thu tu cac thua hop
        private void capnhatSoTTHopThua()
        {
            // Numbers the rows of QueryDSNhieuThuaHopThua in SH_BD, Ma_Thua, ToCu, ThuaCu order.
            // SoTT counts 1, 2, 3 and so on. ThuTuCot is 1 for the first four rows and 2 from the
            // fifth on. Example: six rows get SoTT 1 to 6 and ThuTuCot 1, 1, 1, 1, 2, 2.
            string strSQL;
            int iThuTuCot = 1;
            int iSoTT = 1;
            strSQL = "select * from QueryDSNhieuThuaHopThua ORDER BY SH_BD,Ma_Thua,ToCu,ThuaCu";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable oTable = oProcessData.oDataSet.Tables[0];
                if (oTable.Rows.Count > 0)
                {
                    foreach (DataRow oDataRow in oTable.Rows)
                    {
                        if (iSoTT < 5)
                        {
                            iThuTuCot = 1;
                        }
                        else
                        {
                            iThuTuCot = 2;
                        }
                        // The numbers are written as quoted text into the columns that were
                        // created holding 0.
                        strSQL = "update QueryDSNhieuThuaHopThua set SoTT = '" + iSoTT + "', ThuTuCot = '" + iThuTuCot + "'";
                        // Rows are matched by MSHopThua without quotes, so it must be numeric.
                        // Rows that share an MSHopThua all end up with the numbers of the last one
                        // updated.
                        strSQL = strSQL + " Where MSHopThua  = " + oDataRow["MSHopThua"].ToString();
                        oProcessData.DoSQL(strSQL);
                        iSoTT++;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds QueryDSNhieuThua for the ticked parcels, sets LoaiDon on them, then reloads the
        /// list. Its view joins ThuaDat with LoaiDat on Ma_MDSD = MDSuDung, so only parcels whose
        /// code has a LoaiDat row appear. Neither the view nor the LoaiDon update filters on Ma_Xa.
        /// It writes no CungGiayCN, ChungGiayCN or DonDangKy values.
        /// </summary>
        private void capnhatDonNhieuThua(int iCapGiay)
        {
            string[] strSoTo, strSoThua;
            string strSQL = "";
            int i = 0;
            int k;
            int Sothua = lvwThuaDat.Items.Count;
            strSoTo = new string[Sothua];
            strSoThua = new string[Sothua];
            strSQLThua = "Drop VIEW QueryDSNhieuThua";
            oProcessData.DoSQL(strSQLThua);
            strSQLThua = "CREATE VIEW QueryDSNhieuThua as";
            // This column set adds Th_Han and NguonGocTat and leaves out SoPhatHanhCu,
            // SoVaoSoGCNCu and NgayCapCu.
            strSQLThua = strSQLThua + " SELECT distinct Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dia_Danh, Dien_Tich, Th_Han, HanSuDung, NguonGoc, NguonGocTat, LoaiDon  ";
            strSQLThua = strSQLThua + ",  ToCu, ThuaCu, DienTichCu, DienTichThoCu, MDSDCu, HanSuDungCu ";
            strSQLThua = strSQLThua + " FROM ThuaDat AS a, LoaiDat AS b ";
            strSQLThua = strSQLThua + " WHERE a.Ma_MDSD = b.MDSuDung and ";
            for (k = 0; k < Sothua; k++)
            {
                if (lvwThuaDat.Items[k].Checked)
                {
                    strSoTo[i] = lvwThuaDat.Items[k].SubItems[0].Text;
                    strSoThua[i] = lvwThuaDat.Items[k].SubItems[1].Text;
                    if (i > 0)
                    {
                        strSQLThua = strSQLThua + " or (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                    }
                    else
                    {
                        strSQLThua = strSQLThua + " ( (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                    }
                    strSQL = "Update ThuaDat set LoaiDon = " + iCapGiay + " Where SH_BD = " + strSoTo[i];
                    strSQL = strSQL + " and Ma_Thua = " + strSoThua[i];
                    oProcessData.DoSQL(strSQL);
                    i++;
                }
            }
            // Closes the bracket opened by the first ticked parcel before the view is created.
            strSQLThua = strSQLThua + " )";
            oProcessData.DoSQL(strSQLThua);
            lvwThuaDatBin(strMaChuSuDungF, strHoVaTen, strdc, strX, this.bDSD, strMT, strDTheo, diachichung, strTenHuyen, strTenTinh);
        }

        private void btnDonDangKy_Click(object sender, EventArgs e)
        {
            // SelectedValue is the LoaiDon of the chosen combo entry. An entry must be selected,
            // and its value text must parse as an int.
            int iCapGiay = int.Parse(cboLoaiDon.SelectedValue.ToString());
            // The name field is passed, but the document method replaces it with the name read
            // from CHuSD.
            capnhatDonNhieuThua(iCapGiay, strHoVaTen);
        }

        private void btnDSThuaTuongUng_Click(object sender, EventArgs e)
        {
            int iCapGiay = int.Parse(cboLoaiDon.SelectedValue.ToString());
            // Runs the record updates without producing any document.
            capnhatDonNhieuThua1(iCapGiay, strHoVaTen);
        }

        private void capnhatDonNhieuThua1(int iCapGiay, string strHoVaTen)
        {
            // Repeats the first half of capnhatDonNhieuThua. It drops and recreates
            // QueryDSNhieuThua for the ticked parcels of the current commune. It writes LoaiDon,
            // CungGiayCN, ChungGiayCN and one shared DonDangKy for each parcel, then reloads the
            // list. It touches neither the HopThua objects nor any output file.
            string[] strSoTo, strSoThua;
            int iCungGiayCN = 0;
            string strSQL = "";
            int i, k;
            int iDonDangKy = 0;
            i = 0;
            int Sothua = lvwThuaDat.Items.Count;
            strSoTo = new string[Sothua];
            strSoThua = new string[Sothua];
            strSQLThua = "Drop VIEW QueryDSNhieuThua";
            bool bOK = oProcessData.DoSQL(strSQLThua);
            strSQLThua = "CREATE VIEW QueryDSNhieuThua as";
            strSQLThua = strSQLThua + " SELECT distinct Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dia_Danh, Dien_Tich,  HanSuDung, NguonGoc, LoaiDon  ";
            strSQLThua = strSQLThua + ",  ToCu, ThuaCu, DienTichCu, DienTichThoCu, MDSDCu, HanSuDungCu, SoPhatHanhCu,SoVaoSoGCNCu,NgayCapCu   ";
            strSQLThua = strSQLThua + " FROM ThuaDat  ";
            strSQLThua = strSQLThua + " WHERE Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' and ";

            // Builds the same filter as the document path: the first ticked parcel opens "( (",
            // later ones add " or (...)", and one ")" closes the group after the loop.
            for (k = 0; k < Sothua; k++)
            {
                if (lvwThuaDat.Items[k].Checked)
                {
                    strSoTo[i] = lvwThuaDat.Items[k].SubItems[0].Text;
                    strSoThua[i] = lvwThuaDat.Items[k].SubItems[1].Text;
                    if (i == 0)
                    {
                        // Same rule as the document path: one number for the whole batch, fetched
                        // before any DangKy row is changed.
                        iDonDangKy = TimDonDangKyMax();
                    }
                    int.TryParse(txtCungGiayCN.Text.Trim(), out iCungGiayCN);
                    if (i > 0)
                    {
                        strSQLThua = strSQLThua + " or (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                    }
                    else
                    {
                        strSQLThua = strSQLThua + " ( (SH_BD = " + strSoTo[i] + " and Ma_Thua = " + strSoThua[i] + ")";
                    }
                    strChungGCN = txtChungGCN.Text;

                    strSQL = "Update ThuaDat set LoaiDon = " + iCapGiay + " Where SH_BD = " + strSoTo[i];
                    strSQL = strSQL + " and Ma_Thua = " + strSoThua[i];
                    strSQL = strSQL + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    oProcessData.DoSQL(strSQL);

                    if (iCungGiayCN != 0)
                    {
                        strSQL = "Update ThuaDat set CungGiayCN = " + iCungGiayCN + ", ";
                        strSQL = strSQL + " ChungGiayCN = '" + txtChungGCN.Text.Replace("'", "''") + "'";
                        strSQL = strSQL + "  Where SH_BD = " + strSoTo[i];
                        strSQL = strSQL + "  and Ma_Thua = " + strSoThua[i];
                        strSQL = strSQL + "  and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                        bOK = oProcessData.DoSQL(strSQL);
                    }
                    else
                    {
                        strSQL = "Update ThuaDat set ";
                        strSQL = strSQL + " ChungGiayCN = '" + txtChungGCN.Text.Replace("'", "''") + "'";
                        strSQL = strSQL + "  Where SH_BD = " + strSoTo[i];
                        strSQL = strSQL + "  and Ma_Thua = " + strSoThua[i];
                        strSQL = strSQL + "  and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                        bOK = oProcessData.DoSQL(strSQL);
                    }
                    string strSQLDangKy = "Update DangKy set ";
                    strSQLDangKy = strSQLDangKy + " DonDangKy = '" + iDonDangKy + "'";
                    strSQLDangKy = strSQLDangKy + "  Where SoHieuToBanDo = " + strSoTo[i];
                    strSQLDangKy = strSQLDangKy + "  and SoThuTuThua = " + strSoThua[i];
                    strSQLDangKy = strSQLDangKy + "  and MSXa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    bOK = oProcessData.DoSQL(strSQLDangKy);
                    i++;
                }
            }
            strSQLThua = strSQLThua + " )";
            oProcessData.DoSQL(strSQLThua);
            // Reloading re-ticks every row and resets the text boxes from the first row.
            lvwThuaDatBin(strMaChuSuDungF, strHoVaTen, strdc, strX, this.bDSD, strMT, strDTheo, diachichung, strTenHuyen, strTenTinh);
        }

        /// <summary>
        /// Disposes the designer container, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. lvwThuaDat shows check boxes, and their Checked state selects the
        /// parcels. Its seven headers cover SubItems 0 to 6, and colChungGCN has zero width, hiding
        /// ChungGiayCN. txtCungGiayCN, txtHangCapMoi and txtHangCapDoi start as "1", "2" and "3".
        /// cboLoaiDon shows TenLoaiDon and returns LoaiDon. The two buttons are wired to their
        /// click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtGiaHanQSDD = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtChungGCN = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCungGiayCN = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboLoaiDon = new System.Windows.Forms.ComboBox();
            this.label111 = new System.Windows.Forms.Label();
            this.lvwThuaDat = new System.Windows.Forms.ListView();
            this.colToBD = new System.Windows.Forms.ColumnHeader();
            this.colThuaSo = new System.Windows.Forms.ColumnHeader();
            this.colMDSD = new System.Windows.Forms.ColumnHeader();
            this.colDienTich = new System.Windows.Forms.ColumnHeader();
            this.colDon = new System.Windows.Forms.ColumnHeader();
            this.colCungGCN = new System.Windows.Forms.ColumnHeader();
            this.colChungGCN = new System.Windows.Forms.ColumnHeader();
            this.lbTieuDe = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHangCapMoi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHangCapDoi = new System.Windows.Forms.TextBox();
            this.btnDSThuaTuongUng = new LIS.Components.MyXPButton();
            this.btnDonDangKy = new LIS.Components.MyXPButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnDSThuaTuongUng);
            this.groupBox1.Controls.Add(this.txtGiaHanQSDD);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtChungGCN);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtCungGiayCN);
            this.groupBox1.Controls.Add(this.label72);
            this.groupBox1.Controls.Add(this.cboLoaiDon);
            this.groupBox1.Controls.Add(this.label111);
            this.groupBox1.Controls.Add(this.btnDonDangKy);
            this.groupBox1.Controls.Add(this.lvwThuaDat);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(632, 352);
            this.groupBox1.TabIndex = 335;
            this.groupBox1.TabStop = false;
            // 
            // txtGiaHanQSDD
            // 
            this.txtGiaHanQSDD.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGiaHanQSDD.ForeColor = System.Drawing.Color.Black;
            this.txtGiaHanQSDD.Location = new System.Drawing.Point(444, 71);
            this.txtGiaHanQSDD.Multiline = true;
            this.txtGiaHanQSDD.Name = "txtGiaHanQSDD";
            this.txtGiaHanQSDD.Size = new System.Drawing.Size(181, 59);
            this.txtGiaHanQSDD.TabIndex = 493;
            this.txtGiaHanQSDD.Text = "- Không gia hạn quyền sử dụng đất nông nghiệp";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(392, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 37);
            this.label6.TabIndex = 492;
            this.label6.Text = "Gia hạn QSDĐ";
            // 
            // txtChungGCN
            // 
            this.txtChungGCN.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChungGCN.Location = new System.Drawing.Point(395, 191);
            this.txtChungGCN.Multiline = true;
            this.txtChungGCN.Name = "txtChungGCN";
            this.txtChungGCN.Size = new System.Drawing.Size(231, 72);
            this.txtChungGCN.TabIndex = 491;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(392, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 17);
            this.label5.TabIndex = 486;
            this.label5.Text = "Đề nghị về GCN ";
            // 
            // txtCungGiayCN
            // 
            this.txtCungGiayCN.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCungGiayCN.ForeColor = System.Drawing.Color.Black;
            this.txtCungGiayCN.Location = new System.Drawing.Point(482, 14);
            this.txtCungGiayCN.Name = "txtCungGiayCN";
            this.txtCungGiayCN.Size = new System.Drawing.Size(88, 22);
            this.txtCungGiayCN.TabIndex = 485;
            this.txtCungGiayCN.Text = "1";
            this.txtCungGiayCN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label72
            // 
            this.label72.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(392, 17);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(110, 23);
            this.label72.TabIndex = 484;
            this.label72.Text = "Cùng đơn thứ";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(8, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 17);
            this.label4.TabIndex = 326;
            this.label4.Text = "2: Cấp biến động";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(8, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 21);
            this.label3.TabIndex = 325;
            this.label3.Text = "1: Cấp lại cấp đổi";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 22);
            this.label1.TabIndex = 323;
            this.label1.Text = "0: Cấp mới";
            // 
            // cboLoaiDon
            // 
            this.cboLoaiDon.DisplayMember = "TenLoaiDon";
            this.cboLoaiDon.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLoaiDon.Location = new System.Drawing.Point(444, 42);
            this.cboLoaiDon.Name = "cboLoaiDon";
            this.cboLoaiDon.Size = new System.Drawing.Size(181, 23);
            this.cboLoaiDon.TabIndex = 321;
            this.cboLoaiDon.ValueMember = "LoaiDon";
            // 
            // label111
            // 
            this.label111.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label111.ForeColor = System.Drawing.Color.Black;
            this.label111.Location = new System.Drawing.Point(392, 45);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(64, 16);
            this.label111.TabIndex = 322;
            this.label111.Text = "Loại đơn";
            // 
            // lvwThuaDat
            // 
            this.lvwThuaDat.CheckBoxes = true;
            this.lvwThuaDat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colToBD,
            this.colThuaSo,
            this.colMDSD,
            this.colDienTich,
            this.colDon,
            this.colCungGCN,
            this.colChungGCN});
            this.lvwThuaDat.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwThuaDat.FullRowSelect = true;
            this.lvwThuaDat.GridLines = true;
            this.lvwThuaDat.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwThuaDat.HideSelection = false;
            this.lvwThuaDat.HoverSelection = true;
            this.lvwThuaDat.Location = new System.Drawing.Point(6, 19);
            this.lvwThuaDat.Name = "lvwThuaDat";
            this.lvwThuaDat.Size = new System.Drawing.Size(380, 327);
            this.lvwThuaDat.TabIndex = 76;
            this.lvwThuaDat.UseCompatibleStateImageBehavior = false;
            this.lvwThuaDat.View = System.Windows.Forms.View.Details;
            // 
            // colToBD
            // 
            this.colToBD.Text = "Tờ BĐ";
            this.colToBD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colToBD.Width = 48;
            // 
            // colThuaSo
            // 
            this.colThuaSo.Text = "Thửa  số";
            this.colThuaSo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colThuaSo.Width = 59;
            // 
            // colMDSD
            // 
            this.colMDSD.Text = "MĐ sử dụng";
            this.colMDSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colMDSD.Width = 80;
            // 
            // colDienTich
            // 
            this.colDienTich.Text = "Diện tích";
            this.colDienTich.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDienTich.Width = 75;
            // 
            // colDon
            // 
            this.colDon.Text = "Đơn";
            this.colDon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDon.Width = 42;
            // 
            // colCungGCN
            // 
            this.colCungGCN.Text = "Cùng GCN";
            this.colCungGCN.Width = 70;
            // 
            // colChungGCN
            // 
            this.colChungGCN.Text = "";
            this.colChungGCN.Width = 0;
            // 
            // lbTieuDe
            // 
            this.lbTieuDe.AutoSize = true;
            this.lbTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTieuDe.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbTieuDe.Location = new System.Drawing.Point(12, 11);
            this.lbTieuDe.Name = "lbTieuDe";
            this.lbTieuDe.Size = new System.Drawing.Size(362, 15);
            this.lbTieuDe.TabIndex = 336;
            this.lbTieuDe.Text = "DANH SÁCH CÁC THỬA ĐẤT ĐỀ NGHỊ CẤP CÙNG MỘT GIẤY";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(642, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 388);
            this.panel6.TabIndex = 612;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(0, 383);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(645, 8);
            this.panel2.TabIndex = 614;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 23);
            this.label7.TabIndex = 495;
            this.label7.Text = "Số hàng 1 thửa";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox2.Location = new System.Drawing.Point(395, 264);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(115, 82);
            this.groupBox2.TabIndex = 497;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Chú ý";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtHangCapDoi);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtHangCapMoi);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox3.Location = new System.Drawing.Point(513, 264);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(115, 82);
            this.groupBox3.TabIndex = 498;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Danh sách thửa";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(18, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 22);
            this.label2.TabIndex = 497;
            this.label2.Text = "Cấp mới";
            // 
            // txtHangCapMoi
            // 
            this.txtHangCapMoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHangCapMoi.ForeColor = System.Drawing.Color.Black;
            this.txtHangCapMoi.Location = new System.Drawing.Point(70, 34);
            this.txtHangCapMoi.Name = "txtHangCapMoi";
            this.txtHangCapMoi.Size = new System.Drawing.Size(39, 22);
            this.txtHangCapMoi.TabIndex = 498;
            this.txtHangCapMoi.Text = "2";
            this.txtHangCapMoi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(3, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 19);
            this.label8.TabIndex = 499;
            this.label8.Text = "Cấp đổi, bđ";
            // 
            // txtHangCapDoi
            // 
            this.txtHangCapDoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHangCapDoi.ForeColor = System.Drawing.Color.Black;
            this.txtHangCapDoi.Location = new System.Drawing.Point(70, 57);
            this.txtHangCapDoi.Name = "txtHangCapDoi";
            this.txtHangCapDoi.Size = new System.Drawing.Size(39, 22);
            this.txtHangCapDoi.TabIndex = 500;
            this.txtHangCapDoi.Text = "3";
            this.txtHangCapDoi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDSThuaTuongUng
            // 
            this.btnDSThuaTuongUng.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDSThuaTuongUng.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDSThuaTuongUng.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDSThuaTuongUng.Location = new System.Drawing.Point(518, 136);
            this.btnDSThuaTuongUng.Name = "btnDSThuaTuongUng";
            this.btnDSThuaTuongUng.Size = new System.Drawing.Size(108, 32);
            this.btnDSThuaTuongUng.TabIndex = 494;
            this.btnDSThuaTuongUng.Text = "DS thửa tương ứng";
            this.btnDSThuaTuongUng.UseVisualStyleBackColor = true;
            this.btnDSThuaTuongUng.Click += new System.EventHandler(this.btnDSThuaTuongUng_Click);
            // 
            // btnDonDangKy
            // 
            this.btnDonDangKy.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnDonDangKy.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnDonDangKy.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnDonDangKy.Location = new System.Drawing.Point(395, 136);
            this.btnDonDangKy.Name = "btnDonDangKy";
            this.btnDonDangKy.Size = new System.Drawing.Size(107, 32);
            this.btnDonDangKy.TabIndex = 128;
            this.btnDonDangKy.Text = "Đơn Đăng ký";
            this.btnDonDangKy.UseVisualStyleBackColor = true;
            this.btnDonDangKy.Click += new System.EventHandler(this.btnDonDangKy_Click);
            // 
            // frmDSNhieuThua
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 392);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lbTieuDe);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "frmDSNhieuThua";
            this.Text = "Danh sách các thửa đất";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
