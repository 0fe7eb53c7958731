/*
 * Lays out the pages of the SoMucKe rows for the current commune (GlobalDefining.strMaXa) and
 * rebuilds the TrangSoMucKe page table from that layout. The constructor loads settings through
 * cNguoiKy and presets options by province code. The button handler clears each row's TrangMucKe
 * and QuyenSoMucKe, then walks the rows in SH_BD and Ma_Thua order, counting how many lines each
 * row takes. It writes a page and volume number back to each row and inserts filler rows where
 * parcel numbers skip. TaoTrangMucKe then lists every page of every volume with the highest SH_BD
 * reaching it, and all database work goes through the one ProcessData instance DB.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Data.SQLite;
using LIS.Components;

namespace LIS
{
    public partial class frmSoMucKe : Form
    {
        /// <summary>
        /// The single data object every query here uses; the region below gives it other names, so
        /// oLIS, oProcess, oData and oProcessDB all return this same instance.
        /// </summary>
        private ProcessData DB = new ProcessData();
        /// <summary>
        /// These five strings are filled once in the constructor from cNguoiKy reads over
        /// DB.oConnect.
        /// </summary>
        string strDuongLinhTinh;
        string strGiaoThong;
        string strThuyLoi;
        string strThuyLoi2;
        string strDTND;
        string strSQLUpdate;
        /// <summary>
        /// Shared SQL text; each method assigns a fresh statement before running it, so its value
        /// between calls carries nothing.
        /// </summary>
        string strSQL;
        OleDbCommand oCmdDistrict = new OleDbCommand();
        OleDbDataReader oReadDistrict;
        cMauBanCao cNguoiKy = new cMauBanCao();
        /// <summary>
        /// The open instance handed out by JustOnly; FormClosing sets it back to null so the next
        /// JustOnly call builds a new form.
        /// </summary>
        public static frmSoMucKe fForm = null;
        private Label txtNguoiHD;
        private TextBox txt200v;
        private Label label1;
        private ProgressBar prgBarSoMucKe;
        private Panel panel1;
        private Panel panel2;
        private MyXPButton btnCapNhatTrangMucKe;
        private CheckBox checkBox1;
        private MyXPButton myXPButton1;
        private Label lblQuyenSo;
        private GroupBox groupBox1;
        private CheckBox chkMucDich;
        private Label label2;
        private CheckBox chk22Trang;
        private Label label3;
        private CheckBox chkThuTu;
        private Label label4;
        private Label label5;
        private Label label6;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox chkSanSang;
        private Label label7;
        private Label label8;
        private CheckBox checkBox4;
        private GroupBox groupBox2;
        private CheckBox chkCongTrang;
        private Label label9;
        private CheckBox checkBox5;
        private Label label10;
        private RadioButton rad45;
        private RadioButton rad180;
        private CheckBox chkThu;
        private Label label11;
        private Label label12;
        private CheckBox chkTrang;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private RadioButton rad22type2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private CheckBox chkIn;
        private Label label13;
        private GroupBox groupBox6;
        private RadioButton radioButton4;
        private RadioButton rad200v;
        private RadioButton radioButton5;
        private GroupBox groupBox7;
        private Panel panel3;
        private Label label14;
        private CheckBox chkTach;
        /// <summary>
        /// VeSoMucKe_Menh_Gia_Nang declares a local of the same name, so its counting never changes
        /// this field.
        /// </summary>
        private Int32 iDem = 0;
        #region names the pieces use, pointed at the screen's data object and controls
        /// <summary>
        /// Alias properties that just return DB, and the ProgressBar ones return prgBarSoMucKe, so
        /// code written against any of these names drives the same connection and bar.
        /// </summary>
        ProcessData oLIS { get { return DB; } }
        ProcessData oProcess { get { return DB; } }
        ProcessData oData { get { return DB; } }
        ProcessData oProcessDB { get { return DB; } }
        string strSql, sSql, sSql2, strQuery, strDo;
        int intCount, u;
        ProgressBar prbCuoiTrang { get { return prgBarSoMucKe; } }
        ProgressBar prb { get { return prgBarSoMucKe; } }
        ProgressBar prbMKe { get { return prgBarSoMucKe; } }
        Label lbTongQuyen { get { return lblQuyenSo; } }
        A.xString.Functions oCodeTC = new A.xString.Functions();
        /// <summary>
        /// Forwards to SMK_Cuoi_Trang with the same row count and table name.
        /// </summary>
        void XoaTrang_Sau(int iSoDong, string strTable) { SMK_Cuoi_Trang(iSoDong, strTable); }
        void TaoSMK() { TaoBangGhiChu(); }
        /// <summary>
        /// Runs two steps in a fixed order on the same bar: CHINH_MUC_DICH_SU_DUNG_GCN_Sql first,
        /// then setMucdichtong.
        /// </summary>
        void SoMucKeUpdateTheoMDSD(ProgressBar prbar) { CHINH_MUC_DICH_SU_DUNG_GCN_Sql(prbar); setMucdichtong(prbar); }
        /// <summary>
        /// Returns the highest QuyenSoMucKe as found by TongSoMucKe.
        /// </summary>
        int TaoThongtinSDKT() { return TongSoMucKe(); }
        #endregion

        /// <summary>Spouse names without leading or trailing spaces.</summary>
        private void SuaHoTenVc()
        {
            // The statement has no Where clause, so every CHUSD row is trimmed, and both
            // spouse-name columns are trimmed together.
            DB.DoSQL("Update CHUSD Set HoTenVoChong = Trim(HoTenVoChong), [HO_TEN(V/C)] = Trim([HO_TEN(V/C)])");
        }

        /// <summary>Owner and organisation names without leading or trailing spaces.</summary>
        private void SuaTenTl(ProgressBar prbar)
        {
            // One statement with no Where clause, so every CHUSD row is trimmed regardless of
            // commune.
            DB.DoSQL("Update CHUSD Set HO_CSD = Trim(HO_CSD), TEN_CSD = Trim(TEN_CSD), TENTC = Trim(TENTC)");
        }

        private void btnCapNhatTrangMucKe_Click(object sender, EventArgs e)
        {
            // The bar is shown only while the relayout runs; the layout loops step it and wrap it
            // back to 0 at 100.
            prgBarSoMucKe.Visible = true;
            CapNhatLaiTrangQuyenSoMucKe(prgBarSoMucKe);
            prgBarSoMucKe.Visible = false;
        }
        private System.ComponentModel.IContainer components = null;
        private void frmSoMucKe_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmSoMucKe.fForm = null;
        }
        /// <summary>
        /// Returns the open form if there is one, otherwise builds a new one, so only one copy is
        /// held in fForm at a time.
        /// </summary>
        public static frmSoMucKe JustOnly()
        {
            if (fForm == null)
                fForm = new frmSoMucKe();
            return fForm;
        }
        public frmSoMucKe()
        {
            InitializeComponent();
            this.CenterToParent();
            // The 0–100 range matches the layout loops, which reset Value to 0 on reaching 100
            // instead of stopping.
            prgBarSoMucKe.Minimum = 0;
            prgBarSoMucKe.Maximum = 100;
            prgBarSoMucKe.Step = 1;
            //Hiển thị số lượng quyển sổ có trong hệ thống
            DB.OpenConnect();
            // The connection is opened once for all these cNguoiKy reads and closed straight
            // after; strMaTinh set here drives the province presets below and the starting counts
            // in the layout.
            txtNguoiHD.Text = cNguoiKy.GetNguoiKyCauHoi(DB.oConnect);
            strDuongLinhTinh = cNguoiKy.getDuongLinhTinh(DB.oConnect);
            strGiaoThong = cNguoiKy.getGiaoThong(DB.oConnect);
            strThuyLoi = cNguoiKy.getThuyLoi(DB.oConnect);
            strThuyLoi2 = cNguoiKy.getThuyLoi2(DB.oConnect);
            strDTND = cNguoiKy.getNgoaidong(DB.oConnect);
            GlobalDefining.strMaHuyen = cNguoiKy.getMaHuyen(DB.oConnect);
            GlobalDefining.strMaTinh = cNguoiKy.getMaTinh(DB.oConnect);
            DB.oConnect.Close();

            Int32 iTong = 0;
            // The label shows the highest volume number in SoMucKe; 0, which also covers an empty
            // or null result, leaves it blank.
            iTong = TongSoMucKe();
            if (iTong > 0) {
                lblQuyenSo.Text = "Tổng cộng " + iTong.ToString() + " quyển sổ";
            }
            else
            {
                lblQuyenSo.Text = "";
            }
            prgBarSoMucKe.Visible = false;
            // Province presets: codes 51, 52 and 67 tick chkThuTu, chkSanSang and chkMucDich and
            // pick rad180; 44 ticks chkTrang; 74 picks rad200v; 40 picks the chkCongTrang layout,
            // rad22type2 and chkTach, and clears chk22Trang.
            if ((GlobalDefining.strMaTinh == "51") || (GlobalDefining.strMaTinh == "52") | (GlobalDefining.strMaTinh == "67"))
            {
                chkThuTu.Checked = true;
                chkSanSang.Checked = true;
                chkMucDich.Checked = true;
                rad180.Checked = true;
            }
            if (GlobalDefining.strMaTinh == "44")
            {
                chkTrang.Checked = true;
            }
            if (GlobalDefining.strMaTinh == "74")
            {
                rad200v.Checked = true;
            }
            if (GlobalDefining.strMaTinh == "40")
            {
                chkCongTrang.Checked = true;
                rad22type2.Checked = true;
                chkSanSang.Checked = true;
                chk22Trang.Checked = false;
                chkTach.Checked = true;
                chkTrang.Checked = true;
            }
            // The update button is always enabled when GlobalDefining.bTinh is true; otherwise it
            // follows GlobalDefining.VISA.
            if (GlobalDefining.bTinh == true) btnCapNhatTrangMucKe.Enabled = true;
            else btnCapNhatTrangMucKe.Enabled = GlobalDefining.VISA;

            // Makes sure a folder named after the commune code exists beside the executable;
            // CreateDirectory is reached only when it is missing.
            string DuongDan = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!Directory.Exists(DuongDan))
            {
                DirectoryInfo di = Directory.CreateDirectory(DuongDan);
            }
        }
        //Cập nhật lại trang sổ mục kê
        private void CapNhatLaiTrangQuyenSoMucKe(ProgressBar prgBarSoMucKe)
        {
            // Null areas become 0 before the layout reads and sorts by Dien_Tich, and MA_MDSD is
            // then trimmed in every ThuaDat row.
            strSQLUpdate = "Update SoMucKe Set Dien_Tich = 0 Where Dien_Tich is null ";
            DB.DoSQL(strSQLUpdate);
            strSQLUpdate = "Update ThuaDat  set MA_MDSD = trim(MA_MDSD) ";
            DB.DoSQL(strSQLUpdate);
            //Cập nhật các trường TrangMucKe, QuyenSoMucKe về null trước khi delete
            strSQL = " Update SoMucKe set TrangMucKe = null, QuyenSoMucKe = null ";
            strSQL = strSQL + "  Where ";
            // Single quotes in the commune code are doubled so it stays one string literal; every
            // query here that filters by Ma_Xa does the same.
            strSQL = strSQL + "  Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "' ";
            DB.DoSQL(strSQL);
            //Ve sơ đồ trang sổ mục kê
            if (chkCongTrang.Checked == false) //Nếu cấp quyển thì 
            {
                // The argument is the line budget per page: 31 with chkThu ticked, 32 otherwise,
                // and 51 for the chkCongTrang layout; the layout method adds one more unless rad45
                // is ticked.
                if (chkThu.Checked == true) //Nếu vẽ lần 2
                {
                    VeSoMucKe_Menh_Gia_Nang(31, prgBarSoMucKe);
                }
                else
                {
                    VeSoMucKe_Menh_Gia_Nang(32, prgBarSoMucKe);
                }

                if (chk22Trang.Checked == true)
                {
                    // With chk22Trang ticked, the same budget and table name go on to
                    // SMK_Cuoi_Trang after the layout has run.
                    XoaTrang_Sau(32, "SoMucKe");
                }
            }
            else
            {
                VeSoMucKe_Menh_Gia_Nang(51, prgBarSoMucKe);
                if (chk22Trang.Checked == true)
                {
                    XoaTrang_Sau(51, "SoMucKe");
                }
            }

        }
        //Cập nhật trang vẽ Menh gia nang
        private void VeSoMucKe_Menh_Gia_Nang(int iSoTrang, ProgressBar prgBarSoMucKe)
        {
            // Walks the commune's rows and keeps a running line count (iThuaBanDo) for the current
            // page. When a row would push it past iMaxTrangMucKe, the index steps back over rows
            // already placed for the same parcel, so one parcel is never split across pages, and
            // the page number advances. Pages above 199 open a new volume, and the final page
            // number is handed to TaoTrangMucKe.
            Int32 iPlusThua = 0;
            Int32 iPhienban = 0;
            string strPhienBan = "";
            Int32 iMaxTrangMucKe = iSoTrang;
            // Example: called with 32 and rad45 not ticked gives a budget of 33 lines; with rad45
            // ticked it stays 32.
            if (rad45.Checked == false)
            {
                iMaxTrangMucKe = iMaxTrangMucKe + 1;
            }
            // Only this commune's rows, sorted so rows of one parcel are adjacent and ordered by
            // tachthua, MucDichChinh and Dien_Tich.
            strSQL = "Select SH_BD, Ma_Thua, Ma_CSD, Dien_Tich, HoTenVoChong,MDSuDung, LoaiDoiTuong,ChuHo, TachThua, GhiChu, DienTichTho,  MSSoMucKe from SoMucKe";
            strSQL = strSQL + " Where  Ma_xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "'";
            strSQL = strSQL + " order by SH_BD, Ma_Thua, Ma_CSD, tachthua, MucDichChinh, Dien_Tich  ";
            Int32 iThuaBanDo = -1;
            // The first sheet starts at -1, giving it one extra line, except for province 40,
            // province 72 or the chkCongTrang layout, which start at 0; later sheets start at 2.
            if ((GlobalDefining.strMaTinh == "40") || (chkCongTrang.Checked == true)) iThuaBanDo = 0;
            if (GlobalDefining.strMaTinh == "72") iThuaBanDo = 0;

            Int32 iSoTrangToBanDo = 0;
            // The first page number comes from txt200v. A value of 1 or less, or one that is not a
            // number, gives page 1, and an empty box gives page 3.
            if (txt200v.Text.Trim() != string.Empty)
            {
                if (!int.TryParse(txt200v.Text.Trim(), out iSoTrangToBanDo) || iSoTrangToBanDo <= 1) iSoTrangToBanDo = 1;
            }
            else iSoTrangToBanDo = 3;
            // Starts at 3 and grows by one per page overflow. At each new map sheet the page jumps
            // by 1 + iChuaCongThuaMucDich / 3, so a sheet with no overflow adds 2 pages and one
            // with three overflows adds 3.
            Int32 iChuaCongThuaMucDich = 3;
            Int32 iQuyenSoMucKe = 1;
            Int32 iDem = 0;
            // iCongThua counts earlier rows of the same parcel already placed, which is the
            // distance to step back on overflow; iPlusThua counts rows placed since the current
            // sheet began.
            Int32 iCongThua = 0;
            string strSBD = "";
            string strSTD = "";
            bool bTachThua = false;
            // Rows come through ConnectDB into DB.oDataSet. The first row seeds strSBD and strSTD,
            // so it is treated as the same sheet and parcel rather than as a change.
            DB.ConnectDB(strSQL);
            DataTable dt = DB.oDataSet.Tables[0];
            int iSoDong = dt.Rows.Count;
            int i = 0;
            DataRow r;
            if (iSoDong > 0)
            {
                r = dt.Rows[0];
                strSBD = r[0].ToString();
                strSTD = r[1].ToString();
            }
            // i moves forward only when a row is written; the overflow and new-volume cases move
            // it back, so a row can be visited more than once.
            while (i < iSoDong)
            {
                r = dt.Rows[i];
                // Lines per row: a TachThua other than "0" takes 1. Otherwise an MDSuDung shorter
                // than 5 characters takes 2 under rad45, and 1 with chkIn or chkThu ticked; else
                // it takes 2 when HoTenVoChong is filled and 1 when it is not. A longer MDSuDung
                // takes 2 only when DienTichTho is empty or 0 and HoTenVoChong is filled, and an
                // empty MDSuDung takes 1.
                if (r["TachThua"].ToString().Trim() == "0")
                {
                    if (r["MDSuDung"].ToString().Trim() != "")
                    {
                        //Nếu là Đất nr thì 2 thửa, ngược lại 1 thửa
                        if (r["MDSuDung"].ToString().Trim().Length < 5)
                        {
                            if (rad45.Checked == true)
                            {
                                iThuaBanDo = iThuaBanDo + 2;
                            }
                            else
                            {
                                if (chkIn.Checked == false)
                                {
                                    if (chkThu.Checked == true)
                                    {
                                        iThuaBanDo = iThuaBanDo + 1;
                                    }
                                    else
                                    {
                                        if (r["HoTenVoChong"].ToString().Trim() != "")
                                        {
                                            iThuaBanDo = iThuaBanDo + 2;
                                        }
                                        else
                                        {
                                            iThuaBanDo = iThuaBanDo + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    iThuaBanDo = iThuaBanDo + 1;
                                }
                            }
                        }
                        else
                        {
                            if ((r["DienTichTho"].ToString().Trim() == "") || (r["DienTichTho"].ToString().Trim() == "0"))
                            {
                                if (r["HoTenVoChong"].ToString().Trim() != "")
                                {
                                    iThuaBanDo = iThuaBanDo + 2;
                                }
                                else
                                {
                                    iThuaBanDo = iThuaBanDo + 1;
                                }
                            }
                            else
                            {
                                iThuaBanDo = iThuaBanDo + 1;
                            }
                        }
                    }
                    else iThuaBanDo = iThuaBanDo + 1;
                    // With chk22Trang ticked, a row for which ChenThua returns true takes 2 fewer
                    // lines under rad45, or 1 fewer otherwise.
                    if (chk22Trang.Checked == true)
                    {
                        if (ChenThua(r[5].ToString(), r[1].ToString(), r[6].ToString()) == true)
                        {
                            if (rad45.Checked == true)
                                iThuaBanDo = iThuaBanDo - 2;
                            else
                                iThuaBanDo = iThuaBanDo - 1;
                        }
                    }
                }
                else
                    iThuaBanDo = iThuaBanDo + 1;
                // The same SH_BD and Ma_Thua as the previous row means another row of the same
                // parcel. Otherwise the gap between the two parcel numbers is checked: 15 then 17
                // gives filler "16", and 15 then 19 gives "16-18" with iPhienban 16. A step of 1
                // gives no filler, and a new sheet cancels the filler below.
                if ((strSTD == r[1].ToString()) && (strSBD == r[0].ToString()))
                {
                    iCongThua = iCongThua + 1;
                    bTachThua = false;
                }
                else
                {
                    iCongThua = 0;
                    Int32 iStb = 0;
                    Int32 iSstd = 0;
                    Int32.TryParse(strSTD, out iStb);
                    Int32.TryParse(r[1].ToString(), out iSstd);
                    if (iSstd - iStb == 2)
                    {
                        strPhienBan = (iStb + 1).ToString();
                        iPhienban = iStb + 1;
                        bTachThua = true;
                    }
                    else
                        if (iSstd - iStb > 2)
                        {
                            strPhienBan = (iStb + 1).ToString() + "-" + (iSstd - 1).ToString();
                            iPhienban = (iStb + 1);
                            bTachThua = true;
                        }
                        else bTachThua = false;
                }
                // A new map sheet moves to a fresh page, with a jump that includes the extra pages
                // counted in iChuaCongThuaMucDich, and starts its line count at 2.
                if (strSBD != r[0].ToString())
                { //Nếu là qua tờ mới
                    iSoTrangToBanDo = iSoTrangToBanDo + 1 + iChuaCongThuaMucDich / 3;
                    iChuaCongThuaMucDich = 3;
                    iThuaBanDo = 2;
                    iPlusThua = 1;
                    iDem = 0;
                    iCongThua = 0;
                    bTachThua = false;
                }
                // Filler rows are inserted only with chkTach ticked.
                if (chkTach.Checked == false) bTachThua = false;
                // Overflow steps i back by iCongThua to the parcel's first row, so all of its rows
                // move together to the next page, which starts at 0 lines.
                if (iThuaBanDo > iMaxTrangMucKe)
                { //Tức là về đọc lại bản ghi đó ở trang tiếp theo
                    i = i - iCongThua;
                    iPlusThua = iPlusThua - iCongThua;
                    iThuaBanDo = 0;
                    iSoTrangToBanDo = iSoTrangToBanDo + 1;
                    iChuaCongThuaMucDich = iChuaCongThuaMucDich + 1;
                    iCongThua = 0;
                    iDem = 0;
                    r = dt.Rows[i];
                    bTachThua = false;
                }
                else
                {
                    if (bTachThua == true) //Nếu mà có tách thửa thì mới cộng thêm vào phiên  bản 
                    {
                        // The filler row has fixed placeholder values, the skipped number or range
                        // text in ThuaSo, and the current page and volume. It takes one line, so
                        // the budget is checked again right after it.
                        strSQL = "Insert into ";
                        strSQL = strSQL + " SoMucKe ";
                        strSQL = strSQL + "(Ma_DTSD, DN, HO_CSD, LoaiDon, LoaiDoiTuong, SH_BD, Ma_Thua, ThuaSo, Dien_Tich , MDSuDung, TrangMucKe, QuyenSoMucKe, tachthua, Ma_Xa)";
                        strSQL = strSQL + " Values('10', true, 'thöa bá', 0, '  ', " + r[0].ToString() + ", " + iPhienban.ToString() + " , '" + strPhienBan + "',  0, '  ', " + iSoTrangToBanDo + "," + iQuyenSoMucKe.ToString() + ", 0, '" + GlobalDefining.strMaXa.Replace("'", "''") + "')";
                        DB.DoSQL(strSQL);
                        iThuaBanDo = iThuaBanDo + 1;
                    }
                    if (iThuaBanDo > iMaxTrangMucKe)
                    {
                        i = i - iCongThua;
                        iPlusThua = iPlusThua - iCongThua;
                        iThuaBanDo = 0;
                        iSoTrangToBanDo = iSoTrangToBanDo + 1;
                        iChuaCongThuaMucDich = iChuaCongThuaMucDich + 1;
                        iCongThua = 0;
                        iDem = 0;
                        r = dt.Rows[i];
                        bTachThua = false;
                    }
                    else
                    {
                        // The row fits, so its page and volume are written by MSSoMucKe and the
                        // walk moves to the next row.
                        strSQL = " Update SoMucKe set TrangMucKe = " + iSoTrangToBanDo + ", QuyenSoMucKe = " + iQuyenSoMucKe + "  ";
                        strSQL = strSQL + "  Where  MSSoMucKe = " + r["MSSoMucKe"].ToString();
                        strSQL = strSQL + "  and Ma_Xa = '" + GlobalDefining.strMaXa.Replace("'", "''") + "' ";
                        DB.DoSQL(strSQL);
                        i = i + 1;
                        iPlusThua = iPlusThua + 1;
                    }
                }
                string strDescription;
                if (r["GhiChu"].ToString().Trim() == string.Empty)
                {
                    strDescription = "";
                }
                else
                {
                    strDescription = r["GhiChu"].ToString().Trim();
                    if (strDescription != string.Empty)
                    {
                        if (strDescription.Length < 28) iDem = iDem + 1;
                        else if (strDescription.Length < 56) iDem = iDem + 2;
                        else if (strDescription.Length < 84) iDem = iDem + 3;
                        else iDem = iDem + 4;
                    }
                }
                // Past page 199 the volume number rises and page numbering restarts by the txt200v
                // rule. i is rewound by iPlusThua, so the rows placed since the current sheet
                // began are laid out again in the new volume.
                if (iSoTrangToBanDo > 199)
                {
                    iQuyenSoMucKe++;
                    iChuaCongThuaMucDich = 3;
                    iThuaBanDo = 0;
                    if (txt200v.Text.Trim() != string.Empty)
                    {
                        if (!int.TryParse(txt200v.Text.Trim(), out iSoTrangToBanDo) || iSoTrangToBanDo <= 1) iSoTrangToBanDo = 1;
                    }
                    else
                        iSoTrangToBanDo = 3;
                    i = i - iPlusThua + 1;
                    r = dt.Rows[i];
                    iPlusThua = 0;
                    iDem = 0;
                    iCongThua = 0;
                }
                //Dua thua đất sau cùng vào bien số lần lặp
                strSBD = r[0].ToString();
                strSTD = r[1].ToString();

                // The bar only shows activity: it climbs one step per pass and wraps to 0 at 100.
                if ((prgBarSoMucKe.Value < 100))
                    prgBarSoMucKe.Value = prgBarSoMucKe.Value + 1;
                else
                    prgBarSoMucKe.Value = 0;
            }
            dt.Dispose();
            //Cập nhật để số lẻ như 3 hoặc 6 sẽ làm tròn thêm một trang nữa.
            iSoTrangToBanDo = iSoTrangToBanDo + 1 + iChuaCongThuaMucDich / 3;
            DB.CloseDB();
            // The final page number becomes the page count of the last volume in TaoTrangMucKe.
            TaoTrangMucKe(iSoTrangToBanDo);
        }
        //Tạo trang số mục kê
        private void TaoTrangMucKe(Int32 iLastPageNo)
        {
            Int32 i, j, iEnd;
            // The volume count is the highest QuyenSoMucKe in the whole SoMucKe table, not only
            // this commune's rows.
            Int32 iMaxQuyenSo = TongSoMucKe();
            // The table is rebuilt from scratch: every row is deleted, not only this commune's,
            // and then one row per page is inserted.
            strSQLUpdate = "Delete from   TrangSoMucKe ";
            DB.DoSQL(strSQLUpdate);
            for (j = 1; j <= iMaxQuyenSo; j++)
            {
                // Every volume but the last gets 200 pages and the last gets iLastPageNo; for
                // example, 2 volumes and a last page of 57 give pages 1–200 for volume 1 and 1–57
                // for volume 2.
                if (j < iMaxQuyenSo)
                {
                    iEnd = 200;
                }
                else
                {
                    iEnd = iLastPageNo;
                }
                for (i = 1; i <= iEnd; i++)
                {
                    // ToBanDo is the highest SH_BD of that volume's rows with TrangMucKe below i +
                    // 1, that is, on page i or earlier; this runs one query per page.
                    strSQL = "Insert into TrangSoMucKe(Trang, ToBanDo,QuyenSoMucKe) Values(" + i + ", " + CoTrang_bd(i + 1, j) + ", " + j + ")";
                    DB.DoSQL(strSQL);
                    if ((prgBarSoMucKe.Value < 100))
                        prgBarSoMucKe.Value = prgBarSoMucKe.Value + 1;
                    else
                        prgBarSoMucKe.Value = 0;
                }
            }
        }
        /// <summary>
        /// Returns the highest QuyenSoMucKe over all rows; no table, no row, a null maximum or a
        /// non-numeric value all give 0 through TryParse.
        /// </summary>
        private Int32 TongSoMucKe()
        {
            Int32 iCount = 0;
            strSQL = "Select   Distinct  Max(QuyenSoMucKe)  As a   from SoMucKe ";
            DB.ConnectDB(strSQL);
            if (DB.oDataSet.Tables.Count > 0)
            {
                DataTable dt = DB.oDataSet.Tables[0];
                int i = dt.Rows.Count;
                if (dt.Rows.Count > 0)
                {
                    Int32.TryParse(dt.Rows[0][0].ToString(), out iCount);
                }
            }
            DB.CloseDB();
            return iCount;
        }
        //Tìm số quyển sổ lớn nhất
        private int TimSoQuyenSoLonNhat()
        {
            // Reads the same maximum as TongSoMucKe, but through an OleDbDataReader on
            // DB.oConnect, which must already be open, and parses it with Int32.Parse rather than
            // TryParse.
            Int32 iCount = 0;
            strSQL = "Select   Distinct  Max(QuyenSoMucKe)  As a   from SoMucKe ";

            OleDbCommand oCmd = new OleDbCommand();
            oCmd.CommandText = strSQL;
            oCmd.Connection = DB.oConnect;
            OleDbDataReader oDataReader;
            oDataReader = oCmd.ExecuteReader();
            if (oDataReader.Read() == true)
            {
                iCount = Int32.Parse(oDataReader["a"].ToString());
            }
            oCmd.Dispose();
            return iCount;

        }
        //Tim bien so BDA.To
        private string CoTrang_bd(Int32 iSoTrang, Int32 iQuyenSo)
        {
            // "0" is returned when the query yields no table or no row.
            string strBienSo;
            strBienSo = "0";
            // Highest SH_BD among rows of volume iQuyenSo on pages before iSoTrang; TaoTrangMucKe
            // passes page + 1 so that the page itself is included.
            strSQL = "Select   Distinct  Max(SH_BD)  As a   from SoMucKe  where  QuyenSoMucKe = " + iQuyenSo + "  and  TrangMucKe < " + (iSoTrang);
            DB.ConnectDB(strSQL);
            if (DB.oDataSet.Tables.Count > 0)
            {
                DataTable dt = DB.oDataSet.Tables[0];
                int i = dt.Rows.Count;
                if (dt.Rows.Count > 0)
                {
                    DataRow row;
                    row = dt.Rows[0];
                    strBienSo = row[0].ToString();
                }
            }
            DB.CloseDB();
            return strBienSo;
        }
        //Tim bien so BDA.To
        private Int32 TimBienBanDoQuyenSoMucKeMax(Int32 iSoTrang, Int32 iQuyenSo)
        {
            Int32 iCount = 0;
            // Opens DB.oConnect itself when it is closed, then reads the same maximum as
            // CoTrang_bd as a number, turning a result of 0 into 1.
            if (DB.oConnect.State == ConnectionState.Closed) DB.oConnect.Open();
            strSQL = "Select   Distinct  Max(SH_BD)  As a   from SoMucKe  where  QuyenSoMucKe = " + iQuyenSo + "  and  TrangMucKe < " + (iSoTrang);

            OleDbCommand oCmd = new OleDbCommand();
            oCmd.CommandText = strSQL;
            oCmd.Connection = DB.oConnect;
            oReadDistrict = oCmd.ExecuteReader();
            if (oReadDistrict.Read() == true)
            {
                iCount = Int32.Parse(oReadDistrict["a"].ToString());
            }
            if (iCount == 0) iCount = 1;
            oCmd.Dispose();
            return iCount;
        }
        /// <summary>
        /// Used with chk22Trang: returns true only when the trimmed LoaiDoiTuong passes the code
        /// test below and the trimmed split marker is not "GDC"; strSoThua parses to 0 when it is
        /// not a number.
        /// </summary>
        bool ChenThua(string strLoaiDoiTuong, string strSoThua, string strTachThua)
        {
            bool bOK = false;
            Int32 iSthua = 0;
            strLoaiDoiTuong = strLoaiDoiTuong.Trim();
            strTachThua = strTachThua.Trim();
            Int32.TryParse(strSoThua, out iSthua);
            if ((strLoaiDoiTuong == "DGT")||(strLoaiDoiTuong == "DTL")||(strLoaiDoiTuong == "SON")||(strLoaiDoiTuong == "DGT")||(strLoaiDoiTuong == "DNL") && (iSthua > 3000))
            {
                if (strTachThua != "GDC") bOK = true;
            }
            return bOK;

        }
    }


}
