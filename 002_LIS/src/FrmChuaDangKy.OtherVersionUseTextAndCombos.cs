/*
 * Turns the form's text boxes and combo boxes about a parcel and its parts into summary strings,
 * area splits and lookup results, and handles the combo, text and button events that feed them. A
 * parcel has a main part (txtKDang with cbbLoaiCay) and, while pnl5TCBaoVe is visible, up to two
 * more parts (txtKTrong and txtKCoSon, each with its own combos and notes). The event handlers
 * copy combo selections into code boxes, recompute txtKChuanDat and move focus to the next field.
 * The database helpers share the form's sqlDuLieu field and db object: each query overwrites
 * sqlDuLieu and reads back db.oDataSet.Tables[0].
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using System.Data;
using LIS.Components;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Adds up the areas of the parts whose type code is exactly ONT or ODT. Returns 0 when
        /// pnl5TCBaoVe is hidden. Example: kndat 100 with cbbLoaiCay "ONT", ktrong 50 with
        /// cbbLoaiCayTrong "ODT", kcson 0 gives 100 + 50 = 150.
        /// </summary>
        private double TinhKienNghi()
        {
            double kiennghi = 0;
            double dientich = 0;
            double kndat = 0;
            double ktrong = 0;
            double kcson = 0;
            // When TryParse fails it sets the out value to 0, so a blank or non-numeric box counts
            // as a zero area here and in every method below.
            double.TryParse(txtDienTich.Text.Trim(), out dientich);
            double.TryParse(txtKDang.Text.Trim(), out kndat);
            double.TryParse(txtKTrong.Text.Trim(), out ktrong);
            double.TryParse(txtKCoSon.Text.Trim(), out kcson);
            if (pnl5TCBaoVe.Visible)
            {
                // The main part's area counts only when the parcel is actually split, meaning at
                // least one other part has a positive area. It is assigned rather than added
                // because it is the first term.
                if (ktrong > 0 || kcson > 0)
                {
                    if (cbbLoaiCay.Text.Trim() == "ONT" || cbbLoaiCay.Text.Trim() == "ODT")
                        kiennghi = kndat;
                }
                if (ktrong > 0)
                {
                    if (cbbLoaiCayTrong.Text.Trim() == "ONT" || cbbLoaiCayTrong.Text.Trim() == "ODT")
                        kiennghi += ktrong;
                }
                if (kcson > 0)
                {
                    if (cbbLoaiCayCoSon.Text.Trim() == "ONT" || cbbLoaiCayCoSon.Text.Trim() == "ODT")
                        kiennghi += kcson;
                }
            }
            return kiennghi;
        }
        /// <summary>
        /// Builds a label that starts with the main type's name from LayTenLoaiCay. When the parcel
        /// is split, it appends ": area" plus strDonViDienTich, then "; name: area" for each other
        /// part with a positive area. Example: kndat 100 and ktrong 50 give "A: 100&lt;unit&gt;; B:
        /// 50&lt;unit&gt;", where A and B are the looked-up names.
        /// </summary>
        private string TinhMucDoGiong()
        {
            string mdgiong = LayTenLoaiCay(cbbLoaiCay.Text.Trim());
            double dientich = 0;
            double kndat = 0;
            double ktrong = 0;
            double kcson = 0;
            bool lax = double.TryParse(txtDienTich.Text.Trim(), out dientich);
            double.TryParse(txtKDang.Text.Trim(), out kndat);
            double.TryParse(txtKTrong.Text.Trim(), out ktrong);
            double.TryParse(txtKCoSon.Text.Trim(), out kcson);
            if (pnl5TCBaoVe.Visible)
            {
                // An unsplit parcel gets the bare name with no area, because the main area alone
                // adds nothing.
                if (ktrong > 0 || kcson > 0)
                    mdgiong = mdgiong + ": " + kndat + strDonViDienTich;
                if (ktrong > 0)
                {
                    mdgiong = mdgiong + "; " + LayTenLoaiCay(cbbLoaiCayTrong.Text) + ": " + ktrong + strDonViDienTich;
                }
                if (kcson > 0)
                {
                    mdgiong = mdgiong + "; " + LayTenLoaiCay(cbbLoaiCayCoSon.Text) + ": " + kcson + strDonViDienTich;
                }
            }
            return mdgiong;
        }
        /// <summary>
        /// Builds the label for the old type. A code with a "+" (for example "X+Y") and a positive
        /// kndat is split in two: the first type gets kndat and the second gets dientich - kndat.
        /// With dientich 300 and kndat 120 the result is "nameX: 120&lt;unit&gt; ; nameY:
        /// 180&lt;unit&gt;".
        /// </summary>
        private string TinhMucDoGiongLoaiCayCu()
        {
            string mdgiong = LayTenLoaiCay(cbbLoaiCayCu.Text.Trim());
            double dientich = 0;
            double kndat = 0;
            double kconlai = 0;
            bool lax = double.TryParse(txtDienTichCu.Text.Trim(), out dientich);
            double.TryParse(txtKDangCu.Text.Trim(), out kndat);
            if (cbbLoaiCayCu.Text.Trim().Contains("+"))
            {
                if (kndat > 0)
                {
                    string[] dsloaicay = cbbLoaiCayCu.Text.Trim().Split(new char[] { '+' });
                    // Only the first two codes around the "+" are used; anything after a second
                    // "+" is ignored.
                    if (dsloaicay.Length > 1)
                    {
                        string macay1 = dsloaicay[0];
                        string macay2 = dsloaicay[1];
                        kconlai = dientich - kndat;
                        string tencay1 = LayTenLoaiCay(macay1);
                        // When LayTenLoaiCay returns an empty string, the raw code is shown
                        // instead.
                        if (tencay1 == "")
                            tencay1 = macay1;
                        string tencay2 = LayTenLoaiCay(macay2);
                        if (tencay2 == "")
                            tencay2 = macay2;
                        mdgiong = tencay1 + ": " + kndat + strDonViDienTich;
                        mdgiong = mdgiong + " ; " + tencay2 + ": " + kconlai + strDonViDienTich;
                    }
                }
            }
            // If the first lookup gave nothing and no split took place, the raw combo text is
            // returned so the label is never empty while the combo has text.
            if (mdgiong == "")
                mdgiong = cbbLoaiCayCu.Text.Trim();
            return mdgiong;
        }
        /// <summary>
        /// Merges the per-part notes into one string. The main note is prefixed with its type name
        /// only when the parcel is split. Each other part with a positive area and a non-empty note
        /// adds "name: note", with "; " in front only when something already comes before it.
        /// </summary>
        private string TinhGhiChuLoaiCay()
        {
            string ghichu = txtGhiChuDang.Text.Trim();
            double dientich = 0;
            double kndat = 0;
            double ktrong = 0;
            double kcson = 0;
            double.TryParse(txtDienTich.Text.Trim(), out dientich);
            double.TryParse(txtKDang.Text.Trim(), out kndat);
            double.TryParse(txtKTrong.Text.Trim(), out ktrong);
            double.TryParse(txtKCoSon.Text.Trim(), out kcson);
            if (pnl5TCBaoVe.Visible)
            {
                if (ktrong > 0 || kcson > 0)
                {
                    // When the main note is empty, no bare "name: " prefix is written, so the
                    // first extra note becomes the start of the string.
                    if (ghichu != "")
                    {
                        ghichu = LayTenLoaiCay(cbbLoaiCay.Text) + ": " + ghichu;
                    }
                }
                if (ktrong > 0)
                {
                    if (txtGhiChuTrong.Text.Trim() != "")
                    {
                        if (ghichu != "")
                        {
                            ghichu = ghichu + "; " + LayTenLoaiCay(cbbLoaiCayTrong.Text) + ": " + txtGhiChuTrong.Text.Trim();
                        }
                        else
                        {
                            ghichu = ghichu + LayTenLoaiCay(cbbLoaiCayTrong.Text) + ": " + txtGhiChuTrong.Text.Trim();
                        }
                    }
                }
                if (kcson > 0)
                {
                    if (txtGhiChuCoSon.Text.Trim() != "")
                    {
                        if (ghichu != "")
                        {
                            ghichu = ghichu + "; " + LayTenLoaiCay(cbbLoaiCayCoSon.Text) + ": " + txtGhiChuCoSon.Text.Trim();
                        }
                        else
                        {
                            ghichu = ghichu + LayTenLoaiCay(cbbLoaiCayCoSon.Text) + ": " + txtGhiChuCoSon.Text.Trim();
                        }
                    }
                }
            }
            return ghichu;
        }
        /// <summary>
        /// Returns the next DonDangKy number for the commune in GlobalDefining.strMaXa, computed as
        /// the current maximum plus one. If there are no rows or the maximum is NULL, sodonmax
        /// stays "0" and the result is 1. A non-integer maximum also parses to 0 and gives 1.
        /// </summary>
        private int LaySoDonDangKyMoi()
        {
            int sodon = 0;
            string sodonmax = "0";
            // Single quotes in the commune code are doubled so the value stays inside the SQL
            // string literal. A null code is treated as an empty string.
            sqlDuLieu = "Select Max(DonDangKy) as ddk " +
                "  From DangKy " +
                " Where  MSXa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
            db.ConnectDB(sqlDuLieu);
            if (db.oDataSet.Tables.Count > 0)
            {
                DataTable dataTable = db.oDataSet.Tables[0];
                if (dataTable.Rows.Count > 0)
                {
                    // An aggregate over no matching rows returns one row holding DBNull, whose
                    // ToString is empty, so this test is what leaves the default "0" in place.
                    if (dataTable.Rows[0]["ddk"].ToString() != "")
                    {
                        sodonmax = dataTable.Rows[0]["ddk"].ToString();
                    }
                }
                dataTable.Dispose();
            }
            bool lax = int.TryParse(sodonmax, out sodon);
            sodon++;
            return sodon;
        }
        /// <summary>
        /// Same pattern as TinhMucDoGiong, but the label starts with the raw cbbLoaiDat text (not
        /// looked up), uses a literal " m2" unit, and names the other parts through
        /// TraCuuTenLoaiCay on cbbLoaiDatTrong and cbbLoaiDatCoSon. Each of those lookups runs a
        /// query and overwrites sqlDuLieu.
        /// </summary>
        private string TinhChenhLech()
        {
            string chenhlech = cbbLoaiDat.Text.Trim();
            double dientich = 0;
            double kndat = 0;
            double ktrong = 0;
            double kcson = 0;
            double.TryParse(txtDienTich.Text.Trim(), out dientich);
            double.TryParse(txtKDang.Text.Trim(), out kndat);
            double.TryParse(txtKTrong.Text.Trim(), out ktrong);
            double.TryParse(txtKCoSon.Text.Trim(), out kcson);
            if (pnl5TCBaoVe.Visible)
            {
                if (ktrong > 0 || kcson > 0)
                    chenhlech = chenhlech + ": " + kndat + " m2";
                if (ktrong > 0)
                {
                    chenhlech = chenhlech + "; " + TraCuuTenLoaiCay(cbbLoaiDatTrong.Text) + ": " + ktrong + " m2";
                }
                if (kcson > 0)
                {
                    chenhlech = chenhlech + "; " + TraCuuTenLoaiCay(cbbLoaiDatCoSon.Text) + ": " + kcson + " m2";
                }
            }
            return chenhlech;
        }
        /// <summary>
        /// Builds a three-part label from string arguments. The new area is reduced by the old and
        /// the "Da" areas. Example: KienNghiMoi "500", KienNghiCu "200" and KienNghiDa "100" give
        /// "nameCu: 200m2; TenLoaiCayTrongMoi: 200 m2; nameDa: 100 m2".
        /// </summary>
        private string TinhMucDoGiongCu(string KienNghiCu, string TenLoaiCayCu, string KienNghiMoi, string TenLoaiCayTrongMoi, string KienNghiDa, string TenLoaiCayDa)
        {
            string kncu = "";
            double kienmuangcu = 0;
            double kienmuangda = 0;
            double kienmuangmoi = 0;

            bool yax = double.TryParse(KienNghiMoi, out kienmuangmoi);
            double.TryParse(KienNghiCu, out kienmuangcu);
            bool TEQ = double.TryParse(KienNghiDa, out kienmuangda);
            kienmuangmoi = kienmuangmoi - kienmuangcu - kienmuangda;
            // KienNghiCu is inserted exactly as passed, not as the parsed number.
            // TenLoaiCayTrongMoi is used as given, without a lookup.
            kncu = TraCuuTenLoaiCay(TenLoaiCayCu) + ": " + KienNghiCu + "m2; " + TenLoaiCayTrongMoi + ": " + kienmuangmoi + " m2";
            // The Da part is appended only when its parsed area is non-zero; unparsable text
            // counts as zero.
            if(kienmuangda != 0)
            {
                kncu = kncu + "; " + TraCuuTenLoaiCay(TenLoaiCayDa) + ": " + kienmuangda + " m2";
            }
                return kncu;
        }
        /// <summary>
        /// Looks up the NguonGoc name for a NguonGocTat code. The code itself is returned when
        /// there is no row or the name is empty. The argument must not be null, since Replace is
        /// called on it.
        /// </summary>
        private string TraCuuTenLoaiCay(string matenloaicay)
        {
            string loaicay = matenloaicay;
            sqlDuLieu = "Select NguonGoc " +
                "  From NguonGoc" +
                " Where  NguonGocTat = '" + matenloaicay.Replace("'", "''") + "'";
            db.ConnectDB(sqlDuLieu);
            if (db.oDataSet.Tables.Count > 0)
            {
                DataTable dataTable = db.oDataSet.Tables[0];
                if (dataTable.Rows.Count > 0)
                {
                    if (dataTable.Rows[0]["NguonGoc"].ToString() != "")
                    {
                        loaicay = dataTable.Rows[0]["NguonGoc"].ToString();
                    }
                }
                dataTable.Dispose();
            }
            return loaicay;
        }
        /// <summary>
        /// Runs only while _isRead is true. When ckbTheoHienTrang is checked, it refreshes
        /// txtKChuanDat from TinhChenhLech, copies the selected code, and then moves focus to the
        /// next part's type combo or to txtKChuanDat, depending on whether the extra-part panel is
        /// shown.
        /// </summary>
        private void cbbLoaiDat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isRead == true)
            {
                if (ckbTheoHienTrang.Checked == true)
                {
                    txtKChuanDat.Text = TinhChenhLech();
                }
                try
                {
                    // SelectedValue is null when nothing is selected; the resulting
                    // NullReferenceException is swallowed, so txtMaLoaiDat keeps its old text.
                    txtMaLoaiDat.Text = cbbLoaiDat.SelectedValue.ToString();
                }
                catch { }
                if (pnl5TCBaoVe.Visible)
                {
                    cbbLoaiCayTrong.Focus();
                }
                else
                {
                    txtKChuanDat.Focus();
                }
            }
        }
        /// <summary>
        /// Same gated recompute as cbbLoaiDat_SelectedIndexChanged, because the parcel area feeds
        /// the label in TinhChenhLech.
        /// </summary>
        private void txtDienTich_ValueChanged(object sender, EventArgs e)
        {
            if (_isRead == true)
            {
                if (ckbTheoHienTrang.Checked == true)
                {
                    txtKChuanDat.Text = TinhChenhLech();
                }
                txtMatDo.Focus();
            }
        }
        /// <summary>
        /// The main part's area changes the label too, so txtKChuanDat is refreshed before focus
        /// moves on.
        /// </summary>
        private void txtKDang_ValueChanged(object sender, EventArgs e)
        {
            if (_isRead == true)
            {
                if (ckbTheoHienTrang.Checked == true)
                {
                    txtKChuanDat.Text = TinhChenhLech();
                }
                txtMatDoCoSon.Focus();
            }
        }

        /// <summary>
        /// If SelectedValue is null, the exception skips both the copy and the focus move.
        /// </summary>
        private void cbbLoaiHinhSD_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtMaLoaiHinhSD.Text = cbbLoaiHinhSD.SelectedValue.ToString();
                txtThoiHanSD.Focus();
            }
            catch { }
        }
        /// <summary>
        /// Fills the old unit's symbol from the selected code through LayKyHieuTuMa; any failure
        /// leaves both boxes unchanged.
        /// </summary>
        private void cbbMaDonViCu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtKyHieuDonViCu.Text = LayKyHieuTuMa(cbbMaDonViCu.SelectedValue.ToString());
                txtTenDonViCu.Focus();
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the search filter. sqlDuLieu is cleared first, so choosing the fixed "all"
        /// entry passes an empty filter to BatDauSearch. Any other entry adds a Dia_DanhO equality
        /// condition after the text that KhoiTaoSearchString leaves in sqlDuLieu.
        /// </summary>
        private void cbbDiaDanhSH_SelectedIndexChanged(object sender, EventArgs e)
        {
            sqlDuLieu = "";
            if (cbbDiaDanhSH.Text.Trim() != "- TÊt c¶ th«n(Êp, khu phè) -")
            {
                KhoiTaoSearchString();
                sqlDuLieu = sqlDuLieu
                + " and  Dia_DanhO = '" + cbbDiaDanhSH.Text.Trim().Replace("'", "''") + "' ";
            }
            BatDauSearch(sqlDuLieu, "", "");
        }
        /// <summary>
        /// Copies the selected code and selects that value again. When txtThonXom has text, the
        /// address in txtDSanhPhu is built as "SoNha,&lt;NguonGoc text&gt;, strTenXa", or without
        /// the house number. Example: "12", "A" and "B" give "12,A, B". The three spellings of "xâm
        /// canh" instead clear the address.
        /// </summary>
        private void cbbNguonGoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtMaNguonGoc.Text = cbbNguonGoc.SelectedValue.ToString();
                cbbNguonGoc.SelectedValue = txtMaNguonGoc.Text;
                if (txtThonXom.Text != "")
                {
                    // This switch matches the combo text untrimmed, while the one below trims it
                    // first.
                    switch (cbbNguonGoc.Text)
                    {
                        case "xâm canh":
                        case "Xâm canh":
                        case "Xâm Canh":
                            cbbHuongDan.Focus();
                            txtDSanhPhu.Text = "";
                            break;
                        default:
                            if (txtSoNha.Text != "")
                            {
                                txtDSanhPhu.Text = txtSoNha.Text + "," + cbbNguonGoc.Text + ", " + strTenXa;
                            }
                            else
                            {
                                txtDSanhPhu.Text = cbbNguonGoc.Text + ", " + strTenXa;
                            }
                            cbbHuongDan.Focus();
                            break;
                    }
                }
                else
                {
                    // With no txtThonXom, the address is always cleared, and cbbNguoiSuDung is
                    // also cleared for every origin except the "xâm canh" spellings.
                    switch (cbbNguonGoc.Text.Trim())
                    {
                        case "Xâm canh":
                        case "xâm canh":
                        case "Xâm Canh":
                            cbbHuongDan.Focus();
                            break;
                        default:
                            cbbNguoiSuDung.Text = "";
                            cbbHuongDan.Focus();
                            break;
                    }
                    txtDSanhPhu.Text = "";
                }
            }
            catch { }
        }
        private void cbbNguonGocCu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtMaNguonGocCu.Text = cbbNguonGocCu.SelectedValue.ToString();
                txtHuongDanSDRung.Focus();
            }
            catch { }
        }
        /// <summary>
        /// Maps the selected value to which inputs are enabled: "0" enables only the old-parcel
        /// panel and unchecks ckbTheoHienTrang; "1" enables cbbHienTrangThua; "2" enables
        /// cbbMaThuaHienTrang; any other value enables the panel and cbbMaThuaHienTrang. Every
        /// value except "0" checks ckbTheoHienTrang. There is no try here, so a null SelectedValue
        /// throws.
        /// </summary>
        private void cbbSoHieuThua_SelectedIndexChanged(object sender, EventArgs e)
        {
            string resetdanso = cbbSoHieuThua.SelectedValue.ToString();
            if (resetdanso == "0")
            {
                pnlThuaCu.Enabled = true;
                ckbTheoHienTrang.Checked = false;
                cbbHienTrangThua.Enabled = false;
                cbbMaThuaHienTrang.Enabled = false;
            }
            else
            {
                if (resetdanso == "1")
                {
                    pnlThuaCu.Enabled = false;
                    cbbHienTrangThua.Enabled = true;
                    cbbMaThuaHienTrang.Enabled = false;
                }
                else if (resetdanso == "2")
                {
                    pnlThuaCu.Enabled = false;
                    cbbHienTrangThua.Enabled = false;
                    cbbMaThuaHienTrang.Enabled = true;
                }
                else
                {
                    pnlThuaCu.Enabled = true;
                    cbbHienTrangThua.Enabled = false;
                    cbbMaThuaHienTrang.Enabled = true;
                }
                ckbTheoHienTrang.Checked = true;
            }
            // The list code depends on txtThuaDatODuocPhep: anything other than "1" gives "CT".
            // With "1", value "0" gives "CH" and any other value gives "CS".
            if (txtThuaDatODuocPhep.Text.Trim() != "1")
            {
                cbResetSoDanhSach.Text = "CT";
            }
            else
            {
                if (resetdanso == "0")
                {
                    cbResetSoDanhSach.Text = "CH";
                }
                else
                {
                    cbResetSoDanhSach.Text = "CS";
                }
            }
        }
        /// <summary>
        /// Each click opens a new, non-modal instance, so repeated clicks open several windows.
        /// </summary>
        private void btnIDUser_Click(object sender, EventArgs e)
        {
            frmUser f = new frmUser();
            f.Show();
        }
        private void btnDonViKiemDinh_Click(object sender, EventArgs e)
        {
            frmDonViKiemDinh f = new frmDonViKiemDinh();
            f.Show();
        }
        private void btnDonViDoVe_Click(object sender, EventArgs e)
        {
            frmDonViDoVe f = new frmDonViDoVe();
            f.Show();
        }
        /// <summary>
        /// Checking the box hides panel19 and moves the two main panels up into its space;
        /// unchecking restores the lower positions and shows it again.
        /// </summary>
        private void ckbCongNongThon_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbCongNongThon.Checked == true)
            {
                pnl1Chinh.Location = new Point(7, 29);
                pnl4Chinh.Location = new Point(7, 132);
                panel19.Visible = false;
            }
            else
            {
                pnl1Chinh.Location = new Point(8, 122);
                pnl4Chinh.Location = new Point(8, 199);
                panel19.Visible = true;
            }
        }

        /// <summary>
        /// No try here: a null SelectedValue throws instead of being ignored.
        /// </summary>
        private void cbbThuaDatODuocPhep_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtThuaDatODuocPhep.Text = cbbThuaDatODuocPhep.SelectedValue.ToString();
            txtSoHieuODuocPhep.Focus();
        }

        private void cbbToDatODuocPhep_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtToDatODuocPhep.Text = cbbToDatODuocPhep.SelectedValue.ToString();
            txtDienTichODuocPhep.Focus();
        }

        /// <summary>
        /// Records in iThongTinTinh whether the first tab (1) or any other tab (2) is showing.
        /// </summary>
        private void tabControlThongTin_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tabThongTin = tabControlThongTin.TabPages[0];
            if (tabControlThongTin.SelectedTab == tabThongTin)
            {
                iThongTinTinh = 1;
            }
            else
            {
                iThongTinTinh = 2;
            }
        }

        /// <summary>
        /// Computes the same 1 or 2 as tabControlThongTin_SelectedIndexChanged from the live
        /// selection, without touching iThongTinTinh.
        /// </summary>
        private int TheoDoiTab()
        {
            int iNoi = 1;
            TabPage tabThongTin = tabControlThongTin.TabPages[0];
            if (tabControlThongTin.SelectedTab == tabThongTin)
            {
                iNoi = 1;
            }
            else
            {
                iNoi = 2;
            }
            return iNoi;
        }

        /// <summary>
        /// Entering this box moves focus straight on, so the user types in txtChuTichUBND instead.
        /// </summary>
        private void txtChuTich_Enter(object sender, EventArgs e)
        {
            txtChuTichUBND.Focus();
        }

        private void txtPhoChuTich_Enter(object sender, EventArgs e)
        {
            txtPhoChuTichUBND.Focus();
        }

        private void txtTruongPhongTNMT_Enter(object sender, EventArgs e)
        {
            txtNguoiBanGiao.Focus();
        }

        private void txtNguoiHuongDan_Enter(object sender, EventArgs e)
        {
            txtNguoiHuongDan.Focus();
        }

        /// <summary>
        /// Fills in the last part's area as the remainder of the parcel, rounded to one decimal.
        /// With two parts (txtKCoSon hidden), trong = dientich - dang; with three, cocson =
        /// dientich - dang - trong. Example: 250 - 100.25 = 149.75, which rounds to 149.8. Nothing
        /// happens when dientich is not positive or the panel is hidden.
        /// </summary>
        private void TinhToanDat()
        {
            double dientich = 0;
            double dang = 0;
            double trong = 0;
            double cocson = 0;

            bool pos = double.TryParse(txtDienTich.Text.Trim(), out dientich);
            double.TryParse(txtKDang.Text.Trim(), out dang);
            bool pic = double.TryParse(txtKTrong.Text.Trim(), out trong);
            double.TryParse(txtKCoSon.Text.Trim(), out cocson);
            if (dientich > 0)
            {
                if (pnl5TCBaoVe.Visible)
                {
                    if (txtKCoSon.Visible == false)
                    {
                        trong = dientich - dang;
                        // Math.Round defaults to rounding halves to even, and the result is not
                        // clamped, so parts larger than the total give a negative remainder.
                        trong = Math.Round(trong, 1);
                        txtKTrong.Text = trong.ToString();
                    }
                    else
                    {
                        cocson = dientich - dang - trong;
                        cocson = Math.Round(cocson, 1);
                        txtKCoSon.Text = cocson.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Like TinhToanDat, but it does not check pnl5TCBaoVe. In the two-part case it recomputes
        /// the main area, dang = dientich - trong (rounded to one decimal), instead of the second
        /// part.
        /// </summary>
        private void TinhToanDatTron()
        {
            double dientich = 0;
            double dang = 0;
            double trong = 0;
            double cocson = 0;

            bool pos = double.TryParse(txtDienTich.Text.Trim(), out dientich);
            bool pas = double.TryParse(txtKDang.Text.Trim(), out dang);
            bool pic = double.TryParse(txtKTrong.Text.Trim(), out trong);
            bool por = double.TryParse(txtKCoSon.Text.Trim(), out cocson);
            if (dientich > 0)
            {
                if (txtKCoSon.Visible == false)
                {
                    dang = dientich - trong;
                    dang = Math.Round(dang, 1);
                    txtKDang.Text = dang.ToString();
                }
                else
                {
                    cocson = dientich - dang - trong;
                    cocson = Math.Round(cocson, 1);
                    txtKCoSon.Text = cocson.ToString();
                }
            }
        }

        /// <summary>
        /// Recomputes the second part as dientich - dang - cocson without rounding; for example,
        /// 300 - 100 - 50 gives 150. The number is written with the default double format.
        /// </summary>
        private void TinhToanDatCoSon()
        {
            double dientich = 0;
            double dang = 0;
            double trong = 0;
            double cocson = 0;

            bool pof = double.TryParse(txtDienTich.Text.Trim(), out dientich);
            double.TryParse(txtKDang.Text.Trim(), out dang);
            bool pie = double.TryParse(txtKTrong.Text.Trim(), out trong);
            bool por = double.TryParse(txtKCoSon.Text.Trim(), out cocson);
            if (dientich > 0)
            {
                    trong = dientich - dang - cocson;
                    txtKTrong.Text = trong.ToString();
            }
        }

        /// <summary>
        /// Focus moves to the area box first, then the density box is filled from TraCuuMatDo for
        /// the chosen type.
        /// </summary>
        private void cbbLoaiCayTrong_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtKTrong.Focus();
            txtMatDo.Text = TraCuuMatDo(cbbLoaiCayTrong.Text);
        }

        private void cbbLoaiCayCoSon_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtKCoSon.Focus();
            txtMatDoCoSon.Text = TraCuuMatDo(cbbLoaiCayCoSon.Text);
        }

        private void txtNgayKy_Enter(object sender, EventArgs e)
        {
            txtNgayKyGCN.Focus();
        }

        private void btnName_Click(object sender, EventArgs e)
        {

        }

        private void btnNgonNgu_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the symbol for the selected unit code through LayKyHieuTuMa and leaves focus in
        /// the symbol box; a null SelectedValue or lookup failure is ignored.
        /// </summary>
        private void cbbMaDonVi_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtKyHieuDonVi.Text = LayKyHieuTuMa(cbbMaDonVi.SelectedValue.ToString());
                txtKyHieuDonVi.Focus();
            }
            catch { }
        }

        /// <summary>
        /// On Return, focus moves on to txtTenDonVi, and a typed symbol is mapped back to a code
        /// through LayMaTuKyHieu to select the matching unit.
        /// </summary>
        private void txtKyHieuDonVi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTenDonVi.Focus();
                if (txtKyHieuDonVi.Text != string.Empty)
                {
                    try
                    {
                        string madonvi = LayMaTuKyHieu(txtKyHieuDonVi.Text);
                        // An unknown symbol (empty code) or any exception clears the combo
                        // selection and the symbol, then puts focus back so the user can type it
                        // again.
                        if (madonvi != "")
                        {
                            cbbMaDonVi.SelectedValue = madonvi;
                        }
                        else
                        {
                            cbbMaDonVi.Text = "";
                            cbbMaDonVi.SelectedIndex = -1;
                            txtKyHieuDonVi.Text = "";
                            txtKyHieuDonVi.Focus();
                        }
                    }
                    catch
                    {
                        txtKyHieuDonVi.Text = "";
                        txtKyHieuDonVi.Focus();
                    }
                }
            }
        }
    }
}
