/*
 * Builds the text of one SQL UPDATE statement for a ThuaDat row from the current values of the
 * form's controls, without running it. Area boxes are parsed as numbers, rounded to one decimal
 * place and printed with invariant culture. Every other control adds one "column = value"
 * fragment: blank input becomes NULL, and text is put in single quotes with any embedded quote
 * doubled. Whether txtMDSD is visible decides which of two column layouts the MDSD, NguonGoc and
 * HanSuDung controls fill, and the columns of the other layout are set to NULL. The finished
 * statement is stored in the form's strsql field and also returned, and its WHERE clause finds the
 * row by GlobalDefining.strMaXa and the form's intSH_BD and intMa_Thua fields.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using DevComponents.DotNetBar;
using LIS.Components;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Precondition: cboHinhThucSoHuu and cboLoaiThuTuc must each have a selected value, and
        /// intSH_BD and intMa_Thua must already hold the key of the row being edited. Every
        /// fragment after the first starts with ", ", so a new column can be appended anywhere
        /// after Dien_Tich as long as its fragment keeps that leading comma.
        /// </summary>
        private string cField_Update_To_Database()
        {
            // All five areas start at 0.0. double.TryParse also sets its out value to 0 when
            // parsing fails, so blank or non-numeric text becomes 0 rather than raising an error.
            double curThua_DienTichTho = 0.0;
            double curDienTichChinhLyTho = 0.0;
            double curThua_DienTichKhongThoTrenGCNTho = 0.0;
            double curThua_DienTich2Tho = 0.0;
            double curThua_DienTichPhapLyTho = 0.0;
            // Parsing uses the current culture, but output uses invariant culture. For example,
            // under a culture whose decimal separator is a comma, "120,46" parses to 120.46,
            // rounds to 120.5 and is written as 120.5, so no comma ever appears inside a number in
            // the SQL.
            double.TryParse(txtThua_DienTich.Text.Trim(), out curThua_DienTichTho);
            bool ts1 = double.TryParse(txtDienTichTho.Text.Trim(), out curDienTichChinhLyTho);
            bool ts2 = double.TryParse(txtGCNCap_DienTichTho.Text.Trim(), out curThua_DienTichKhongThoTrenGCNTho);
            double.TryParse(txtThua_DienTich2Tho.Text.Trim(), out curThua_DienTich2Tho);
            bool ts3 = double.TryParse(txtDienTichPhapLyTho.Text.Trim(), out curThua_DienTichPhapLyTho);
            // Each value is rounded to one decimal place before it is printed. For example, 85.04
            // becomes 85.0, which invariant ToString prints as "85".
            curThua_DienTichTho = Math.Round(curThua_DienTichTho, 1);
            curDienTichChinhLyTho = Math.Round(curDienTichChinhLyTho, 1);
            curThua_DienTichKhongThoTrenGCNTho = Math.Round(curThua_DienTichKhongThoTrenGCNTho, 1);
            curThua_DienTich2Tho = Math.Round(curThua_DienTich2Tho, 1);
            curThua_DienTichPhapLyTho = Math.Round(curThua_DienTichPhapLyTho, 1);
            // This line assigns rather than appends, so any text left in strsql by an earlier call
            // is discarded. Dien_Tich is the only fragment without a leading comma, so it must
            // remain the first SET item. It is written in quotes, while DienTichPhapLy on the next
            // line is a bare number.
            strsql = "Update ThuaDat Set Dien_Tich = '" + curThua_DienTichTho.ToString(CultureInfo.InvariantCulture) + "'";
            strsql += ", DienTichPhapLy = " + curThua_DienTichPhapLyTho.ToString(CultureInfo.InvariantCulture) + "";
            long nMaThua = 0;
            // Input that parses as a long is written as a bare number, and anything else is
            // quoted. For example, "125" gives Ma_Thua = 125, while "125a" gives Ma_Thua = '125a'.
            // The WHERE clause uses intMa_Thua, not this box, so the row is found by its stored
            // number and can be given a new one here.
            if (long.TryParse(txtThua.Text.Trim(), out nMaThua))
            {
                strsql += ", Ma_Thua = " + nMaThua + "";
            }
            else
            {
                strsql += ", Ma_Thua = '" + txtThua.Text.Trim().Replace("'", "''") + "'";
            }
            // Non-empty text is quoted with embedded quotes doubled, so a'b is written as 'a''b'.
            // Empty text writes NULL.
            if (cboDiaDanh.Text != "")
            {
                strsql += ",  Dia_Danh = '" + cboDiaDanh.Text.Replace("'", "''") + "'";
            }
            else
            {
                strsql += ",  Dia_Danh = null ";
            }
            // A blank MDSD combo writes the fixed pair 'BCS' and '55'. Otherwise both codes come
            // from cGetLastIndex and getMa_LDcua2SuDung, and their return values are placed
            // between quotes exactly as returned.
            if (cboMDSD.Text.Trim() != "")
            {
                strsql += ", Ma_MDSD = '" + cGetLastIndex() + "'";
                strsql += ", Ma_LD = '" + getMa_LDcua2SuDung() + "'";
            }
            else
            {
                strsql += ", Ma_MDSD = 'BCS', Ma_LD = '55'  ";
            }
            // MDSDKiemKe and MDSDQuyHoach, on the next block, follow the same rule: the helper's
            // result when the combo text is not blank, and NULL otherwise.
            if (cboMDSDKiemKe.Text.Trim() != "")
            {
                strsql += ", MDSDKiemKe = '" + cGetMDSDKiemKe() + "'";
            }
            else
            {
                strsql += ", MDSDKiemKe = null ";
            }
            if (cboMDSDQuyHoach.Text.Trim() != "")
            {
                strsql += ", MDSDQuyHoach = '" + cGetMDSDQuyHoach() + "'";
            }
            else
            {
                strsql += ", MDSDQuyHoach = null ";
            }
            // When txtMDSD is hidden, cboMDSDChiTiet fills MDSDChiTiet, cboHanMDSD fills HanSuDung
            // and txtNguonGoc fills NguonGocTat. The columns used only by the other layout are
            // forced to NULL, which clears anything saved under that layout. DienTichTho is not
            // written in this branch, so it keeps its stored value.
            if (!txtMDSD.Visible)
            {
                if (cboMDSDChiTiet.Text.Trim() != "")
                {
                    strsql += ", MDSDChiTiet = '" + cboMDSDChiTiet.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", MDSDChiTiet = null ";
                }
                strsql += ",  MDSDDatO = null ";
                strsql += ",  MDSDChiTiet2 = null ";
                if (cboHanMDSD.Text.Trim() != "")

                {
                    strsql += ", HanSuDung = '" + cboHanMDSD.Text.Replace("'", "''") + "'";

                }
                else
                {
                    strsql += ", HanSuDung = null";
                }
                if (cbNguonGoc_SDDat.Text.Trim() != "")
                {
                    strsql += ", NguonGoc = '" + cbNguonGoc_SDDat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", NguonGoc = null";
                }
                if (txtNguonGoc.Text != "")
                {
                    strsql += ",  NguonGocTat = '" + txtNguonGoc.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ",  NguonGocTat = null ";
                }
                // These five columns, together with MDSDDatO and MDSDChiTiet2 above, are exactly
                // the ones the visible-layout branch fills, so all of them are nulled together.
                strsql += ",  NguonGocDatO = null ";
                strsql += ",  NguonGocTat2 = null ";
                strsql += ",  HanSuDungDatO = null ";
                strsql += ",  HanSuDung2 = null ";
                strsql += ",  DienTich2 = null ";
            }
            else
            {
                // When txtMDSD is visible, cboMDSDChiTiet moves to MDSDDatO and cboMDSDChiTietTat
                // takes over MDSDChiTiet. In the same way, cboHanMDSD moves to HanSuDungDatO and
                // cboHanMDSDTat takes over HanSuDung, and txtNguonGoc moves to NguonGocDatO while
                // txtNguonGocTat fills NguonGocTat.
                if (cboMDSDChiTiet.Text.Trim() != "")
                {
                    strsql += ", MDSDDatO = '" + cboMDSDChiTiet.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", MDSDDatO = null ";
                }
                if (cboMDSDChiTietTat.Text.Trim() != "")
                {
                    strsql += ", MDSDChiTiet = '" + cboMDSDChiTietTat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", MDSDChiTiet = null ";
                }
                if (cboMDSDChiTiet2.Text.Trim() != "")
                {
                    strsql += ", MDSDChiTiet2 = '" + cboMDSDChiTiet2.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", MDSDChiTiet2 = null ";
                }
                // NguonGoc comes from cbNguonGoc_SDDat in both branches, so that column does not
                // depend on which layout is active.
                if (cbNguonGoc_SDDat.Text.Trim() != "")
                {
                    strsql += ", NguonGoc = '" + cbNguonGoc_SDDat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", NguonGoc = null";
                }
                if (txtNguonGoc.Text != "")
                {
                    strsql += ",  NguonGocDatO = '" + txtNguonGoc.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ",  NguonGocDatO = null ";
                }
                if (txtNguonGocTat.Text != "")
                {
                    strsql += ",  NguonGocTat = '" + txtNguonGocTat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ",  NguonGocTat = null ";
                }
                if (cboNguonGocTat2.Text != "")
                {
                    strsql += ",  NguonGocTat2 = '" + cboNguonGocTat2.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ",  NguonGocTat2 = null ";
                }
                if (cboHanMDSD.Text != "")
                {
                    strsql += ",  HanSuDungDatO = '" + cboHanMDSD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ",  HanSuDungDatO = null ";
                }
                if (cboHanMDSDTat.Text.Trim() != "")
                {
                    strsql += ", HanSuDung = '" + cboHanMDSDTat.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", HanSuDung = null";
                }
                if (cboHanMDSDTat2.Text.Trim() != "")
                {
                    strsql += ", HanSuDung2 = '" + cboHanMDSDTat2.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strsql += ", HanSuDung2 = null";
                }
                // Whether this is blank is decided from the text, but the value written is the
                // parsed and rounded number. Non-numeric text therefore writes 0 rather than NULL,
                // and "12.34" is written as 12.3 with no quotes.
                if (txtDienTichTho.Text.Trim() != "")
                {
                    strsql += ", DienTichTho = " + curDienTichChinhLyTho.ToString(CultureInfo.InvariantCulture) + " ";
                }
                else
                {
                    strsql += ", DienTichTho = null";
                }
                // DienTich2 follows the same rule as DienTichTho: NULL only for blank text,
                // otherwise the rounded parse result, which is 0 for text that is not a number.
                if (txtThua_DienTich2Tho.Text.Trim() != "")
                {
                    strsql += ", DienTich2 = " + curThua_DienTich2Tho.ToString(CultureInfo.InvariantCulture) + " ";
                }
                else
                {
                    strsql += ", DienTich2 = null";
                }
            }
            // From here on both layouts write the same columns. Each text box is trimmed, blank
            // becomes NULL, and anything else becomes a quoted literal with embedded quotes
            // doubled. This applies even to number-like columns such as DienTichCu and
            // DienTichThoCu.
            if (txtMDSDCu.Text.Trim() != "")
            {
                strsql += ", MDSDCu = '" + txtMDSDCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", MDSDCu = null";
            }
            if (txtToCu.Text.Trim() != "")
            {
                strsql += ", ToCu = '" + txtToCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ToCu = null";
            }
            if (txtThuaCu.Text.Trim() != "")
            {
                strsql += ", ThuaCu = '" + txtThuaCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ThuaCu = null";
            }
            if (txtThuaSoCu.Text.Trim() != "")
            {
                strsql += ", ThuaSo = '" + txtThuaSoCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ThuaSo = null";
            }
            if (txtDienTichCu.Text.Trim() != "")
            {
                strsql += ", DienTichCu = '" + txtDienTichCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", DienTichCu = null";
            }
            if (txtTenChuCu.Text.Trim() != "")
            {
                strsql += ", NguoiSDCu = '" + txtTenChuCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", NguoiSDCu = null";
            }
            if (txtDiaChiCu.Text.Trim() != "")
            {
                strsql += ", DiaChiCu = '" + txtDiaChiCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", DiaChiCu = null";
            }
            if (txtDiaChiChungThuCu.Text.Trim() != "")
            {
                strsql += ", DiaChiChuCu = '" + txtDiaChiChungThuCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", DiaChiChuCu = null";
            }
            if (txtGiayToNguonGoc.Text.Trim() != "")
            {
                strsql += ", GiayToVeNguonGoc = '" + txtGiayToNguonGoc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", GiayToVeNguonGoc = null";
            }
            // Date controls are written as their displayed Text, not as converted date values, so
            // how the date is read depends on the database accepting that text format.
            if (dtpNgayThayDoi.Text.Trim() != "")
            {
                strsql += ", NgayThayDoiSuDungDat = '" + dtpNgayThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", NgayThayDoiSuDungDat = null";
            }
            if (txtHanCheQuyen.Text.Trim() != "")
            {
                strsql += ", HanCheQSDD = '" + txtHanCheQuyen.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", HanCheQSDD = null";
            }
            if (txtHanCheQSDThuaLienKe.Text.Trim() != "")
            {
                strsql += ", HanCheQSDThuaLienKe = '" + txtHanCheQSDThuaLienKe.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", HanCheQSDThuaLienKe = null";
            }
            if (txtSoPhatHanhCu.Text.Trim() != "")
            {
                strsql += ", SoPhatHanhCu = '" + txtSoPhatHanhCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", SoPhatHanhCu = null";
            }
            if (txtSoVaoSoCu.Text.Trim() != "")
            {
                strsql += ", SoVaoSoGCNCu = '" + txtSoVaoSoCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", SoVaoSoGCNCu = null";
            }
            if (txtNgayCapCu.Text.Trim() != "")
            {
                strsql += ", NgayCapCu = '" + txtNgayCapCu.Text.Trim().Replace("'", "''") + "'";

            }
            else
            {
                strsql += ", NgayCapCu = null";
            }
            if (txtCQCapCu.Text.Trim() != "")
            {
                strsql += ", CoQuanCapCu = '" + txtCQCapCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", CoQuanCapCu = null";
            }
            if (txtNamXDCu.Text.Trim() != "")
            {
                strsql += ", NamThanhLapBDCu = '" + txtNamXDCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", NamThanhLapBDCu = null";
            }
            if (txtLyDo.Text.Trim() != "")
            {
                strsql += ", LyDo = '" + txtLyDo.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", LyDo = null";
            }
            if (txtChuaDuDieuKien.Text.Trim() != "")
            {
                strsql += ", ChuaDuDieuKien = '" + txtChuaDuDieuKien.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ChuaDuDieuKien = null";
            }
            if (txtGiayToKemTheo.Text.Trim() != "")
            {
                strsql += ", GiayToKemTheo = '" + txtGiayToKemTheo.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", GiayToKemTheo = null";
            }
            if (txtQuaTrinhThayDoi.Text.Trim() != "")
            {
                strsql += ", QuaTrinhThayDoi = '" + txtQuaTrinhThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", QuaTrinhThayDoi = null";
            }
            if (txtSoPhatHanhGCN.Text.Trim() != "")
            {
                strsql += ", SoPhatHanhGCN = '" + txtSoPhatHanhGCN.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", SoPhatHanhGCN = null";
            }
            if (dtpNgayDangKy.Text.Trim() != "")
            {
                strsql += ", NgayDangKyLanDau = '" + dtpNgayDangKy.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", NgayDangKyLanDau = null";
            }
            if (dtpNgayCapGCN.Text.Trim() != "")
            {
                strsql += ", NgayCapGCN = '" + dtpNgayCapGCN.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", NgayCapGCN = null";
            }
            if (txtNgayVaoSoBia.Text.Trim() != "")
            {
                strsql += ", NgayVaoSoDiaChinh = '" + txtNgayVaoSoBia.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", NgayVaoSoDiaChinh = null";
            }
            if (txtSoGCN.Text.Trim() != "")
            {
                strsql += ", SoGCN = '" + txtSoGCN.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", SoGCN = null";
            }
            // SoHoSoGoc is written only when the trimmed text parses as a non-zero long. "0",
            // "abc" or a number too large for a long all leave 0 and write NULL. The original
            // trimmed text is what gets written, so "00123" keeps its leading zeros even though it
            // parsed as 123. Because a successful parse means the text holds only digits and an
            // optional sign, no quote doubling is done.
            if (txtSoHoSoGoc.Text.Trim() != "")
            {
                long nSoHSTamThoi = 0;
                bool ts4 = long.TryParse(txtSoHoSoGoc.Text.Trim(), out nSoHSTamThoi);
                if (nSoHSTamThoi != 0)
                {
                    strsql += ", SoHoSoGoc = '" + txtSoHoSoGoc.Text.Trim() + "'";
                }
                else
                {
                    strsql += ", SoHoSoGoc = null";
                }
            }
            else
            {
                strsql += ", SoHoSoGoc = null";
            }
            if (txtGhiChu.Text.Trim() != "")
            {
                strsql += ", GhiChu = '" + txtGhiChu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", GhiChu = null";
            }
            if (txtThoiDiemBienDong.Text.Trim() != "")
            {
                strsql += ", ThoiDiemBienDong = '" + txtThoiDiemBienDong.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ThoiDiemBienDong = null";
            }
            if (txtThoiDiemSuDungDat.Text.Trim() != "")
            {
                strsql += ", ThoiDiemSuDungDat = '" + txtThoiDiemSuDungDat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ThoiDiemSuDungDat = null";
            }
            if (txtDienTichThoCu.Text.Trim() != "")
            {
                strsql += ", DienTichThoCu = '" + txtDienTichThoCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", DienTichThoCu = null";
            }
            if (txtHanSuDungCu.Text.Trim() != "")
            {
                strsql += ", HanSuDungCu = '" + txtHanSuDungCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", HanSuDungCu = null";
            }
            if (txtChuyenMotPhanDT.Text.Trim() != "")
            {
                strsql += ", ChuyenMotPhanDT = '" + txtChuyenMotPhanDT.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ChuyenMotPhanDT = null";
            }
            if (txtThuaCuTach.Text.Trim() != "")
            {
                strsql += ", ThuaCuTach = '" + txtThuaCuTach.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", ThuaCuTach = null";
            }
            if (txtCanCuPhapLy.Text.Trim() != "")
            {
                strsql += ", CanCuPhapLy = '" + txtCanCuPhapLy.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", CanCuPhapLy = null";
            }
            if (txtNghiaVuTaiChinh.Text.Trim() != "")
            {
                strsql += ", NghiaVuTaiChinh = '" + txtNghiaVuTaiChinh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", NghiaVuTaiChinh = null";

            }
            // The emptiness test reads the combo's Text, but the value written is its
            // SelectedValue. Empty text writes '11'. If there is text but nothing is selected,
            // Convert.ToString(null) returns an empty string and '' is written.
            if (cboMa_Loai_GCN.Text != "")
            {
                strsql += ", MSLoaiGCN = '" + Convert.ToString(cboMa_Loai_GCN.SelectedValue).Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", MSLoaiGCN = '11'";
            }
            // Unlike the previous combo, this test checks SelectedValue itself, so text typed
            // without a matching selection still writes NULL.
            if (cboTenDot.SelectedValue != null)
            {
                strsql += ", MSDotDangKy = '" + Convert.ToString(cboTenDot.SelectedValue).Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", MSDotDangKy = null  ";
            }
            // The comparison is exact and case-sensitive. "CH" gives DonViCap 0, "CT" gives 1, and
            // any other non-empty text, such as "ch", gives 2. When the combo is empty, NoiCapGCN
            // becomes NULL and DonViCap is left out, so it keeps its stored value.
            if (cboNoiCap.Text != "")
            {
                strsql += ", NoiCapGCN = '" + cboNoiCap.Text.Replace("'", "''") + "'";
                if (cboNoiCap.Text == "CH")
                {
                    strsql += ", DonViCap = 0 ";
                }
                else if (cboNoiCap.Text == "CT")
                {
                    strsql += ", DonViCap = 1 ";
                }
                else
                {
                    strsql += ", DonViCap = 2 ";
                }
            }
            else
            {
                strsql += ", NoiCapGCN = null ";
            }
            // MaVach here, and MaVachCu in the next block, use the same rule as SoHoSoGoc: the
            // trimmed text is written only if it parses as a non-zero long, and NULL is written
            // otherwise.
            if (txtMaVach.Text.Trim() != "")
            {
                long nMaVach = 0;
                bool ts5 = long.TryParse(txtMaVach.Text.Trim(), out nMaVach);
                if (nMaVach != 0)
                {
                    strsql += ", MaVach = '" + txtMaVach.Text.Trim() + "'";
                }
                else
                {
                    strsql += ", MaVach = null";
                }
            }
            else
            {
                strsql += ", MaVach = null";
            }
            if (txtMaVachCu.Text.Trim() != "")
            {
                long nMaVachCu = 0;
                bool ts6 = long.TryParse(txtMaVachCu.Text.Trim(), out nMaVachCu);
                if (nMaVachCu != 0)
                {
                    strsql += ", MaVachCu = '" + txtMaVachCu.Text.Trim() + "'";
                }
                else
                {
                    strsql += ", MaVachCu = null";
                }
            }
            else
            {
                strsql += ", MaVachCu = null";
            }
            // bool.ToString() produces True or False without quotes, so these three columns depend
            // on the database accepting those words as literals. TachHop, just below, is written
            // as 1 or 0 instead.
            strsql += ", DuDieuKienCapGiay = " + cbDuDieuKienCapGiay.Checked.ToString();
            strsql += ", DaDangKy = " + chkDaDangKy.Checked.ToString();
            strsql += ", KhuDanCu = " + chkKhuDanCu.Checked.ToString();
            if (chkTachHop.Checked)
            {
                strsql += ", TachHop = 1 ";
            }
            else
            {
                strsql += ", TachHop = 0 ";
            }
            if (txtKyHieuBD.Text != "")
            {
                strsql += ", KyHieuBienDong = '" + txtKyHieuBD.Text.Replace("'", "''") + "'";
            }
            else
            {
                strsql += ", KyHieuBienDong = null ";
            }
            // SuDungChung and MucDichChinh take the return values of ckbSuDungChung and
            // ckbMucDichChung, quoted exactly as returned.
            strsql += ", SuDungChung = '" + ckbSuDungChung() + "'";
            strsql += ", MucDichChinh = '" + ckbMucDichChung() + "'";
            // SelectedValue.ToString() is written without quotes. A null SelectedValue throws
            // NullReferenceException here, before the WHERE clause is added.
            strsql += ", HinhThucSoHuu = " + cboHinhThucSoHuu.SelectedValue.ToString();
            strsql += ", LoaiDon = " + cboLoaiThuTuc.SelectedValue.ToString();
            // The leading spaces keep Where apart from the last fragment, which can end without a
            // space. ma_Xa is compared as quoted text, while SH_BD and Ma_Thua are compared as
            // bare numbers from the form's stored key.
            strsql += "  Where ma_Xa = '" + Components.GlobalDefining.strMaXa + "' and SH_BD = " + intSH_BD + " and Ma_Thua = " + intMa_Thua + "";
            // The returned string is the same text now held in the strsql field.
            return strsql;
        }
    }
}
