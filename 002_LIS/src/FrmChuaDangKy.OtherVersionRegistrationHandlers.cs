/*
 * Saves and edits parcel registration data. Event handlers read areas and codes from text boxes,
 * build SQL by string concatenation and run it through funcSQLite.DoSQL against the ThuaDat,
 * MucDichSuDung and DangKy tables, with each statement filtered by the commune code
 * GlobalDefining.strMaXa. Values enter the SQL through two helpers: SqlLiteral doubles single
 * quotes for quoted text, and SqlNumber leaves invariant-culture numbers unquoted and quotes
 * anything else. Every builder reuses the shared strSQL field and overwrites it, so each statement
 * must reach DoSQL before the next one starts. Other methods open child forms for the current
 * sheet and parcel, build display strings describing how a parcel's area is split between use
 * types, or compose barcode strings from commune, province, year and issue number.
 */
#region

using System;
using System.Globalization;
using System.Windows.Forms;
using LIS.BUSLIS;
using LIS.Components;
using LIS.DLLIS;
using LIS.LISReport;
using LIS.SYSLIS;

#endregion

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Rewrites use-type areas after the split fields change. A field that fails to parse
        /// counts as 0. Example: total 500 and kept 300, with the separated box visible, gives
        /// dtUntachop = 200. ThuaDat.Ma_MDSD then becomes both codes joined by '+', and the
        /// MucDichSuDung row keyed by txtMDSDUnTach gets 200. With the separated box hidden, the
        /// whole 500 goes to the row keyed by txtMSMucDich.
        /// </summary>
        private void btnTinhLai_Click(object sender, EventArgs e)
        {
            double dientich = 0;
            double dtGocGiu = 0;
            double dtTachHop = 0;
            double dtUntachop = 0;
            // These parses use the current culture, while the values written into SQL below use
            // InvariantCulture, so a locale with a comma decimal separator still produces a dot in
            // the statement.
            double.TryParse(txtTongDT.Text.Trim(), out dientich);
            double.TryParse(txtDTGocGiu.Text.Trim(), out dtGocGiu);
            double.TryParse(txtDTTachHop.Text.Trim(), out dtTachHop);
            double.TryParse(txtDTUntachop.Text.Trim(), out dtUntachop);
            if (dientich > 0)
            {
                if (lblTachHop.Visible == true)
                {
                    if (txtDTUntachop.Visible == false)
                    {
                        dtGocGiu = dientich;
                        // The merged-area box is reset to "0" because in this branch the whole
                        // total belongs to the kept use type.
                        txtDTTachHop.Text = "0";
                        strSQL = "Update ThuaDat set Ma_MDSD = '" + SqlLiteral(txtMaMDSD.Text) + "' ";
                        strSQL = strSQL + " Where SH_BD = " + SqlNumber(txtToBanDo.Text) + " and Ma_Thua = " + SqlNumber(txtThuasDat.Text);
                        strSQL = strSQL + " and Ma_Xa = '" + SqlLiteral(GlobalDefining.strMaXa) + "'";
                        funcSQLite.DoSQL(strSQL);
                        strSQL = "update MucDichSuDung set DienTich = " + dientich.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(txtMSMucDich.Text);
                        strSQL = strSQL + " and MSXa = '" + SqlLiteral(GlobalDefining.strMaXa) + "'";
                        funcSQLite.DoSQL(strSQL);
                    }
                    else
                    {
                        dtUntachop = dientich - dtGocGiu;
                        // The box shows the current-culture form of the result, while the SQL
                        // below gets the invariant form. A kept area larger than the total gives a
                        // negative value, which is written as is.
                        txtDTUntachop.Text = dtUntachop.ToString();
                        // The two codes are joined with '+', so codes "A" and "B" are stored as
                        // "A+B".
                        strSQL = "Update ThuaDat set Ma_MDSD = '" + SqlLiteral(txtMaMDSD.Text + "+" + cmbDatTached.Text) + "' ";
                        strSQL = strSQL + " Where SH_BD = " + SqlNumber(txtToBanDo.Text) + " and Ma_Thua = " + SqlNumber(txtThuasDat.Text);
                        strSQL = strSQL + " and Ma_Xa = '" + SqlLiteral(GlobalDefining.strMaXa) + "'";
                        funcSQLite.DoSQL(strSQL);
                        strSQL = "update MucDichSuDung set DienTich = " + dtUntachop.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(txtMDSDUnTach.Text);
                        strSQL = strSQL + " and MSXa = '" + SqlLiteral(GlobalDefining.strMaXa) + "'";
                        funcSQLite.DoSQL(strSQL);
                    }
                }
            }

            // This delete runs on every click, even when the total area is 0 or the split label is
            // hidden. TinhLaiThongTin then reloads the displayed information after all the writes.
            strSQL = "Delete from MucDichSuDung Where MSMucDichSuDung = " + SqlNumber(txtMSMDSDGoc.Text);
            strSQL = strSQL + " and MSXa = '" + SqlLiteral(GlobalDefining.strMaXa) + "'";
            funcSQLite.DoSQL(strSQL);
            TinhLaiThongTin();
        }

        /// <summary>
        /// Inserts one DangKy row. Don() supplies the DonDangKy value as raw SQL text placed
        /// without quotes. The sheet and parcel numbers go through SqlNumber, and an issue number
        /// or barcode equal to "" or "0" is stored as SQL null.
        /// </summary>
        private void Dangky(bool dangKy, string soTo, string soThua, string soPhatHanh, string maVach)
        {
            this.strSQL = "Insert into DangKy(MSXa, MSChu, DonDangKy, SoHieuToBanDo, SoThuTuThua, ";
            this.strSQL = this.strSQL + " SoPhatHanh,  Mavach ) Values( ";
            this.strSQL = this.strSQL + "'" + SqlLiteral(GlobalDefining.strMaXa) + "', '" + SqlLiteral(this.maChu) + "', " + this.Don() + "";
            this.strSQL = this.strSQL + " , " + SqlNumber(soTo) + ", " + SqlNumber(soThua);
            // A null argument passes both tests and is written as an empty quoted string, because
            // SqlLiteral turns null into "".
            if ((soPhatHanh != "") && (soPhatHanh != "0")) {
                this.strSQL = this.strSQL + ", '" + SqlLiteral(soPhatHanh) + "' ";
            }
            else {
                this.strSQL = this.strSQL + ", null ";
            }
            if ((maVach != "") && (maVach != "0")) {
                this.strSQL = this.strSQL + ", '" + SqlLiteral(maVach) + "' ";
            }
            else {
                this.strSQL = this.strSQL + ", null ";
            }
            this.strSQL = this.strSQL + " )";
            this.funcSQLite.DoSQL(this.strSQL);
        }

        /// <summary>
        /// Calls giatri once for each share of the parcel. The first call always runs. It uses the
        /// whole total when the split label is hidden and the kept area otherwise, and defaults the
        /// use code to "BCS" when the code box is blank. The merged share is added only when its
        /// area parses above 0, and the separated share likewise.
        /// </summary>
        private void CapNhatDatBoSung()
        {
            double dientich = 0;
            double dtClone = 0;
            string mdsd = "BCS";
            if (txtMaMDSD.Text.Trim() != "")
                mdsd = txtMaMDSD.Text.Trim();
            double.TryParse(txtDTTachHop.Text.Trim(), out dientich);
            double.TryParse(txtDTUntachop.Text.Trim(), out dtClone);
            double dtUntachop = 0;
            if (lblTachHop.Visible == false) {
                double.TryParse(txtTongDT.Text.Trim(), out dtUntachop);
            }
            else {
                double.TryParse(txtDTGocGiu.Text.Trim(), out dtUntachop);
            }
            // The area here is the current-culture string of a parsed double, while the other two
            // calls pass the raw text box text.
            giatri(txtToBanDo.Text, txtThuasDat.Text, dtUntachop.ToString(),
                mdsd, txtNguon.Text,
                txtThoiHan.Text, txtRungSX.Text, txtHinhThuc.Text, txtMSMDSDGocGiu.Text, rbtChungRieng.Checked,
                chkNguon.Checked);
            if (dientich > 0) {
                giatri(txtToBanDo.Text, txtThuasDat.Text, txtDTTachHop.Text, cbxDatHopThua.Text,
                    txtNguonDTTH.Text,
                    txtThoiHanDTTH.Text, txtRungSXTH.Text, txtHinhThuctTH.Text, txtMSMDSDTachHop.Text, rbtChungRiengTH.Checked,
                    rbtRungSX.Checked);
            }

            if (dtClone > 0) {
                giatri(txtToBanDo.Text, txtThuasDat.Text, txtDTUntachop.Text, cmbDatTached.Text, txtNgUntachop.Text,
                    txtTGUntachop.Text, txtRSUntachop.Text, txtHTUntachop.Text, txtMSMDSDUntachop.Text, rbtChungRiengUntachop.Checked,
                    chkRungUnthach.Checked);
            }
        }

        /// <summary>
        /// Owner details are saved before the registration so that LuuDangKy works with the updated
        /// owner. Only string.Empty is compared, so a null sheet or parcel field counts as filled.
        /// The warning text depends on boolCapNhat: update mode asks for a parcel to be chosen,
        /// insert mode asks for a new sheet and parcel.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            if (soToBanDo != string.Empty && soThuaDat != string.Empty) {
                CapNhatThongTinChu();
                LuuDangKy(boolCapNhat);
            }
            else {
                if (boolCapNhat) {
                    MessageBox.Show("Ban vui long hay chon Thua dat can cap nhat ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else {
                    MessageBox.Show("Ban vui long nhap to ban do, thua dat moi ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Moves the DangKy row for the given sheet and parcel to parcel number soThuaMoi.
        /// bool.ToString writes True or False unquoted. The issue number and barcode come from the
        /// form's text boxes, not from parameters, and a blank box becomes null. The barcode is
        /// stored as the trimmed text, so "00123" keeps its leading zeros, unlike in the
        /// three-argument overload.
        /// </summary>
        private void CapNhatDangKy(bool dangKy, string soTo, string soThua, string soThuaMoi)
        {
            this.strSQL = "Update DangKy set DangKy = " + dangKy.ToString() + ", SoThuTuThua = " + SqlNumber(soThuaMoi);
            if (this.txtSoPhatHanh.Text.Trim() != "") {
                this.strSQL = this.strSQL + ", SoPhatHanh = '" + SqlLiteral(this.txtSoPhatHanh.Text.Trim()) + "'";
            }
            else {
                this.strSQL = this.strSQL + ", SoPhatHanh = null ";
            }
            if (this.txtMaVach.Text.Trim() != "") {
                long num = 0L;
                // The parse fails on non-digit characters or on values beyond the range of long,
                // leaving 0, so such a barcode is stored as null.
                long.TryParse(this.txtMaVach.Text.Trim(), out num);
                if (num != 0L) {
                    this.strSQL = this.strSQL + ", MaVach = '" + SqlLiteral(this.txtMaVach.Text.Trim()) + "'";
                }
                else {
                    this.strSQL = this.strSQL + ", MaVach = null";
                }
            }
            else {
                this.strSQL = this.strSQL + ", MaVach = null";
            }
            this.strSQL = this.strSQL + " Where SoHieuToBanDo = " + SqlNumber(soTo) + " and SoThuTuThua = " + SqlNumber(soThua);
            this.strSQL = this.strSQL + " and MSXa = '" + SqlLiteral(GlobalDefining.strMaXa) + "'";
            this.funcSQLite.DoSQL(this.strSQL);
        }

        /// <summary>
        /// Same update as the four-argument overload, without renumbering the parcel.
        /// </summary>
        private void CapNhatDangKy(bool dangKy, string soTo, string soThua)
        {
            this.strSQL = "Update DangKy set DangKy = " + dangKy.ToString() + " ";
            if (this.txtSoPhatHanh.Text.Trim() != "") {
                this.strSQL = this.strSQL + ", SoPhatHanh = '" + SqlLiteral(this.txtSoPhatHanh.Text.Trim()) + "'";
            }
            else {
                this.strSQL = this.strSQL + ", SoPhatHanh = null ";
            }
            if (this.txtMaVach.Text.Trim() != "") {
                long num = 0L;
                long.TryParse(this.txtMaVach.Text.Trim(), out num);
                if (num != 0L) {
                    // The parsed long is written back, so leading zeros are dropped: "00123" is
                    // stored as '123'.
                    this.strSQL = this.strSQL + ", MaVach = '" + num.ToString() + "'";
                }
                else {
                    this.strSQL = this.strSQL + ", MaVach = null";
                }
            }
            else {
                this.strSQL = this.strSQL + ", MaVach = null";
            }
            this.strSQL = this.strSQL + " Where SoHieuToBanDo = " + SqlNumber(soTo) + " and SoThuTuThua = " + SqlNumber(soThua);
            this.strSQL = this.strSQL + " and MSXa = '" + SqlLiteral(GlobalDefining.strMaXa) + "'";
            this.funcSQLite.DoSQL(this.strSQL);
        }

        /// <summary>
        /// The form opens in insert mode. btnLuu_Click passes boolCapNhat on to LuuDangKy and uses
        /// it to choose its warning text.
        /// </summary>
        private void frmChuaDangKy_Load(object sender, EventArgs e)
        {
            this.ResetData();
            this.txtToBanDo.Focus();
            this.boolCapNhat = false;
        }

        /// <summary>
        /// The three search buttons differ only in the code passed to TimKiem: "0" here, "1" and
        /// "2" in the other two.
        /// </summary>
        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            this.TimKiem("0");
        }

        private void btnTimKiemThua_Click(object sender, EventArgs e)
        {
            this.TimKiem("1");
        }

        /// <summary>
        /// The split/merge form is shown without blocking, and only then receives the current sheet
        /// and parcel.
        /// </summary>
        private void FrmChuaDangKy_SaoChep(object sender, EventArgs e)
        {
            frmTachHopThua thua = new frmTachHopThua();
            thua.Show();
            thua.loadDataParaTachHop(this.soToBanDo, this.soThuaDat);
        }

        private void FrmChuaDangKy_ThemMucDichLoc(object sender, EventArgs e)
        {
            this.ThemMucDichNhieuThua();
        }

        private void FrmChuaDangKy_ThuaDatGanKe(object sender, EventArgs e)
        {
            this.ThemThuaDatGanKe();
        }

        private void FrmChuaDangKy_ThuaDatHDTemClick(object sender, EventArgs e)
        {
            this.ThuaDatHDTemClick();
        }

        private void frmChuaDangKy_YKienUBND(object sender, EventArgs e)
        {
        }

        private void FrmChuaDangKy_YKienKhuDanClick(object sender, EventArgs e)
        {
            this.YKienKhuDan_Click();
        }

        /// <summary>
        /// Builds the owner's title and opens the opinion form as a modal dialog. chkHoGiaDinh
        /// chooses between the "Hộ ông"/"Hộ bà" and "Ông"/"Bà" prefixes, and rdNam chooses between
        /// the two forms. Example: unchecked household box, rdNam checked, surname "X" and name
        /// label "Y" give "Ông  X Y", with two spaces after the prefix.
        /// </summary>
        private void YKienKhuDan_Click()
        {
            string tenChu = "";
            if (chkHoGiaDinh.Checked) {
                if (rdNam.Checked)
                    tenChu = "Hộ ông";
                else
                    tenChu = "Hộ bà";
            }
            else {
                if (rdNam.Checked)
                    tenChu = "Ông";
                else
                    tenChu = "Bà";
            }

            tenChu = tenChu + "  " + txtHoChu.Text + " " + lblTenChu.Text;
            frmYKienKhuDanCu yKien = new frmYKienKhuDanCu();
            yKien.yKienKhuDanCu(tenChu, soToBanDo, soThuaDat);
            yKien.ShowDialog();
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            this.InDonDangKy();
        }

        /// <summary>
        /// Builds a text describing how the parcel is split. It starts from the txtHinhThuc text,
        /// which is returned unchanged when lblTachHop is hidden. When the merged or separated area
        /// is positive and that text is non-empty, it becomes "code: kept-area unit text". Each
        /// positive share with a non-empty form box is then added after "; ", and the merged
        /// share's form is wrapped in "(đến …)". Example: code A, kept 300, form H, merged type B
        /// of 50 with form F gives "A: 300&lt;unit&gt; H; B: 50&lt;unit&gt; (đến F) ".
        /// </summary>
        private string TTDatTachHop()
        {
            string str = txtHinhThuc.Text.Trim();
            double num = 0;
            double num2 = 0;
            double num3 = 0;
            double num4 = 0;
            double.TryParse(txtTongDT.Text.Trim(), out num);
            bool flag = double.TryParse(txtDTGocGiu.Text.Trim(), out num2);
            bool flag2 = double.TryParse(txtDTTachHop.Text.Trim(), out num3);
            bool flag3 = double.TryParse(txtDTUntachop.Text.Trim(), out num4);
            if (lblTachHop.Visible) {
                if (num3 > 0 || num4 > 0) {
                    if (str != "") {
                        // The doubles are concatenated with default current-culture formatting,
                        // unlike the invariant formatting used in SQL.
                        str = txtMaMDSD.Text + ": " + num2 + strDonVi + " " + str;
                    }
                }
                if (num3 > 0) {
                    if (txtHinhThuctTH.Text.Trim() != "") {
                        if (str != "") {
                            str =
                                str + "; " + cbxDatHopThua.Text + ": " + num3 + strDonVi + " (đến " +
                                txtHinhThuctTH.Text.Trim() +
                                ") ";
                        }
                        else {
                            str =
                                str + cbxDatHopThua.Text + ": " + num3 + strDonVi + " (đến " + txtHinhThuctTH.Text.Trim() +
                                ") ";
                        }
                    }
                }

                if (num4 > 0) {
                    if (txtHTUntachop.Text.Trim() != "") {
                        if (str != "") {
                            str = str + "; " + cmbDatTached.Text + ": " + num4 + strDonVi + " " +
                                  txtHTUntachop.Text.Trim();
                        }
                        else {
                            str = str + cmbDatTached.Text + ": " + num4 + strDonVi + " " + txtHTUntachop.Text.Trim();
                        }
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Form-printing variant that returns "" when lblTachHop is hidden. When the label is
        /// visible, it starts from the use code and replaces it with "Đất code: kept-area unit" if
        /// either split area is positive. It then appends "  ; Đất type: area unit" for each
        /// positive share. Example: A, kept 300, merged B of 50 gives "Đất A: 300&lt;unit&gt;  ;
        /// Đất B: 50&lt;unit&gt;". A code with no positive shares is returned alone.
        /// </summary>
        private string TTDatTachHop_BieuMau()
        {
            string str = txtMaMDSD.Text.Trim();
            double num = 0;
            double num2 = 0;
            double num3 = 0;
            double num4 = 0;
            double.TryParse(txtTongDT.Text.Trim(), out num);
            bool flag = double.TryParse(txtDTGocGiu.Text.Trim(), out num2);
            bool flag2 = double.TryParse(txtDTTachHop.Text.Trim(), out num3);
            bool flag3 = double.TryParse(txtDTUntachop.Text.Trim(), out num4);
            if (lblTachHop.Visible) {
                if (num3 > 0 || num4 > 0) {
                    if (str != "") {
                        str = "Đất " + txtMaMDSD.Text + ": " + num2 + strDonVi;
                    }
                }

                if (num3 > 0) {
                    if (str != "") {
                        str = str + "  ; Đất " + cbxDatHopThua.Text + ": " + num3 + strDonVi;
                    }
                    else {
                        str = str + " Đất " + cbxDatHopThua.Text + ": " + num3 + strDonVi;
                    }
                }

                if (num4 > 0) {
                    if (str != "") {
                        str = str + "  ; Đất " + cmbDatTached.Text + ": " + num4 + strDonVi;
                    }
                    else {
                        str = str + " Đất " + cmbDatTached.Text + ": " + num4 + strDonVi;
                    }
                }
            }
            else {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Splits txtDatTach on '+' and uses only its first two parts. The first part gets the area
        /// from txtDTTachMDSD, and the second gets the txtMSMucDichNgay value minus that area.
        /// Example: "A+B", 500 and 200 give "Đất A: 200&lt;unit&gt;  ; Đất B: 300&lt;unit&gt;". A
        /// text without '+', a blank text or an area of 0 or less returns "".
        /// </summary>
        private string TTTachDat_BieuMau()
        {
            string str = "";
            double num = 0;
            double num2 = 0;
            double num3 = 0;
            string dat = txtDatTach.Text.Trim();
            string td1 = "";
            string td2 = "";
            if (txtMSMucDichNgay.Text.Trim() != "") {
                bool flag = double.TryParse(txtMSMucDichNgay.Text.Trim(), out num);
            }
            else {
                num = 0;
            }

            if (txtDTTachMDSD.Text.Trim() != "") {
                double.TryParse(txtDTTachMDSD.Text.Trim(), out num2);
            }
            else {
                num2 = 0;
            }

            if (dat != "" && num2 > 0) {
                string[] array = new string[0];
                array = dat.Split('+');
                if (array.Length > 1) {
                    td1 = array[0];
                    td2 = array[1];
                    num3 = num - num2;
                    str = "Đất " + td1 + ": " + num2 + strDonVi;
                    str = str + "  ; Đất " + td2 + ": " + num3 + strDonVi;
                }
            }
            else {
                str = "";
            }
            return str;
        }

        private void cbtnTimm_L_Click(object sender, EventArgs e)
        {
            TimKiem("2");
        }

        /// <summary>
        /// Builds the same owner title as YKienKhuDan_Click. It shows the multi-parcel list before
        /// loading the owner details into it. An empty txtTo sends "1" as the sheet value.
        /// </summary>
        private void frmDSNhieuThua_Click(object sender, EventArgs e)
        {
            var nhieuthua = new frmDSNhieuThua();
            string StrDonDangKy = "";
            string StrTo = "";
            string GioiTinh;
            if (chkHoGiaDinh.Checked == true) {
                if (rdNam.Checked == true)
                    GioiTinh = "Hộ ông";
                else
                    GioiTinh = "Hộ bà";
            }
            else {
                if (rdNam.Checked == true)
                    GioiTinh = "Ông";
                else
                    GioiTinh = "Bà";
            }

            StrDonDangKy = GioiTinh + "  " + txtHoChu.Text + " " + lblTenChu.Text;

            if (txtTo.Text.ToString() != "")
                StrTo = txtTo.Text.ToString();
            else
                StrTo = "1";

            nhieuthua.Show();
            nhieuthua.lvwThuaDatBin(this.maChu, StrDonDangKy, strDanToc, ngaySinh, rbtRieng.Checked,
                strQuocTich, StrTo, strSoGiayTo, strNgayCap, strNoiCap);
        }

        /// <summary>
        /// Returns true only for text that parses to a non-zero long. Blank, "0", non-numeric or
        /// out-of-range text gives false.
        /// </summary>
        private bool NumbertMavach(string SoPhatHanh)
        {
            bool flag = false;
            long result = 0L;
            long.TryParse(SoPhatHanh, out result);
            if (result != 0L)
                flag = true;
            return flag;
        }

        /// <summary>
        /// Pads the issue number to six digits, so 7 gives "000007" and 12345 gives "012345", while
        /// 100000 and above stay as they are. The prefix is the commune code alone when kieuMaVach
        /// is "1" and the parcel type is "CH", and the province plus commune code in every other
        /// case. Substring(2) of a four-digit year keeps its last two digits. A zero or unparsable
        /// issue number returns "".
        /// </summary>
        private string TaoMaVach(string soPhatHanh)
        {
            string str = "";
            long result = 0L;
            string str2 = "";
            DateTime now = DateTime.Now;
            long.TryParse(soPhatHanh, out result);
            str2 = result.ToString();
            if (result < 10L)
            {
                str2 = "00000" + result;
            }
            else if (result < 100L)
            {
                str2 = "0000" + result;
            }
            else if (result < 1000L)
            {
                str2 = "000" + result;
            }
            else if (result < 10000L)
            {
                str2 = "00" + result;
            }
            else if (result < 100000L)
            {
                str2 = "0" + result;
            }

            if (this.kieuMaVach == "1")
            {
                if (this.txtLoaiThuaDat.Text == "CH")
                {
                    str = LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + str2;
                }
                else
                {
                    str = LIS.Components.GlobalDefining.strMaTinh + LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + str2;
                }
            }
            else
            {
                str = LIS.Components.GlobalDefining.strMaTinh + LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + str2;
            }

            if (result == 0L)
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Uses the same prefix rules as the other overload, but puts the fixed six-character text2
        /// where that overload puts the padded issue number, so both give strings of equal length
        /// for the same prefix.
        /// </summary>
        private string TaoMaVach() {
            string text1 = "";
            string text2 = "xxxxxx";
            DateTime now = DateTime.Now;
            if (this.kieuMaVach == "1") {
                if (this.txtLoaiThuaDat.Text == "CH") {
                    text1 = LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + text2;
                    return text1;
                }
                text1 = LIS.Components.GlobalDefining.strMaTinh + LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + text2;
                return text1;
            }
            text1 = LIS.Components.GlobalDefining.strMaTinh + LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + text2;
            return text1;
        }

        /// <summary>
        /// Turns null into "" and doubles each single quote, so a'b becomes a''b. Callers add the
        /// surrounding quotes themselves.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Trimmed text that parses with invariant Float rules is returned unquoted, such as "12"
        /// or "1e3". Anything else is quoted through SqlLiteral: "1,5" becomes '1,5' because Float
        /// does not allow thousands separators, and blank input becomes ''.
        /// </summary>
        private static string SqlNumber(string value)
        {
            string text = (value ?? "").Trim();
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return text;
            return "'" + SqlLiteral(text) + "'";
        }
    }
}
