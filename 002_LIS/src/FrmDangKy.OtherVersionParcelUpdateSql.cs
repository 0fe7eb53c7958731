/*
 * Builds one SQLite UPDATE statement for a ThuaDat row from the form's controls and returns it,
 * also leaving it in the shared strSql field. Area boxes are parsed and rounded to one decimal,
 * and text boxes are trimmed with single quotes doubled. Empty inputs become SQL null, and a few
 * columns fall back to fixed codes. Whether chkTachThuat is visible decides which use, origin,
 * term and area columns the description boxes fill. The row is found through
 * GlobalDefining.strMaXa, intSoHSo and strOldThua, so those must still describe the edited row
 * when this runs; the method builds text only and executes nothing.
 */
#define TRACE
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SQLite;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Assembles the SET list column by column. Each optional column gets either the escaped
        /// control text or the literal null, so every branch still emits its column and the
        /// comma-separated list stays well formed. The code is obtained from GetMaMDSD, Ma_LD from
        /// Generate_Station, and the two plan/inventory codes, SuDungChung and MucDichChinh from
        /// the other helper methods. The finished statement is both stored in strSql and returned.
        /// </summary>
        private string CaptureMapInforFrm4() {
            double dientichluat = 0;
            double dientichcn = 0;
            double dientichtho = 0;
            double dientichpl = 0;
            double dientichphaply = 0;
            // TryParse uses the current culture and sets the value to 0 on failure, so a blank or
            // non-numeric box quietly becomes 0 rather than raising an error.
            double.TryParse(txtDienTich.Text.Trim(), out dientichluat);
            double.TryParse(txtDienTich_CN.Text.Trim(), out dientichcn);
            double.TryParse(txtDTThoCu.Text.Trim(), out dientichtho);
            double.TryParse(txtDienTich_PL.Text.Trim(), out dientichpl);
            double.TryParse(txtDienTichPhapLy.Text.Trim(), out dientichphaply);
            // Math.Round with a digit count rounds halves to even, so 12.25 becomes 12.2 and 12.35
            // becomes 12.4.
            dientichluat = Math.Round(dientichluat, 1);
            dientichcn = Math.Round(dientichcn, 1);
            dientichtho = Math.Round(dientichtho, 1);
            dientichpl = Math.Round(dientichpl, 1);
            dientichphaply = Math.Round(dientichphaply, 1);

            // Plain assignment, not +=, discards whatever strSql held before. Dien_Tich is
            // formatted with the current culture and quoted, while DienTichPhapLy on the next line
            // always uses a dot and is written as a bare number; for example, 1234.5 gives
            // '1234.5' under an invariant-style culture.
            strSql = "Update ThuaDat Set Dien_Tich = '" + dientichluat + "'";
            strSql += ", DienTichPhapLy = " + dientichphaply.ToString(CultureInfo.InvariantCulture);
            // Ma_Thua may be changed here, because the WHERE clause at the end matches on
            // strOldThua rather than on this new value.
            strSql = strSql + ", Ma_Thua = '" + txtMa_Thua.Text.Trim().Replace("'", "''") + "'";
            // The test and the written value use the untrimmed text here, so a box holding only
            // spaces is stored as spaces rather than null.
            if (txtDia_Danh.Text != "")
            {
                strSql = strSql + ",  Dia_Danh = '" + txtDia_Danh.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSql += ",  Dia_Danh = null ";
            }
            // With a use chosen, Ma_LD comes from Generate_Station and falls back to '55' when
            // that returns an empty string; with no use chosen, both codes get the fixed pair
            // 'BCS' and '55'.
            if (cboMDSD.Text.Trim() != "")
            {
                strSql = strSql + ", Ma_MDSD = '" + GetMaMDSD() + "'";
                string strMaLD = Generate_Station();
                if (strMaLD != "")
                {
                    strSql = strSql + ", Ma_LD = '" + strMaLD + "' ";
                }
                else
                {
                    strSql += ", Ma_LD = '55' ";
                }
            }
            else
            {
                strSql += ", Ma_MDSD = 'BCS', Ma_LD = '55'  ";
            }

            if (cboKiemKeMDSD.Text.Trim() != "")
            {
                strSql = strSql + ", MDSDKiemKe = '" + GetMaMDSDKiemKe() + "'";
            }
            else
            {
                strSql += ", MDSDKiemKe = null ";
            }

            if (cboQuyHoachMDSD.Text.Trim() != "")
            {
                strSql = strSql + ", MDSDQuyHoach = '" + GetMaMDSDQuyHoach() + "'";
            }
            else
            {
                strSql += ", MDSDQuyHoach = null ";
            }

            // When chkTachThuat is hidden, the single-purpose columns are filled and every split
            // column (MDSDDatO, MDSDChiTiet2, NguonGocDatO, NguonGocTat2, HanSuDungDatO,
            // HanSuDung2, DienTich2) is cleared to null. DienTichTho is not mentioned in this
            // branch, so its stored value is left unchanged.
            if (!chkTachThuat.Visible)
            {
                if (txtMoTa.Text.Trim() != "")
                {
                    strSql = strSql + ", MDSDChiTiet = '" + txtMoTa.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", MDSDChiTiet = null ";
                }
                strSql += ",  MDSDDatO = null ";
                strSql += ",  MDSDChiTiet2 = null ";
                // In this branch txtTGianSD feeds HanSuDung; in the other branch the same box
                // feeds HanSuDungDatO and HanSuDung comes from txtThoiHan10y instead.
                if (txtTGianSD.Text.Trim() != "")
                {
                    strSql = strSql + ", HanSuDung = '" + txtTGianSD.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", HanSuDung = null";
                }
                if (cboNguonGoc.Text.Trim() != "")
                {
                    strSql = strSql + ", NguonGoc = '"
                                    + cboNguonGoc.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", NguonGoc = null";
                }
                // Emptiness is tested on the untrimmed text, so whitespace-only input reaches the
                // else-free branch and is stored trimmed as an empty string.
                if (txtNguonDat.Text != "")
                {
                    strSql = strSql + ",  NguonGocTat = '" + txtNguonDat.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ",  NguonGocTat = null ";
                }
                strSql += ",  NguonGocDatO = null ";
                strSql += ",  NguonGocTat2 = null ";
                strSql += ",  HanSuDungDatO = null ";
                strSql += ",  HanSuDung2 = null ";
                strSql += ",  DienTich2 = null ";
            }
            else
            {
                // In the split layout txtMoTa goes to MDSDDatO, txtMoTa10y to MDSDChiTiet and
                // txtMoTa5y to MDSDChiTiet2.
                if (txtMoTa.Text.Trim() != "")
                {
                    strSql = strSql + ", MDSDDatO = '" + txtMoTa.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", MDSDDatO = null ";
                }
                if (txtMoTa10y.Text.Trim() != "")
                {
                    strSql = strSql + ", MDSDChiTiet = '" + txtMoTa10y.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", MDSDChiTiet = null ";
                }
                if (txtMoTa5y.Text.Trim() != "")
                {
                    strSql = strSql + ", MDSDChiTiet2 = '" + txtMoTa5y.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", MDSDChiTiet2 = null ";
                }
                if (cboNguonGoc.Text.Trim() != "")
                {
                    strSql = strSql + ", NguonGoc = '"
                                    + cboNguonGoc.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", NguonGoc = null";
                }
                // txtNguonDat fills NguonGocDatO, and it is written without Trim here, unlike the
                // hidden-layout branch that trims it into NguonGocTat.
                if (txtNguonDat.Text != "")
                {
                    strSql = strSql + ",  NguonGocDatO = '" + txtNguonDat.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ",  NguonGocDatO = null ";
                }
                // The 5y and 10y origin boxes map to NguonGocTat and NguonGocTat2 respectively.
                if (txtNguonDat5y.Text != "")
                {
                    strSql = strSql + ",  NguonGocTat = '" + txtNguonDat5y.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ",  NguonGocTat = null ";
                }
                if (txtNguonDat10y.Text != "")
                {
                    strSql = strSql + ",  NguonGocTat2 = '" + txtNguonDat10y.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ",  NguonGocTat2 = null ";
                }
                if (txtTGianSD.Text != "")
                {
                    strSql = strSql + ",  HanSuDungDatO = '" + txtTGianSD.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ",  HanSuDungDatO = null ";
                }
                if (txtThoiHan10y.Text.Trim() != "")
                {
                    strSql = strSql + ", HanSuDung = '" + txtThoiHan10y.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", HanSuDung = null";
                }
                if (txtThoiHan5y.Text.Trim() != "")
                {
                    strSql = strSql + ", HanSuDung2 = '" + txtThoiHan5y.Text.Replace("'", "''") + "'";
                }
                else
                {
                    strSql += ", HanSuDung2 = null";
                }
                // The column is set from the parsed number only when the box has text. Non-numeric
                // text like "abc" failed TryParse above and is written as 0, not null.
                if (txtDTThoCu.Text.Trim() != "")
                {
                    strSql = strSql + ", DienTichTho = " + dientichtho.ToString(CultureInfo.InvariantCulture) + " ";
                }
                else
                {
                    strSql += ", DienTichTho = null";
                }
                // DienTich2 takes the rounded value from txtDienTich_CN, written with invariant
                // formatting; for example, 45.67 becomes 45.7.
                if (txtDienTich_CN.Text.Trim() != "")
                {
                    strSql = strSql + ", DienTich2 = " + dientichcn.ToString(CultureInfo.InvariantCulture) + " ";
                }
                else
                {
                    strSql += ", DienTich2 = null";
                }
            }
            // Thong Tin Luu Tru
            if (txtMDSDCu.Text.Trim() != "")
            {
                strSql = strSql + ", MDSDCu = '" + txtMDSDCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", MDSDCu = null";
            }
            if (txtSoTo_Cu.Text.Trim() != "")
            {
                strSql = strSql + ", ToCu = '" + txtSoTo_Cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ToCu = null";
            }
            if (txtSoThua_Cu.Text.Trim() != "")
            {
                strSql = strSql + ", ThuaCu = '" + txtSoThua_Cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ThuaCu = null";
            }
            // txtSoTo_Cu2 is written to the ThuaSo column.
            if (txtSoTo_Cu2.Text.Trim() != "")
            {
                strSql = strSql + ", ThuaSo = '" + txtSoTo_Cu2.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ThuaSo = null";
            }
            if (txtDienTich_Cu.Text.Trim() != "")
            {
                strSql = strSql + ", DienTichCu = '" + txtDienTich_Cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", DienTichCu = null";
            }
            if (txtTenNguoiSDCu.Text.Trim() != "")
            {
                strSql = strSql + ", NguoiSDCu = '" + txtTenNguoiSDCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NguoiSDCu = null";
            }

            if (txtDiaChiCu.Text.Trim() != "")
            {
                strSql = strSql + ", DiaChiCu = '" + txtDiaChiCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", DiaChiCu = null";
            }

            if (txtDiaChiChuCu.Text.Trim() != "")
            {
                strSql = strSql + ", DiaChiChuCu = '" + txtDiaChiChuCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", DiaChiChuCu = null";
            }

            if (txtGiayToKeKhai.Text.Trim() != "")
            {
                strSql = strSql + ", GiayToVeNguonGoc = '" + txtGiayToKeKhai.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", GiayToVeNguonGoc = null";
            }
            if (txtNgayThayDoi_MDSD.Text.Trim() != "")
            {
                strSql = strSql + ", NgayThayDoiSuDungDat = '" + txtNgayThayDoi_MDSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NgayThayDoiSuDungDat = null";
            }

            // txtNguoiSDCu is written to HanCheQSDD, while the previous user's name comes from
            // txtTenNguoiSDCu on NguoiSDCu above.
            if (txtNguoiSDCu.Text.Trim() != "")
            {
                strSql = strSql + ", HanCheQSDD = '" + txtNguoiSDCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", HanCheQSDD = null";
            }

            if (txtHanCheThuaLienKe.Text.Trim() != "")
            {
                strSql = strSql + ", HanCheQSDThuaLienKe = '" + txtHanCheThuaLienKe.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", HanCheQSDThuaLienKe = null";
            }
            if (txtSoPhatHanhCu.Text.Trim() != "")
            {
                strSql = strSql + ", SoPhatHanhCu = '" + txtSoPhatHanhCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", SoPhatHanhCu = null";
            }
            if (txtSoGCNCu.Text.Trim() != "")
            {
                strSql = strSql + ", SoVaoSoGCNCu = '" + txtSoGCNCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", SoVaoSoGCNCu = null";
            }
            if (txtNgayCapCu.Text.Trim() != "")
            {
                strSql = strSql + ", NgayCapCu = '" + txtNgayCapCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NgayCapCu = null";
            }
            if (txtCoQuanCapCu.Text.Trim() != "")
            {
                strSql = strSql + ", CoQuanCapCu = '" + txtCoQuanCapCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", CoQuanCapCu = null";
            }
            if (txtNamThanhLapBienDongCu.Text.Trim() != "")
            {
                strSql = strSql + ", NamThanhLapBDCu = '" + txtNamThanhLapBienDongCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NamThanhLapBDCu = null";
            }
            if (txtLyDo.Text.Trim() != "")
            {
                strSql = strSql + ", LyDo = '" + txtLyDo.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", LyDo = null";
            }

            // txtYKienNSDD is written to the ChuaDuDieuKien column.
            if (txtYKienNSDD.Text.Trim() != "")
            {
                strSql = strSql + ", ChuaDuDieuKien = '" + txtYKienNSDD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ChuaDuDieuKien = null";
            }

            if (txtGiayToKemTheo.Text.Trim() != "")
            {
                strSql = strSql + ", GiayToKemTheo = '" + txtGiayToKemTheo.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", GiayToKemTheo = null";
            }

            if (txtQuaTrinhThayDoi.Text.Trim() != "")
            {
                strSql = strSql + ", QuaTrinhThayDoi = '" + txtQuaTrinhThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", QuaTrinhThayDoi = null";
            }
            if (txtSoPhatHanh.Text.Trim() != "")
            {
                strSql = strSql + ", SoPhatHanhGCN = '" + txtSoPhatHanh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", SoPhatHanhGCN = null";
            }
            if (txtNgayDangKyLanDau.Text.Trim() != "")
            {
                strSql = strSql + ", NgayDangKyLanDau = '" + txtNgayDangKyLanDau.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NgayDangKyLanDau = null";
            }
            if (txtNgayCapGCN.Text.Trim() != "")
            {
                strSql = strSql + ", NgayCapGCN = '" + txtNgayCapGCN.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NgayCapGCN = null";
            }
            if (txtNgayVaoSoDiaChinh.Text.Trim() != "")
            {
                strSql = strSql + ", NgayVaoSoDiaChinh = '" + txtNgayVaoSoDiaChinh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NgayVaoSoDiaChinh = null";
            }
            if (txtSoGCN.Text.Trim() != "")
            {
                strSql = strSql + ", SoGCN = '" + txtSoGCN.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", SoGCN = null";
            }
            // SoHoSoGoc is written only when the trimmed text parses as a 64-bit integer other
            // than zero. "42" gives '42', while "0", "abc" or "12a" give null. Because the value
            // is written only after a successful parse, the text holds just an optional sign and
            // digits, so it is not quote-escaped.
            if (txtSoHoSoGoc.Text.Trim() != "")
            {
                long intSHSGoc = 0;
                bool isNumber = Int64.TryParse(txtSoHoSoGoc.Text.Trim(), out intSHSGoc);
                if (intSHSGoc != 0)
                {
                    strSql = strSql + ", SoHoSoGoc = '" + txtSoHoSoGoc.Text.Trim() + "'";
                }
                else
                {
                    strSql += ", SoHoSoGoc = null";
                }
            }
            else
            {
                strSql += ", SoHoSoGoc = null";
            }
            if (txtGhiChu.Text.Trim() != "")
            {
                strSql = strSql + ", GhiChu = '" + txtGhiChu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", GhiChu = null";
            }
            if (txtThoiDiemBienDong.Text.Trim() != "")
            {
                strSql = strSql + ", ThoiDiemBienDong = '" + txtThoiDiemBienDong.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ThoiDiemBienDong = null";
            }
            if (txtThoiDiemSuDungDat.Text.Trim() != "")
            {
                strSql = strSql + ", ThoiDiemSuDungDat = '" + txtThoiDiemSuDungDat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ThoiDiemSuDungDat = null";
            }
            if (txtDienTichHoCu.Text.Trim() != "")
            {
                strSql = strSql + ", DienTichThoCu = '" + txtDienTichHoCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", DienTichThoCu = null";
            }
            if (txtThoiHanHoCu.Text.Trim() != "")
            {
                strSql = strSql + ", HanSuDungCu = '" + txtThoiHanHoCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", HanSuDungCu = null";
            }
            if (txtChuyenMotPhanDT.Text.Trim() != "")
            {
                strSql = strSql + ", ChuyenMotPhanDT = '" + txtChuyenMotPhanDT.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ChuyenMotPhanDT = null";
            }
            if (txtThuaChuyenTach.Text.Trim() != "")
            {
                strSql = strSql + ", ThuaCuTach = '" + txtThuaChuyenTach.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", ThuaCuTach = null";
            }
            if (txtCanCua.Text.Trim() != "")
            {
                strSql = strSql + ", CanCuPhapLy = '" + txtCanCua.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", CanCuPhapLy = null";
            }
            if (txtNghiaVuTaiChinh.Text.Trim() != "")
            {
                strSql = strSql + ", NghiaVuTaiChinh = '" + txtNghiaVuTaiChinh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", NghiaVuTaiChinh = null";
            }
            // SelectedValue is concatenated through its ToString, so the stored code is whatever
            // value member the combo box is bound to; with no selection the column is null.
            if (cboLanDangKy.SelectedValue != null)
                strSql = strSql + ", MSDotDangKy = '" + cboLanDangKy.SelectedValue + "'";
            else
            {
                strSql += ", MSDotDangKy = null  ";
            }
            // Both an empty box and typed text that matches no item give the fallback code '11'.
            if (cboLoaiGCN.Text != "")
            {
                if (cboLoaiGCN.SelectedValue != null)
                    strSql = strSql + ", MSLoaiGCN = '" + cboLoaiGCN.SelectedValue + "'";
                else
                    strSql += ", MSLoaiGCN = '11'";
            }
            else
            {
                strSql += ", MSLoaiGCN = '11'";
            }

            // The comparisons are exact and case-sensitive on the untrimmed text: "CH" sets
            // DonViCap 0, "CT" sets 1, and any other non-empty text sets 2. When the box is empty,
            // DonViCap is not in the SET list and keeps its stored value.
            if (cboNoiCapGiay.Text != "")
            {
                strSql = strSql + ", NoiCapGCN = '" + cboNoiCapGiay.Text.Replace("'", "''") + "'";
                if (cboNoiCapGiay.Text == "CH")
                {
                    strSql += ", DonViCap = 0 ";
                }
                else
                {
                    if (cboNoiCapGiay.Text == "CT")
                    {
                        strSql += ", DonViCap = 1 ";
                    }
                    else
                    {
                        strSql += ", DonViCap = 2 ";
                    }
                }
            }
            else
            {
                strSql += ", NoiCapGCN = null ";
            }
            // MaVach follows the same rule as SoHoSoGoc. The text is kept only if it parses to a
            // non-zero Int64, so "000" or a code with letters becomes null.
            if (txtBarCode.Text.Trim() != "")
            {
                long intBCode = 0;
                bool isNumber = Int64.TryParse(txtBarCode.Text.Trim(), out intBCode);
                if (intBCode != 0)
                {
                    strSql = strSql + ", MaVach = '" + txtBarCode.Text.Trim() + "'";
                }
                else
                {
                    strSql += ", MaVach = null";
                }
            }
            else
            {
                strSql += ", MaVach = null";
            }
            // MaVachCu applies the identical non-zero Int64 rule to txtBarCodeCu.
            if (txtBarCodeCu.Text.Trim() != "")
            {
                long intBCode = 0;
                bool isNumber = Int64.TryParse(txtBarCodeCu.Text.Trim(), out intBCode);
                if (intBCode != 0)
                {
                    strSql = strSql + ", MaVachCu = '" + txtBarCodeCu.Text.Trim() + "'";
                }
                else
                {
                    strSql += ", MaVachCu = null";
                }
            }
            else
            {
                strSql += ", MaVachCu = null";
            }
            // bool.ToString yields the bare words True or False, unquoted, for these three
            // columns, whereas TachHop below writes an explicit 1 or 0.
            strSql = strSql + ", DuDieuKienCapGiay = " + ckDuDieuKienCap.Checked.ToString();
            strSql = strSql + ", DaDangKy = " + ckDaNopHoSo.Checked.ToString();
            strSql = strSql + ", KhuDanCu = " + chkKhuDanCu.Checked.ToString();
            if (ckTachHop.Checked == true)
            {
                strSql += ", TachHop = 1 ";
            }
            else
            {
                strSql += ", TachHop = 0 ";
            }
            if (txtSoBDong.Text != "")
            {
                strSql = strSql + ", KyHieuBienDong = '" + txtSoBDong.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSql += ", KyHieuBienDong = null ";
            }

            // The strings returned by the two capture helpers are placed between quotes exactly as
            // returned.
            strSql = strSql + ", SuDungChung = '" + Capture_KeHoachSuDung() + "'";
            strSql = strSql + ", MucDichChinh = '" + Capture_MucDichSuDung() + "'";
            // Both combo boxes must have a selected item: SelectedValue is dereferenced directly,
            // so a null selection throws NullReferenceException before the statement is returned.
            // The values are written unquoted.
            strSql = strSql + ", HinhThucSoHuu = " + cboHinhThuc_Cap.SelectedValue.ToString();
            strSql = strSql + ", LoaiDon = " + cboHinhThuc_Nop.SelectedValue.ToString();
            // The row is located by the commune code, the intSoHSo number and the previous parcel
            // code strOldThua. This lets the SET list above rename Ma_Thua while the update still
            // finds the existing row.
            strSql = strSql + "  Where ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + intSoHSo + " and Ma_Thua = '" + Convert.ToString(strOldThua).Trim().Replace("'", "''") + "'";

            // The same string also remains in strSql, so a caller may read either one.
            return strSql;
        }
    }
}
