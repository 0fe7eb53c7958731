/*
 * Builds, for the commune set in GlobalDefining, the public list of land parcels that are
 * registered (DN) but not yet eligible for a certificate (DuDieuKienCapGiay = 0). It also builds
 * the list's closing summary table. The constructor reads the commune, district and province names
 * and codes once, through cSetText over an opened connection, into string fields. Each run calls
 * XoaDanhDauThua first, to write page and order numbers onto ThuaDat, and then
 * TaoTrangCuoiDSCDDKCG, which rebuilds TrangCuoiDSCDDKCG2. Every method shares the one ProcessData
 * object and reuses the sSQL and tbl fields, so a query's text or result lasts only until the next
 * call overwrites it. A static instance holds a single open form, which closing clears.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace LIS
{
    public partial class frmDanhSachCongKhaiChuaDDKCG : Form
    {
        /// <summary>
        /// Shared by every query on the form. ConnectDB leaves its result in oDataSet and DoSQL
        /// runs statements, so each read must take Tables[0] before the next ConnectDB replaces it.
        /// </summary>
        LIS.Components.ProcessData oSQLite = new LIS.Components.ProcessData();
        /// <summary>
        /// Supplies the commune, district and province names and codes; each getter needs an open
        /// oConnect.
        /// </summary>
        cSetText obj = new cSetText();
        // Global process
        string strIDDVDC, strDVHC, strqh, strsokt, strngay, strthang, strnam, sSQL;
        /// <summary>
        /// Reused by each loop in turn.
        /// </summary>
        DataTable tbl;
        /// <summary>
        /// Set by JustOnly and cleared in the FormClosing handler.
        /// </summary>
        public static frmDanhSachCongKhaiChuaDDKCG fForm;
        /// <summary>
        /// These properties are aliases: each returns a designer control, so a change made through
        /// either name is the same change.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1 { get { return chkHoGiaDinh; } }
        private System.Windows.Forms.CheckBox checkBox2 { get { return chkToChuc; } }
        private LIS.Components.MyXPButton btnThucHien;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbDVHC { get { return lblTieuDe; } }
        private System.Windows.Forms.ProgressBar progressBar1 { get { return prbar; } }
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckBox checkBox3 { get { return chkNguonGoc; } }
        private System.Windows.Forms.CheckBox checkBox4 { get { return chkNguonGocTat; } }
        private System.Windows.Forms.CheckBox ckbKhongSpx = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox ckbGiamDan = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox ckbTangDan = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.Panel panel2;
        private LIS.Components.MyXPButton myXPButton1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBox5 = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        #region names the writer pieces use, pointed at the data object and the controls of the view (.7)
        // .5 (the template boxes under their hashed names)
        System.Windows.Forms.CheckBox chkMauSo1 { get { return chkMau1; } }
        System.Windows.Forms.CheckBox chkMauSo2 { get { return chkMau2; } }
        System.Windows.Forms.CheckBox chkMauSo3 { get { return chkMau3; } }
        System.Windows.Forms.CheckBox chkMauSo5 { get { return chkMau5; } }
        // .6 (mẫu 06/ĐK)
        LIS.Components.ProcessData taodataset { get { return oSQLite; } }
        string strsql; DataTable tb; int dem;
        System.Windows.Forms.ProgressBar ppg { get { return prbar; } }
        System.Windows.Forms.CheckBox rdCaNhanaa { get { return chkHoGiaDinh; } }
        System.Windows.Forms.CheckBox rdNguonGocShowRTF { get { return chkNguonGoc; } }
        System.Windows.Forms.RadioButton rdTenShowRTF { get { return optTheoVan; } }
        System.Windows.Forms.CheckBox rdCaNhan = new System.Windows.Forms.CheckBox();
        /// <summary>
        /// Each of these reads the title label or a constructor field when accessed, so they only
        /// hold values after the constructor has run.
        /// </summary>
        string strDiaDanh { get { return lbDVHC.Text; } }
        string strTenXa { get { return lbDVHC.Text; } }
        string strTenHuyen { get { return strsokt; } }
        string strDiaDanhKy { get { return lbDVHC.Text; } }
        // .3 (mẫu 2 and 3)
        LIS.Components.ProcessData OConnection { get { return oSQLite; } }
        string sTemp; DataTable tbltemp; int demsodong;
        System.Windows.Forms.CheckBox rdSDDNamgiu { get { return chkHoGiaDinh; } }
        System.Windows.Forms.CheckBox rDacapGiay { get { return chkMau3; } }
        System.Windows.Forms.CheckBox chkgiaithich { get { return chkNguonGoc; } }
        System.Windows.Forms.RadioButton rTheoTo { get { return optTheoVan; } }
        System.Windows.Forms.CheckBox rChonMTD = new System.Windows.Forms.CheckBox();
        string sTenXa { get { return lbDVHC.Text; } }
        string sTenHuyen { get { return strsokt; } }
        string sXamCanh { get { return lbDVHC.Text; } }
        // .4 (mẫu 4, file 5)
        LIS.Components.ProcessData oDataAccess { get { return oSQLite; } }
        string strSQL; DataTable oTable; int iValue;
        System.Windows.Forms.CheckBox ckDatO { get { return chkHoGiaDinh; } }
        System.Windows.Forms.CheckBox ckTatNguongGoc { get { return chkNguonGoc; } }
        System.Windows.Forms.RadioButton rbTheoMaHS { get { return optTheoVan; } }
        System.Windows.Forms.CheckBox ckDiaChi = new System.Windows.Forms.CheckBox();
        string strTenUyBan { get { return lbDVHC.Text; } }
        string strCoQuan { get { return strsokt; } }
        string strXaPhuong { get { return lbDVHC.Text; } }
        // .2 (older list, DSChuaDuDieuKien.xls)
        LIS.Components.ProcessData clsFunctionSqlite { get { return oSQLite; } }
        string strSQLStatement; DataTable dtbIPData; int inttishu3;
        System.Windows.Forms.ProgressBar pgbThongbao { get { return prbar; } }
        System.Windows.Forms.CheckBox chkTatsadia { get { return chkNguonGocTat; } }
        string strTenTinh { get { return strthang; } }
        string strTenH { get { return strsokt; } }
        string strNgayCongKhai { get { return lbDVHC.Text; } }
        #endregion
        /// <summary>
        /// Counts steps across calls because it is a field. When it passes 100, the bar is reset to
        /// 0, so a long run cycles the bar and does not stop at its Maximum.
        /// </summary>
        int iCountCancel = 0;
        /// <summary>
        /// Starts null.
        /// </summary>
        string sLoaiKhu = null;
        private System.ComponentModel.IContainer components = null;
        public frmDanhSachCongKhaiChuaDDKCG()
        {
            InitializeComponent();
            // The bar ranges 0 to 100 in unit steps, so one PerformStep per row advances it by 1%.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Step = 1;

            // Load global IDs
            oSQLite.OpenConnect();
            lbDVHC.Text = obj.GetTenXaForHoSoDK(oSQLite.oConnect);
            strIDDVDC = obj.GetMaTinhForHoSoDK(oSQLite.oConnect);
            strDVHC = obj.GetMaXaForHoSoDK(oSQLite.oConnect);
            strqh = obj.GetMaHuyenForHoSoDK(oSQLite.oConnect);
            strsokt = obj.GetTenHuyenForHoSoDK(oSQLite.oConnect);
            strngay = obj.GetMaXaForHoSoDK(oSQLite.oConnect);
            strthang = obj.GetTenTinhForHoSoDK(oSQLite.oConnect);
            strnam = obj.GetGDDVDC(oSQLite.oConnect);
            oSQLite.oConnect.Close();
            // Loads the distinct non-blank locality names (Dia_Danh) into oSQLite.oDataSet.
            sSQL = "Select DISTINCT Dia_Danh from ThuaDat Where " +
                    " Dia_Danh <> \" \" and Dia_Danh is not null order by Dia_Danh   ";
            oSQLite.ConnectDB(sSQL);
            // For province code "82", the sort boxes start set to descending, so the renumber
            // click then uses the checkBox5 branch or the default.
            if (LIS.Components.GlobalDefining.strMaTinh == "82")
            {
                ckbTangDan.Checked = false;
                ckbGiamDan.Checked = true;
                ckbKhongSpx.Checked = false;
            }
        }

        /// <summary>
        /// Returns the existing instance if one is open, otherwise builds one. Callers get the same
        /// form until it is closed.
        /// </summary>
        public static frmDanhSachCongKhaiChuaDDKCG JustOnly()
        {
            if (fForm == null) fForm = new frmDanhSachCongKhaiChuaDDKCG();
            return fForm;
        }

        private void frmLIS_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;

        }
        /// <summary>
        /// Returns LoaiDon from the first row of TrangCuoiDSDDKCG. It falls back to "3" when the
        /// table has no rows or that value is empty; with several distinct values, only the first
        /// one read is used.
        /// </summary>
        private string KiemTraDonCapDoi()
        {
            // Find Don Dieu Chinh
            string strLoaiDon = "3";
            sSQL = " Select DISTINCT LoaiDon from TrangCuoiDSDDKCG";
            oSQLite.ConnectDB(sSQL);
            if (oSQLite.oDataSet.Tables.Count > 0 && oSQLite.oDataSet.Tables[0].Rows.Count > 0)
            {
                if (oSQLite.oDataSet.Tables[0].Rows[0]["LoaiDon"].ToString() != "")
                {
                    strLoaiDon = oSQLite.oDataSet.Tables[0].Rows[0]["LoaiDon"].ToString();
                }
            }
            return strLoaiDon;
        }
        /// <summary>
        /// Numbers the parcels first and then builds the summary. The summary reads nothing from
        /// the numbering, but both must be current before the list is printed.
        /// </summary>
        private void btnThucHien_Click(object sender, EventArgs e)
        {
            XoaDanhDauThua();
            TaoTrangCuoiDSCDDKCG();
            progressBar1.Value = 0;
            MessageBox.Show("Đã tạo xong danh sách chưa đủ điều kiện cấp giấy !", LIS.Components.GlobalDefining.messCaption);
            return;

        }

        /// <summary>
        /// Assigns each not-eligible parcel in the commune a page (TrangCDDKCG) and a position
        /// (ThuTuDSCDDKCG). Parcels whose owner type has VietTat 'GDC' are numbered in a first
        /// pass, and all other owners in a second pass.
        /// </summary>
        private void XoaDanhDauThua()
        {
            // Danh dau Su dung chung cho nguoi khac in danh sach
            int iSoChuTrang = 2;
            int iSoChuMax = 15;
            int iTrangCSD = 1;
            // Clears every parcel's marks first, so parcels that have become eligible since the
            // last run lose their old page and position.
            sSQL = "Update Thuadat set TrangCDDKCG = 0 , ThuTuDSCDDKCG = 0 ";
            oSQLite.DoSQL(sSQL);
            sSQL = "Select SH_BD, Ma_Thua, a.Ma_CSD from CHUSD a, THUADAT b, DTSD c ";
            sSQL += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'" + "   and c.Ma_DTSD = a.Ma_DTSD ";
            sSQL += " And Abs(DN) = 1 And Abs(DuDieuKienCapGiay) = 0  ";
            sSQL += " and c.VietTat = 'GDC' ";
            sSQL += " Group by  SH_BD, Ma_Thua, a.Ma_CSD , Ma_MDSD ";
            // Grouping on every selected and ordered column gives one row per parcel and owner,
            // and keeps the ORDER BY columns valid in the grouped query.
            sSQL += " ,Dia_danh, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6," +
                    " codeten7, codeten8, codeten89, Ho_CSD, SoGCN ";
            // val(SoGCN) sorts certificate numbers as numbers, so "9" comes before "10".
            sSQL += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, " +
                    " codeten8, codeten89, Ho_CSD, a.Ma_CSD , Dia_danh, val(SoGCN), SH_BD, Ma_Thua ";
            oSQLite.ConnectDB(sSQL);
            if (oSQLite.oDataSet.Tables.Count > 0)
            {
                tbl = oSQLite.oDataSet.Tables[0];
                iSoChuTrang = 2;
                iSoChuMax = 15;
                iTrangCSD = 1;
                int iStt = 0;
                foreach (DataRow oRow in tbl.Rows)
                {

                    // The page counter is raised before the check. Starting at 2 leaves the first
                    // page 13 rows: rows 1–13 take counts 3–15, and row 14 reaches 16 and opens
                    // page 2. After that reset to 0, page 2 holds rows 14–29 and row 30 opens page
                    // 3.
                    iSoChuTrang++;
                    iStt++;
                    if (iSoChuTrang > iSoChuMax)
                    {
                        iSoChuTrang = 0;
                        iTrangCSD += 1;
                    }
                    // The update is keyed on map sheet, parcel number and commune, so every owner
                    // row for the same parcel writes the same parcel.
                    sSQL = "Update Thuadat set TrangCDDKCG = " + iTrangCSD + " , ThuTuDSCDDKCG = " + iStt;
                    sSQL += "   Where  SH_BD = " + oRow["SH_BD"].ToString() + "  and Ma_Thua = " + oRow["Ma_Thua"].ToString() +
                            " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    bool ggg = oSQLite.DoSQL(sSQL);
                    iCountCancel++;
                    if (iCountCancel > 100)
                    {
                        iCountCancel = 0;
                        progressBar1.Value = 0;
                    }
                    progressBar1.PerformStep();
                }
            }
            // The second pass restarts page and position at 1, so the other owners form a
            // separately numbered list.
            sSQL = "Select SH_BD, Ma_Thua, a.Ma_CSD from CHUSD a, THUADAT b, DTSD c ";
            sSQL += " Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'" + "   and c.Ma_DTSD = a.Ma_DTSD ";
            sSQL += " And Abs(DN) = 1 And Abs(DuDieuKienCapGiay) = 0  ";
            sSQL += " and c.VietTat <> 'GDC' ";
            sSQL += " Group by  SH_BD, Ma_Thua, a.Ma_CSD , Ma_MDSD ";
            sSQL += " ,Dia_danh, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6," +
                    " codeten7, codeten8, codeten89, Ho_CSD ";
            sSQL += " ORDER BY  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, " +
                    " codeten8, codeten89, Ho_CSD, a.Ma_CSD ,Dia_danh, SH_BD, Ma_Thua ";
            oSQLite.ConnectDB(sSQL);
            if (oSQLite.oDataSet.Tables.Count > 0)
            {
                tbl = oSQLite.oDataSet.Tables[0];
                iSoChuTrang = 2;
                iTrangCSD = 1;
                int iStt = 0;
                foreach (DataRow oRow in tbl.Rows)
                {

                    iSoChuTrang++;
                    iStt++;
                    iSoChuMax = 15;
                    if (iSoChuTrang > iSoChuMax)
                    {
                        iSoChuTrang = 0;

                        iTrangCSD += 1;
                    }
                    sSQL = "Update Thuadat set TrangCDDKCG = " + iTrangCSD + " , ThuTuDSCDDKCG = " + iStt;
                    sSQL += "   Where  SH_BD = " + oRow["SH_BD"].ToString() + "  and Ma_Thua = " + oRow["Ma_Thua"].ToString() +
                            " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    bool ggg = oSQLite.DoSQL(sSQL);
                    iCountCancel++;
                    if (iCountCancel > 100)
                    {
                        iCountCancel = 0;
                        progressBar1.Value = 0;
                    }
                    progressBar1.PerformStep();
                }
            }
        }
        /// <summary>
        /// Rebuilds TrangCuoiDSCDDKCG2 from scratch. There is one row per locality for household
        /// owners (Ma_DTSD = '1'), a single row under one fixed label for all other owners, and a
        /// final total row.
        /// </summary>
        private void TaoTrangCuoiDSCDDKCG()
        {
            // Tao trang cuoi cho Don Dang ky Cap giay
            oSQLite.DoSQL("Drop table TrangCuoiDSCDDKCG2");
            // The inner selects group by owner before the outer count, so SoChu counts distinct
            // owners per locality. An owner with three parcels in one locality counts once. SoThua
            // is created as 0 and filled below.
            sSQL = " Select *  into TrangCuoiDSCDDKCG2 From (SELECT Dia_Danh, Ma_Xa, count(Ma_CSD) AS SoChu, 0 As SoThua  ";
            sSQL += " From (";
            sSQL += " SELECT a.Ma_CSD, 'C¸c tæ chøc' As Dia_Danh, a.Ma_Xa";
            sSQL += " FROM ChuSD AS a, ThuaDat AS b";
            sSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and  Ma_DTSD <> '1'";
            sSQL += " GROUP BY  a.Ma_CSD, a.Ma_Xa ";
            sSQL += " UNION SELECT a.Ma_CSD, Dia_Danh, a.Ma_Xa";
            sSQL += " FROM ChuSD AS a, ThuaDat AS b";
            sSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and  Ma_DTSD = '1'";
            sSQL += " and Dia_Danh is not null ";
            sSQL += " GROUP BY Dia_Danh, a.Ma_CSD, a.Ma_Xa";
            sSQL += " ORDER BY Dia_Danh )";
            sSQL += " GROUP BY Dia_Danh, Ma_Xa )";
            oSQLite.DoSQL(sSQL);
            // SELECT INTO only creates the columns it selects, so the columns filled later are
            // added here.
            sSQL = "alter table TrangCuoiDSCDDKCG2  add LoaiDon Number null";
            oSQLite.DoSQL(sSQL);
            sSQL = "alter table TrangCuoiDSCDDKCG2  add DienTich Double null";
            oSQLite.DoSQL(sSQL);
            sSQL = "alter table TrangCuoiDSCDDKCG2  add SoThuTu Number null";
            oSQLite.DoSQL(sSQL);
            // This query repeats the grouping of the build above and must use the same literal
            // label for non-household owners. The update matches rows by Dia_Danh and Ma_Xa, and a
            // label that differs would leave that row's parcel count at 0 and its area empty.
            sSQL = "SELECT count(Ma_Thua) AS SoThua, sum(Dien_Tich) AS DienTich, 'C¸c tæ chøc' As Dia_Danh, a.Ma_Xa";
            sSQL += " FROM ChuSD AS a, ThuaDat AS b ";
            sSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and Ma_DTSD <> '1'";
            sSQL += " GROUP BY  a.Ma_Xa ";
            sSQL += " UNION SELECT count(Ma_Thua) AS SoThua, sum(Dien_Tich) AS DienTich, Dia_Danh, a.Ma_Xa";
            sSQL += " FROM ChuSD AS a, ThuaDat AS b ";
            sSQL += " WHERE a.Ma_CSD=b.Ma_CSD And ABS(DN)=1 And ABS(DuDieuKienCapGiay)=0 and Ma_DTSD = '1'";
            sSQL += " and Dia_Danh is not null ";
            sSQL += " GROUP BY Dia_Danh, a.Ma_Xa ";
            sSQL += " ORDER BY Dia_Danh ";
            // Row numbers follow the Dia_Danh order of this query, starting at 1.
            int iStt2 = 1;

            oSQLite.ConnectDB(sSQL);
            if (oSQLite.oDataSet.Tables.Count > 0)
            {
                tbl = oSQLite.oDataSet.Tables[0];
                foreach (DataRow oRow in tbl.Rows)
                {
                    sSQL = "Update TrangCuoiDSCDDKCG2 set SoThua = " + oRow["SoThua"].ToString();
                    // The area is written in invariant culture so the decimal separator stays a
                    // dot under any locale: 1234.5 is written as 1234.5, not 1234,5. A missing sum
                    // is written as SQL Null.
                    sSQL += ", DienTich = " + (oRow["DienTich"] == DBNull.Value ? "Null"
                            : Convert.ToDouble(oRow["DienTich"]).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sSQL += ", SoThuTu = " + iStt2;
                    // Single quotes are doubled so a locality name containing one stays inside the
                    // SQL literal. The update matches on Dia_Danh and Ma_Xa.
                    sSQL += "  Where Dia_Danh = '" + oRow["Dia_Danh"].ToString().Replace("'", "''") + "'";
                    sSQL += " and Ma_Xa = '" + oRow["Ma_Xa"].ToString().Replace("'", "''") + "'";
                    bool good = oSQLite.DoSQL(sSQL);
                    iCountCancel++;
                    iStt2++;
                    if (iCountCancel > 100)
                    {
                        iCountCancel = 0;
                        progressBar1.Value = 0;
                    }
                    progressBar1.PerformStep();
                }
            }
            // Sums the whole table; this runs before the total row is added, so the total does not
            // count itself.
            sSQL = "select sum(SoChu) as sc, sum(SoThua) as st, sum(DienTich) as dt ";
            sSQL += " From TrangCuoiDSCDDKCG2  ";

            oSQLite.ConnectDB(sSQL);
            if (oSQLite.oDataSet.Tables.Count > 0)
            {
                tbl = oSQLite.oDataSet.Tables[0];
                foreach (DataRow oRow in tbl.Rows)
                {
                    // The total row takes SoThuTu 99 and LoaiDon 3. With fewer than 99 localities
                    // it sorts last by SoThuTu.
                    sSQL = "Insert into TrangCuoiDSCDDKCG2(SoThuTu, Dia_Danh, Ma_Xa, SoThua, SoChu, LoaiDon, DienTich)";
                    sSQL += " Values ( '99', 'Tæng céng', '" + LIS.Components.GlobalDefining.strMaXa + "'";
                    sSQL += ", '" + oRow["st"].ToString() + "'";
                    sSQL += ", '" + oRow["sc"].ToString() + "'";
                    sSQL += ",'3'";
                    sSQL += ", '" + oRow["dt"].ToString() + "')";
                    oSQLite.DoSQL(sSQL);
                }
            }
        }
        //--------------------------------------Tao danh sach ho so cap giay------------------------------------------
        /// <summary>
        /// Numbers the not-eligible list and rebuilds its closing summary, then writes it in the
        /// template ticked, the same file btnOpenDanhSach opens: 06/ĐK, model 4 (file 5), else
        /// models 2/3.
        /// </summary>
        private void btnDSExcel_Click(object sender, EventArgs e)
        {
            string strDir = Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa;
            if (!System.IO.Directory.Exists(strDir)) System.IO.Directory.CreateDirectory(strDir);
            XoaDanhDauThua();
            TaoTrangCuoiDSCDDKCG();
            progressBar1.Value = 0;
            if (chkMau1.Checked) taoRTFDanhSachCongKhaiLapBanDo();
            else if (chkMau5.Checked) XuatDanhSachChuaDuDieuKien();
            else createEXCEL();
        }
        /// <summary>
        /// The ascending box takes priority over checkBox5. With neither box ticked, parcels are
        /// renumbered by owner while keeping their current order.
        /// </summary>
        private void radPaperHoSoCapGiay_Click(object sender, EventArgs e)
        {
            if (ckbTangDan.Checked == true)
            {
                CapNhatStt_FollowId();
            }
            else if (checkBox5.Checked == true)
            {
                CapNhatStt_FollowMcsd();
            }
            else
            {
                CapNhatStt_FollowMcsdThoTu();
            }
            
        }

        // Renumber the commune's not-eligible parcels (ThuTuDSCDDKCG) in the order named: by map
        // sheet and parcel, by owner, or by owner keeping the order already given.
        private void CapNhatStt_FollowId() { CapNhatStt("b.SH_BD, b.Ma_Thua"); }
        private void CapNhatStt_FollowMcsd() { CapNhatStt("a.Ma_CSD, b.SH_BD, b.Ma_Thua"); }
        /// <summary>
        /// Ordering by the existing ThuTuDSCDDKCG keeps, within each owner, the order
        /// XoaDanhDauThua wrote, so that method should run before this one.
        /// </summary>
        private void CapNhatStt_FollowMcsdThoTu() { CapNhatStt("a.Ma_CSD, b.ThuTuDSCDDKCG"); }
        /// <summary>
        /// Numbers the rows from 1 in the order given by sOrder, which is appended to the query
        /// text. The select also requires the owner and the parcel to share the commune code.
        /// </summary>
        private void CapNhatStt(string sOrder)
        {
            int iStt = 0;
            foreach (DataRow oRow in A.XmlExcel.Bang("Select b.SH_BD, b.Ma_Thua From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ?"
                + " and Abs(DN) = 1 and Abs(DuDieuKienCapGiay) = 0 Order By " + sOrder, LIS.Components.GlobalDefining.strMaXa).Rows)
            {
                // OleDb parameters are positional, so the four values must be added in the same
                // order as the question marks: number, sheet, parcel, commune.
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("Update ThuaDat set ThuTuDSCDDKCG = ? Where SH_BD = ? and Ma_Thua = ? and Ma_Xa = ?",
                    new System.Data.OleDb.OleDbConnection(LIS.Components.GlobalDefining.sConn));
                cmd.Parameters.AddWithValue("?", ++iStt);
                cmd.Parameters.AddWithValue("?", oRow["SH_BD"]);
                cmd.Parameters.AddWithValue("?", oRow["Ma_Thua"]);
                cmd.Parameters.AddWithValue("?", LIS.Components.GlobalDefining.strMaXa);
                // Each row opens and closes its own connection around the single update.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Keeps checkBox1 and checkBox2 as opposites. Setting the other box raises its handler,
        /// which sets this box to the value it already holds, so no further event fires and the
        /// pair settles.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                checkBox1.Checked = false;
            }
            else
            {
                checkBox1.Checked = true;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                checkBox2.Checked = false;
            }
            else
            {
                checkBox2.Checked = true;
            }
        }

        /// <summary>
        /// Keeps checkBox3 and checkBox4 as opposites in the same way: ticking checkBox4 clears
        /// checkBox3, whose handler sets checkBox4 to true, a value it already has.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                checkBox3.Checked = false;
            }
            else
            {
                checkBox3.Checked = true;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                checkBox4.Checked = false;
            }
            else
            {
                checkBox4.Checked = true;
            }
        }



    }
}
