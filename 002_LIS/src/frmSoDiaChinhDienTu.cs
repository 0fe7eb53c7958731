/*
 * Builds a screen for one commune's electronic cadastral book (sổ địa chính). The constructor
 * reads the registration system code and the province, district and commune codes and names. It
 * then fills two statistics labels and the list of map sheets, and presets options according to
 * the province code in GlobalDefining.strMaTinh. The statistics and lookup queries all go through
 * the one ProcessData object oKetnoi and the shared strSelect string, and each reads oDataSet
 * right after its own ConnectDB call. JustOnly hands out one form instance at a time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Reflection; 
using System.Text.RegularExpressions;
namespace LIS
{
    public partial class frmSoDiaChinhDienTu : Form
    {
        /// <summary>
        /// The one ProcessData object behind every ConnectDB query here and behind all the alias
        /// properties in the region below. Each method reads oDataSet.Tables[0] right after its own
        /// ConnectDB call, before any other query runs.
        /// </summary>
        LIS.Components.ProcessData oKetnoi;
        A.OraDB oOraDB;
        /// <summary>
        /// Filled in the constructor from oOraDB. strMaHuyen_old is also the leading text that both
        /// statistics methods write into lblThongKe1 before adding counts.
        /// </summary>
        string strMaTinh_old;
        string strMaHuyen_old;
        string strMaXa_old;
        string strTenTinh, strTenHuyen;
        /// <summary>
        /// Scratch SQL text shared by RefreshSoDiaChinh, thongKeCSD and the Load* lookups. Each
        /// overwrites it, so its value cannot be relied on after calling another of them.
        /// </summary>
        string strSelect;
        string strTenXa;
        OleDbCommand oCommand;
        DataTable dtTableChuSD_old;
        object missValue = System.Reflection.Missing.Value;
        Object truevalue = true;
        Object falsevalue = false;
        Microsoft.Office.Interop.Word.Application oWordApp;
        Microsoft.Office.Interop.Word.Document oWordDoc;
        /// <summary>
        /// The instance JustOnly hands out. FormClosing sets it back to null, so the next JustOnly
        /// call builds a new form and reruns all the constructor queries.
        /// </summary>
        public static frmSoDiaChinhDienTu fForm;
        /// <summary>
        /// Map sheet number shown in the table. It stays empty until RefreshSoDiaChinh picks the
        /// first list item, and later refreshes keep and reload it.
        /// </summary>
        private string strSoThuTuThuaDatTruoc = "";
        private string strDiaDiemThuaDat = " m²";

        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.Windows.Forms.Panel pnHeader;
        private System.Windows.Forms.Label lblHeThongDK;
        private System.Windows.Forms.GroupBox grpThongKe;
        private System.Windows.Forms.Label lblThongKe1;
        private System.Windows.Forms.CheckBox chkSangTenCSD;
        private System.Windows.Forms.Label lblSangTenCSD;
        private System.Windows.Forms.Label lblKhongSangTenCSD;
        private System.Windows.Forms.CheckBox chkKhongSangTenCSD;
        private LIS.Components.MyXPButton btnThongKe;
        private System.Windows.Forms.GroupBox grpDuLieu;
        private System.Windows.Forms.DataGridView dgvSoDiaChinh;
        private System.Windows.Forms.GroupBox grpSoTo;
        private System.Windows.Forms.ProgressBar cpbSoDiaChinh;
        private System.Windows.Forms.ListView lblClbSoTo;
        private System.Windows.Forms.ColumnHeader colSoTo;
        private LIS.Components.MyXPButton btnInSoDiaChinh;
        private System.Windows.Forms.TextBox txtTo_TatCaHoacTungSo;
        private System.Windows.Forms.TextBox txtMaThua_TatCaHoacTungSo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblMaThua;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Label lblThongKeHDCaNhan;
        private System.Windows.Forms.Label lblSoDiaChinh;
        private System.Windows.Forms.Panel pnTatCaHoacTungPhieu;
        private LIS.Components.MyXPButton btnDong;
        private System.Windows.Forms.Label lblThongTin1;
        private System.Windows.Forms.TextBox txtThongTin1;
        private System.Windows.Forms.Label lblThongTin2;
        private System.Windows.Forms.TextBox txtThongTin2;
        private System.Windows.Forms.Label lblThongTin3;
        private System.Windows.Forms.Label lblThongTin4;
        private System.Windows.Forms.TextBox txtThongTin3;
        private System.Windows.Forms.RadioButton rdoTrangLon;
        private System.Windows.Forms.RadioButton rdoTraiDem;
        private System.Windows.Forms.GroupBox grpKhoGiay;
        private System.Windows.Forms.CheckBox chkLocThuaDat;
        private System.Windows.Forms.Label lblLocThuaDat;
        private LIS.Components.MyXPButton btnXuatFile;
        private System.Windows.Forms.CheckBox chkNam_Thang_1_Nam_Sau;
        private System.Windows.Forms.Label lblNam_Thang_1_Nam_Sau;
        private System.Windows.Forms.CheckBox cbo_1_Ban;
        private System.Windows.Forms.Label lbl_1_Ban;
        private System.Windows.Forms.GroupBox grpTuyChon;
        private System.Windows.Forms.GroupBox grpLoaiSo;
        private System.Windows.Forms.RadioButton rdo_Sao_Luc_1;
        private System.Windows.Forms.RadioButton rdo_So_Do_561526;
        private System.Windows.Forms.RadioButton rad_Vung_Quoc_Phong;
        private System.Windows.Forms.GroupBox grpDiaDiem;
        private System.Windows.Forms.TextBox txtDiaDiem;
        private System.Windows.Forms.GroupBox grpNgayVaoSo;
        private System.Windows.Forms.TextBox txtNgayVaoSo;
        private System.Windows.Forms.Label lblNgayVaoSo;
        private System.Windows.Forms.CheckBox chkGiayTo_ThuaDat;
        private System.Windows.Forms.Label lblGiayTo_ThuaDat;
        private System.Windows.Forms.CheckBox chkGiayTo_TaiSanChung;
        private System.Windows.Forms.Label lblGiayTo_TaiSanChung;
        private System.Windows.Forms.Label lblLoaiDat_MienTD;
        private System.Windows.Forms.CheckBox chkLoaiDat_MienTD;
        private System.Windows.Forms.CheckBox chkChuaDN_MienTD;
        private System.Windows.Forms.Panel pnBottom;
        private System.ComponentModel.IContainer components = null;

        #region names the pieces use, pointed at the screen's data object, controls and lookups
        /// <summary>
        /// All four names return the same oKetnoi object, so a query made through any of them
        /// shares one data set with every other query in the form.
        /// </summary>
        LIS.Components.ProcessData oPro { get { return oKetnoi; } }
        LIS.Components.ProcessData oCon { get { return oKetnoi; } }
        LIS.Components.ProcessData dt { get { return oKetnoi; } }
        LIS.Components.ProcessData ketnoicsdltdbd { get { return oKetnoi; } }
        /// <summary>
        /// pBar and progressBar1 are both pbStatus, whose range the constructor sets to 0–100.
        /// </summary>
        System.Windows.Forms.ProgressBar pBar { get { return pbStatus; } }
        System.Windows.Forms.ProgressBar progressBar1 { get { return pbStatus; } }
        /// <summary>
        /// listHeThong is lblClbSoTo, which is a ListView of map sheet numbers despite its prefix.
        /// </summary>
        System.Windows.Forms.ListView listHeThong { get { return lblClbSoTo; } }
        string sCommand, strSQL, SQLPublic, linkhoso, loadSoDiaChinhTDBD;
        DataTable oDtb, dtSoDiaChinh;
        string strMachVuong = " m²", DVTDienTich = " m²", strDonViDienTich = " m²";
        /// <summary>
        /// Joins the commune, district and province names from GlobalDefining with ", ". For
        /// example, TenXa "A", TenHuyen "B" and TenTinh "C" give "A, B, C".
        /// </summary>
        string quehuongquan { get { return LIS.Components.GlobalDefining.TenXa + ", " + LIS.Components.GlobalDefining.TenHuyen + ", " + LIS.Components.GlobalDefining.TenTinh; } }
        Microsoft.Office.Interop.Word.Application wordApp;
        Microsoft.Office.Interop.Word.Document wordDoc;
        object oMissing = System.Reflection.Missing.Value, oFalse = false;
        /// <summary>
        /// GetTenMucDich and GetTenMucDich_1 are the same lookup, LoadLoaiDat. The one-argument
        /// GetTenNguonGocSD is LoadNguonGoc.
        /// </summary>
        string GetTenMucDich(string s) { return LoadLoaiDat(s); }
        string GetTenMucDich_1(string s) { return LoadLoaiDat(s); }
        string GetTenNguonGocSD(string s) { return LoadNguonGoc(s); }
        /// <summary>
        /// Only trims, so a null argument throws NullReferenceException.
        /// </summary>
        string ConvertUpdateSuggest(string s) { return s.Trim(); }
        /// <summary>
        /// These pass the sheet and parcel numbers unchanged to the two-argument lookups of the
        /// same class.
        /// </summary>
        string[] layNguonGocSuDung(string so_to, string so_thua) { return GetTenNguonGocSD(so_to, so_thua); }
        string layThoiHanSuDung(string so_to, string so_thua) { return GetThoiHanSD(so_to, so_thua); }
        string layMucDichSuDung(string so_to, string so_thua) { return GetMucDichSD_DiaChinh(so_to, so_thua); }
        string layTenLoaiGCN(string s) { return LoadLoaiGCN(s); }
        /// <summary>
        /// RefreshSoDiaChinh calls this with an empty query string for the remembered sheet.
        /// </summary>
        void Gan_SoTo_Vao_Bang(string so_to, string query) { loadDataBangGCN(so_to, query); }
        /// <summary>
        /// Both names just rebuild the sheet list and reload the table through RefreshSoDiaChinh.
        /// </summary>
        void ListViewDataBase() { RefreshSoDiaChinh(); }
        void check_boss() { RefreshSoDiaChinh(); }
        void InsertData() { xuatsodiachinhdientu(); }
        #endregion

        /// <summary>"Vợ" (wife) after a male user, "Chồng" (husband) after a female one.</summary>
        private string layTieuDeVoChong(bool bNam)
        {
            return bNam ? "Vợ" : "Chồng";
        }

        /// <summary>Decimal points written as commas: "79.6" gives "79,6".</summary>
        private string doiDauThapPhan(string s)
        {
            // Replaces every dot, so "1.234.5" becomes "1,234,5".
            return s.Replace(".", ",");
        }

        /// <summary>The number of the parcel's dossier: its barcode.</summary>
        private string laySoHoSoTuMaVach(string strMaVach)
        {
            // Only trims the barcode, so null throws.
            return strMaVach.Trim();
        }

        /// <summary>Origin beyond NguonGoc: none is kept apart, so both texts are empty.</summary>
        private string[] layNguonGocBoSung(string so_to, string so_thua)
        {
            // A new two-element array on each call, so callers may change it.
            return new string[] { "", "" };
        }

        /// <summary>The parcel's shared and private area from its parts in MucDichSuDung (SuDungChung 1 is shared).</summary>
        private double[] layDienTichChungRieng(string so_to, string so_thua)
        {
            // kq[0] sums shared area and kq[1] sums private area. With no rows, both stay 0.
            double[] kq = { 0, 0 };
            foreach (DataRow r in A.XmlExcel.Bang("Select SuDungChung, DienTich From MucDichSuDung Where MSXa = ? and SoHieuToBanDo = ? and SoThuTuThua = ?",
                LIS.Components.GlobalDefining.strMaXa, so_to, so_thua).Rows)
            {
                double d;
                // A DienTich that does not parse under the current culture leaves d at 0, so that
                // row adds nothing.
                double.TryParse(r["DienTich"].ToString(), out d);
                // Any SuDungChung other than "1", including empty or DBNull (which gives ""),
                // counts as private. For example, rows (1, 30), (0, 50.5) and (1, 20) give {50,
                // 50.5}.
                kq[r["SuDungChung"].ToString().Trim() == "1" ? 0 : 1] += d;
            }
            return kq;
        }

        /// <summary>
        /// The first co-user of the owner (DongChuSuDung): the line written for the next person, the
        /// number of that line, the shared area text (none kept) and the name.
        /// </summary>
        private string[] layThongTinDongSuDung(string strMaCSD)
        {
            // Index 1 is always "2.2" and index 2 always empty. With no co-user, indexes 0 and 3
            // stay empty too.
            string[] kq = { "", "2.2", "", "" };
            // Ordering by MaDongChuSuDung makes row 0 the co-user with the lowest code. Any other
            // rows are ignored.
            DataTable t = A.XmlExcel.Bang("Select * From DongChuSuDung Where Ma_CSD = ? order by MaDongChuSuDung", strMaCSD);
            if (t.Rows.Count > 0)
            {
                // Trimming means an empty Ho gives just Ten, with no leading space.
                kq[3] = (t.Rows[0]["Ho"] + " " + t.Rows[0]["Ten"]).Trim();
                // Adds ", sinh năm " (born in) and the year only when NamSinh is not blank.
                kq[0] = kq[3] + (t.Rows[0]["NamSinh"].ToString().Trim() != "" ? ", sinh năm " + t.Rows[0]["NamSinh"] : "");
            }
            return kq;
        }

        public frmSoDiaChinhDienTu()
        {
            // Must run first, because the lines below set properties on designer-created controls.
            InitializeComponent();

            oKetnoi = new LIS.Components.ProcessData();
            oCommand = new System.Data.OleDb.OleDbCommand();
            oOraDB = new A.OraDB();

            // Progress runs 0–100 in steps of 1 and stays hidden until some work shows it.
            pbStatus.Minimum = 0;
            pbStatus.Maximum = 100;
            pbStatus.Step = 1;
            pbStatus.Visible = false;

            // This connection serves only the oOraDB lookups below and is closed before the
            // statistics and list queries, which go through ConnectDB.
            oKetnoi.OpenConnect();
            lblHeThongDK.Text = oOraDB.fLayMaHTDK(oKetnoi.oConnect);

            strMaTinh_old = oOraDB.fLayMaTinh(oKetnoi.oConnect);
            strMaHuyen_old = oOraDB.fLayMaHuyen(oKetnoi.oConnect);
            strMaXa_old = oOraDB.fLayMaXa(oKetnoi.oConnect);
            strTenTinh = oOraDB.fLayTenTinh(oKetnoi.oConnect);
            strTenHuyen = oOraDB.fLayTenHuyen(oKetnoi.oConnect);
            strTenXa = oOraDB.fLayTenXa(oKetnoi.oConnect);

            // GlobalDefining.strMaHuyen takes the result of fGetTableStatistics and strMaTinh the
            // result of fGetUserName. Every province check below and in thongKeCSD compares
            // against this strMaTinh value.
            LIS.Components.GlobalDefining.strMaHuyen = oOraDB.fGetTableStatistics(oKetnoi.oConnect);
            LIS.Components.GlobalDefining.strMaTinh = oOraDB.fGetUserName(oKetnoi.oConnect);

            oKetnoi.oConnect.Close();

            // Runs before the province-specific Checked values below are assigned, so the first
            // statistics use whatever state chkKhongSangTenCSD has at this point.
            ThongKeHoGiaDinhCaNhan();
            RefreshSoDiaChinh();

            // Shows the first distinct entry date found for the commune, or stays empty when there
            // is none.
            txtNgayVaoSo.Text = fLayNgayVaoSo();

            // For "56", the year option and single-copy option are ticked and the three book-type
            // choices are locked. rdo_So_Do_561526 is the locked choice that stays selected.
            if (LIS.Components.GlobalDefining.strMaTinh == "56")
            {
                chkNam_Thang_1_Nam_Sau.Checked = true;
                rdo_Sao_Luc_1.Enabled = false;
                rad_Vung_Quoc_Phong.Enabled = false;
                rdo_So_Do_561526.Enabled = false;
                rdo_So_Do_561526.Checked = true;
                cbo_1_Ban.Checked = true;
            }
            else
            {
                // For every other code, all three book-type choices start disabled and unselected.
                // The "58" and "91" branches below enable rad_Vung_Quoc_Phong again.
                rad_Vung_Quoc_Phong.Enabled = false;
                rdo_Sao_Luc_1.Enabled = false;
                rdo_So_Do_561526.Enabled = false;
                rdo_So_Do_561526.Checked = false;
            }


            // After this if/else, exactly one of the two owner checkboxes is ticked:
            // chkKhongSangTenCSD only for "92".
            if (LIS.Components.GlobalDefining.strMaTinh == "92")
            {
                chkKhongSangTenCSD.Checked = true;
                chkSangTenCSD.Checked = false;
            }
            else
            {
                chkKhongSangTenCSD.Checked = false;
                chkSangTenCSD.Checked = true;
            }
            // These later blocks run after the earlier ones and override them. For example, for
            // "91", rad_Vung_Quoc_Phong ends enabled even though the else branch above disabled
            // it.
            if (LIS.Components.GlobalDefining.strMaTinh == "58")
            {
                chkNam_Thang_1_Nam_Sau.Checked = true;
                rad_Vung_Quoc_Phong.Enabled = true;
            }

            // For "72", the single-copy option and both document options start ticked.
            if (LIS.Components.GlobalDefining.strMaTinh == "72")
            {
                cbo_1_Ban.Checked = true;
                chkGiayTo_ThuaDat.Checked = true;
                chkGiayTo_TaiSanChung.Checked = true;
            }
            // For "91", chkLoaiDat_MienTD starts ticked and chkChuaDN_MienTD unticked.
            if (LIS.Components.GlobalDefining.strMaTinh == "91")
            {
                chkNam_Thang_1_Nam_Sau.Checked = true;
                rad_Vung_Quoc_Phong.Enabled = true;
                rdo_So_Do_561526.Enabled=false;
                rdo_Sao_Luc_1.Enabled = false;
                chkLoaiDat_MienTD.Checked = true;
                chkChuaDN_MienTD.Checked = false;
            }
        }

        public static frmSoDiaChinhDienTu JustOnly()
        {
            // Builds the form only when no instance is held, so repeated calls return the same
            // open window.
            if (fForm == null) fForm = new frmSoDiaChinhDienTu();
            return fForm;
        }

        private void frmSoDiaChinhDienTu_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        private static string SqlText(string strValue)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal: "O'Ha" becomes
            // "O''Ha". Null gives "".
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        private string fLayNgayVaoSo()
        {
            string strNgayVaoSo = "";

            // The query sets no order, so with several distinct dates the first row returned is
            // the one used.
            string sql = "Select distinct NgayVaoSoDiaChinh From ThuaDat Where Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";
            oKetnoi.ConnectDB(sql);
            // Returns "" when no table or no row comes back.
            if (oKetnoi.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oKetnoi.oDataSet.Tables[0];
                int iRow = dt.Rows.Count;
                if (iRow > 0)
                {
                    DataRow oRow = dt.Rows[0];
                    strNgayVaoSo = oRow["NgayVaoSoDiaChinh"].ToString().Trim();
                }
            }

            return strNgayVaoSo;
        }

        private void RefreshSoDiaChinh()
        {
            // Grouping lists each sheet number once, in ascending order.
            strSelect = "Select SoToBanDo from SoDiaChinh Where MSXa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "' Group by SoToBanDo";

            strSelect += " order by SoToBanDo ";
            oKetnoi.ConnectDB(strSelect);

            lblClbSoTo.Items.Clear();
            LIS.Components.ListViewHelper b = new LIS.Components.ListViewHelper();
            b.fillListViewControl(lblClbSoTo, oKetnoi.oDataSet.Tables[0]);

            // With no sheets, nothing is selected, no table is loaded and the remembered sheet is
            // left as it was.
            if (lblClbSoTo.Items.Count > 0)
            {
                // Only the first refresh picks item 0. Later refreshes reload the remembered sheet
                // whether or not it is still in the list, and do not change the selection.
                if (strSoThuTuThuaDatTruoc == string.Empty)
                {
                    lblClbSoTo.Items[0].Selected = true;
                    strSoThuTuThuaDatTruoc = lblClbSoTo.Items[0].Text;
                }
                Gan_SoTo_Vao_Bang(strSoThuTuThuaDatTruoc, "");
            }

            // The folder is StartupPath\X\XSDC for commune code X.
            lblSoDiaChinh.Text = "File sổ địa chính điện tử (nếu có) được lưu tại thư mục " + Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "SDC";

        }

        /// <summary>
        /// With bCheck false, it counts parcels of households and individuals (Ma_DTSD '1', or '1'
        /// and '9' when strMaTinh is "83"). With bCheck true, it counts all other parcels, which
        /// are organisations. Each branch runs five DISTINCT queries: all parcels, registered ones,
        /// eligible ones, owners of eligible ones, and owners of registered but not eligible ones.
        /// abs(...) = 1 matches both 1 and -1 as true.
        /// </summary>
        private void thongKeCSD(bool bCheck)
        {
            string strInfoChuSD="";

            lblThongKe1.Text = strMaHuyen_old;
            lblThongKeHDCaNhan.Text = "";

            if (bCheck == false)
            {
                strSelect = " SELECT DISTINCT SH_BD, Ma_Thua  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD  and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh != "83")
                {
                    strSelect += "  and Ma_DTSD = '1'";
                }
                else {
                    strSelect += "  and ( Ma_DTSD = '1' or Ma_DTSD = '9')";
                }

                oKetnoi.ConnectDB(strSelect);
                // Reads "has N parcels of households and individuals, of which". The registered
                // count is appended next.
                strInfoChuSD = " có " + oKetnoi.oDataSet.Tables[0].Rows.Count.ToString() + " thửa đất của hộ gia đình cá nhân,  trong đó có ";

                strSelect = " SELECT DISTINCT SH_BD, Ma_Thua  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD  and abs(DN) = 1 and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh != "83")
                {
                    strSelect += "  and Ma_DTSD = '1'";
                }
                else {
                    strSelect += "  and ( Ma_DTSD = '1' or Ma_DTSD = '9')";
                }

                oKetnoi.ConnectDB(strSelect);
                int iThuaDaDK = oKetnoi.oDataSet.Tables[0].Rows.Count;
                strInfoChuSD = strInfoChuSD + iThuaDaDK.ToString() + " thửa đã đăng ký";

                // The first line is complete at this point. strInfoChuSD is restarted below for
                // the second line in lblThongKeHDCaNhan.
                lblThongKe1.Text = lblThongKe1.Text + strInfoChuSD;

                strSelect = " SELECT DISTINCT SH_BD, Ma_Thua  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD  and abs(DN) = 1 and   abs(DuDieuKienCapGiay) = 1 and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh != "83")
                {
                    strSelect += "  and Ma_DTSD = '1'";
                }
                else
                {
                    strSelect += "  and ( Ma_DTSD = '1' or Ma_DTSD = '9')";
                }

                oKetnoi.ConnectDB(strSelect);
                int iThuaDuDK = oKetnoi.oDataSet.Tables[0].Rows.Count;
                strInfoChuSD = iThuaDuDK.ToString() + " thửa ";

                strSelect = " SELECT DISTINCT a.Ma_CSD  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and Abs(DN) = 1 and   abs(DuDieuKienCapGiay) = 1 and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh != "83")
                {
                    strSelect += "  and Ma_DTSD = '1'";
                }
                else
                {
                    strSelect += "  and ( Ma_DTSD = '1' or Ma_DTSD = '9')";
                }

                oKetnoi.ConnectDB(strSelect);
                strInfoChuSD = strInfoChuSD + "(" + oKetnoi.oDataSet.Tables[0].Rows.Count.ToString() + " chủ sử dụng) đủ điều kiện cấp giấy";

                // Parcels not yet eligible are registered minus eligible: 120 registered and 95
                // eligible give 25. The owner counts are taken by separate DISTINCT queries, so
                // one owner with parcels in both groups appears in both owner figures.
                int iThuaChuaDCG = iThuaDaDK - iThuaDuDK;
                strInfoChuSD = strInfoChuSD + ",   " + iThuaChuaDCG.ToString() + " thửa";

                strSelect = " SELECT DISTINCT a.Ma_CSD  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and Abs(DN) = 1 and   abs(DuDieuKienCapGiay) = 0 and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh != "83")
                {
                    strSelect += "  and Ma_DTSD = '1'";
                }
                else
                {
                    strSelect += "  and ( Ma_DTSD = '1' or Ma_DTSD = '9')";
                }

                oKetnoi.ConnectDB(strSelect);
                strInfoChuSD = strInfoChuSD + "(" + oKetnoi.oDataSet.Tables[0].Rows.Count.ToString() + " chủ sử dụng) chưa đủ điều kiện cấp giấy";

                // The leading spaces indent the second line under the text of lblThongKe1.
                lblThongKeHDCaNhan.Text = "                      " + strInfoChuSD;

            }

            else
            {
                // Matches every Ma_DTSD other than '1'. In SQL, a NULL Ma_DTSD fails <> and is
                // left out of both branches. For "83", '9' is also excluded, because the other
                // branch counts it with households there.
                strSelect = " SELECT DISTINCT SH_BD, Ma_Thua  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD  ";
                strSelect = strSelect + "  and Ma_DTSD <> '1' and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh == "83")
                {
                    strSelect += "  and Ma_DTSD <> '9'";
                }

                oKetnoi.ConnectDB(strSelect);
                // Reads "has N parcels of organisations, of which". The rest mirrors the household
                // branch.
                strInfoChuSD = " có " + oKetnoi.oDataSet.Tables[0].Rows.Count.ToString() + " thửa đất của tổ chức,  trong đó có ";

                strSelect = " SELECT DISTINCT SH_BD, Ma_Thua  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD  and abs(DN) = 1 ";
                strSelect = strSelect + "  and Ma_DTSD <> '1' and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh == "83")
                {
                    strSelect += "  and Ma_DTSD <> '9'";
                }

                oKetnoi.ConnectDB(strSelect);
                int iThuaDaDK = oKetnoi.oDataSet.Tables[0].Rows.Count;
                strInfoChuSD = strInfoChuSD + iThuaDaDK.ToString() + " thửa đã đăng ký";

                lblThongKe1.Text = lblThongKe1.Text + strInfoChuSD;

                strSelect = " SELECT DISTINCT SH_BD, Ma_Thua  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD  and abs(DN) = 1 and   abs(DuDieuKienCapGiay) = 1 ";
                strSelect = strSelect + "  and Ma_DTSD <> '1' and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh == "83")
                {
                    strSelect += "  and Ma_DTSD <> '9'";
                }

                oKetnoi.ConnectDB(strSelect);
                int iThuaDuDK = oKetnoi.oDataSet.Tables[0].Rows.Count;
                strInfoChuSD = iThuaDuDK.ToString() + " thửa ";

                strSelect = " SELECT DISTINCT a.Ma_CSD  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and Abs(DN) = 1 and   abs(DuDieuKienCapGiay) = 1 ";
                strSelect = strSelect + "  and Ma_DTSD <> '1' and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh == "83")
                {
                    strSelect += "  and Ma_DTSD <> '9'";
                }

                oKetnoi.ConnectDB(strSelect);
                strInfoChuSD = strInfoChuSD + "(" + oKetnoi.oDataSet.Tables[0].Rows.Count.ToString() + " chủ sử dụng) đủ điều kiện cấp giấy";

                // Same subtraction as in the household branch, applied to organisation parcels.
                int iThuaChuaDCG = iThuaDaDK - iThuaDuDK;
                strInfoChuSD = strInfoChuSD + ",   " + iThuaChuaDCG.ToString() + " thửa";

                strSelect = " SELECT DISTINCT a.Ma_CSD  from CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and Abs(DN) = 1 and   abs(DuDieuKienCapGiay) = 0 ";
                strSelect = strSelect + "  and Ma_DTSD <> '1' and b.Ma_Xa = '" + SqlText(LIS.Components.GlobalDefining.strMaXa) + "'";

                if (LIS.Components.GlobalDefining.strMaTinh == "83")
                {
                    strSelect += "  and Ma_DTSD <> '9'";
                }

                oKetnoi.ConnectDB(strSelect);
                strInfoChuSD = strInfoChuSD + "(" + oKetnoi.oDataSet.Tables[0].Rows.Count.ToString() + " chủ sử dụng) chưa đủ điều kiện cấp giấy";

                lblThongKeHDCaNhan.Text = "                      " + strInfoChuSD;

            }

        }


        /// <summary>
        /// Resets both labels, then chooses the branch: unticked chkKhongSangTenCSD counts
        /// households and individuals, and ticked counts organisations.
        /// </summary>
        private void ThongKeHoGiaDinhCaNhan()
        {
            lblThongKe1.Text = strMaHuyen_old;
            lblThongKeHDCaNhan.Text = "";

            if (chkKhongSangTenCSD.Checked == false)
            {
                thongKeCSD(false);
            }
            else
            {
                thongKeCSD(true);
            }
        }

        /// <summary>
        /// Returns the trimmed Ten_LD of the first row matching MDSuDungGCN, or "" when there is
        /// none. The code passed in is not trimmed before matching.
        /// </summary>
        private string LoadLoaiDat(string strMaGCN)
        {
            string strLoaiDat = "";
            strSelect = "Select Ten_LD   From LoaiDat  Where  MDSuDungGCN = '" + SqlText(strMaGCN) + "'";

            oKetnoi.ConnectDB(strSelect);
            if (oKetnoi.oDataSet.Tables.Count > 0)
            {
                DataTable dtLoaiDat = oKetnoi.oDataSet.Tables[0];
                if (dtLoaiDat.Rows.Count > 0)
                {
                    DataRow oRowThua = dtLoaiDat.Rows[0];
                    strLoaiDat = oRowThua["Ten_LD"].ToString().Trim();
                }
            }
            return strLoaiDat;
        }

        private string LoadNguonGoc(string strNGTat)
        {
            string strNguonGoc = "";
            // The abbreviation is trimmed before matching, so a null argument throws.
            strSelect = "Select NguonGoc  From NguonGoc  Where  NguonGocTat = '" + SqlText(strNGTat.Trim()) + "'";
            oKetnoi.ConnectDB(strSelect);
            if (oKetnoi.oDataSet.Tables.Count > 0)
            {
                DataTable dtNguonGoc = oKetnoi.oDataSet.Tables[0];
                if (dtNguonGoc.Rows.Count > 0)
                {
                    DataRow oRow = dtNguonGoc.Rows[0];
                    strNguonGoc = oRow["NguonGoc"].ToString().Trim();
                }
                // The table is disposed once its first row has been read.
                dtNguonGoc.Dispose();
            }
            return strNguonGoc;
        }

        private string LoadLoaiGCN(string strMSLoaiGCN)
        {
            {
                string strLoaiGCN = "";
                // An empty code falls back to "11" before the lookup.
                if (strMSLoaiGCN == "")
                    strMSLoaiGCN = "11";

                // Only an all-digit code reaches the query, which lets it be placed unquoted as a
                // number. For example, "1a" returns "" without querying, while " 07 " queries
                // MSLoaiGCN = 07 with its spaces kept.
                if (strMSLoaiGCN != null && !strMSLoaiGCN.Trim().All(char.IsDigit))
                    return strLoaiGCN;

                strSelect = "Select TenLoaiGCN  From LoaiGiayCN  "
                          + "Where  MSLoaiGCN = " + strMSLoaiGCN;

                oKetnoi.ConnectDB(strSelect);
                if (oKetnoi.oDataSet.Tables.Count > 0)
                {
                    DataTable dtLoaiDat = oKetnoi.oDataSet.Tables[0];
                    if (dtLoaiDat.Rows.Count > 0)
                    {
                        DataRow oRowThua = dtLoaiDat.Rows[0];
                        strLoaiGCN = oRowThua["TenLoaiGCN"].ToString().Trim();
                    }
                    dtLoaiDat.Dispose();
                }
                return strLoaiGCN;
            }

        }

    }
}
