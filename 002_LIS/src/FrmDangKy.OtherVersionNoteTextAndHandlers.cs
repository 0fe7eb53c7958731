/*
 * Builds the land-use summary strings, durations and notes for the registration form, and handles
 * the form events that copy combo values into code boxes and move focus. Most builders parse the
 * same four duration boxes (main, separate, common, other) and append common or other parts only
 * while pnlTraiPhieu is visible. Text that is empty or does not parse counts as zero. Several
 * handlers run only once FirstLoadFrmDangKy is set, and they refresh txtMemNote from
 * NoiDungGhiChuThamChieu while rdoTamNgung is checked. DoiTuongSuDung(string) and
 * cboTinh_TextChanged both write the shared strTmp query field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.SoDoTho;
using LIS.XacNhanThayDoi;
using LIS.Components;
 
namespace LIS
{
    public partial class FrmDangKy : Form
    {

        /// <summary>
        /// Returns a two-slot array: slot 0 holds the duration when rdbLuaToi is checked, slot 1
        /// otherwise, so at most one slot is nonzero. Example with the panel visible and rdbLuaToi
        /// checked: main 5, separate 2, common 3, other 4 gives [2+3+4 = 9, 0]. With common 0 it
        /// gives [5+4 = 9, 0].
        /// </summary>
        private double[] GetThoiHanSoHuu()
        {
            // Both slots are overwritten before the return; the initial zeros are never returned
            // as they stand.
            double[] mThoiHanSoHuu = { 0,0 };
            double mThoiHanLua = 0;
            double mThoiHanRieng = 0;
            double mThoiHan = 0;
            double tmpDon = 0;
            double mThoiHanDat_LuaToi = 0;
            double mThoiHanDat_LuaLau = 0;
            // A failed TryParse leaves its output at 0, so blank or non-numeric boxes add nothing.
            // Parsing follows the current culture's decimal separator.
            double.TryParse(txtDHSDT_ThoiHan_Lua.Text.Trim(), out mThoiHanLua);
            double.TryParse(txtDHSDD_ThoiHan_Rieng.Text.Trim(), out mThoiHanRieng);
            double.TryParse(txtDHSDDK_ThoiHan_Chung.Text.Trim(), out mThoiHan);
            double.TryParse(txtDHSDT_ThoiHan_Khac.Text.Trim(), out tmpDon);
            if (rdbLuaToi.Checked)
            {
                mThoiHanDat_LuaToi = mThoiHanLua;
                mThoiHanDat_LuaLau = 0;
            }
            else
            {
                mThoiHanDat_LuaToi = 0;
                mThoiHanDat_LuaLau = mThoiHanLua;
            }
            if (pnlTraiPhieu.Visible)
            {
                // When a common duration exists, the main-box value is replaced by separate +
                // common rather than added to.
                if (mThoiHan > 0)
                {
                    if (rdbLuaToi.Checked)
                    {
                        mThoiHanDat_LuaToi = mThoiHanRieng;
                        mThoiHanDat_LuaToi += mThoiHan;
                    }
                    else
                    {
                        mThoiHanDat_LuaLau = mThoiHanRieng;
                        mThoiHanDat_LuaLau += mThoiHan;
                    }
                }
                // The other duration is added whether or not a common duration was present.
                if (tmpDon > 0)
                {
                    if (rdbLuaToi.Checked)
                        mThoiHanDat_LuaToi += tmpDon;
                    else
                        mThoiHanDat_LuaLau += tmpDon;
                }
            }
            mThoiHanSoHuu[0] = mThoiHanDat_LuaToi;
            mThoiHanSoHuu[1] = mThoiHanDat_LuaLau;
            return mThoiHanSoHuu;
        }

        /// <summary>
        /// Sums only the parts whose land-type code is exactly "ONT" or "ODT" (case-sensitive,
        /// after trimming), and returns 0 whenever the panel is hidden. Example: purpose ONT,
        /// separate 2, common 3 typed CLN, other 4 typed ODT gives 2 + 4 = 6.
        /// </summary>
        private double GetThoiHanThueDat()
        {
            double mThoiHanThueDat = 0;
            double mThoiHanLua = 0;
            double mThoiHanRieng = 0;
            double mThoiHan = 0;
            double tmpDon = 0;
            double.TryParse(txtDHSDT_ThoiHan_Lua.Text.Trim(), out mThoiHanLua);
            double.TryParse(txtDHSDD_ThoiHan_Rieng.Text.Trim(), out mThoiHanRieng);
            double.TryParse(txtDHSDDK_ThoiHan_Chung.Text.Trim(), out mThoiHan);
            double.TryParse(txtDHSDT_ThoiHan_Khac.Text.Trim(), out tmpDon);
            if (pnlTraiPhieu.Visible)
            {
                // The separate duration belongs to the purpose combo's type and counts only when
                // there is a common or an other part beside it.
                if (mThoiHan > 0 || tmpDon > 0)
                {
                    if (cmbDHSDT_MucDich.Text.Trim() == "ONT" || cmbDHSDT_MucDich.Text.Trim() == "ODT")
                        mThoiHanThueDat = mThoiHanRieng;
                }
                if (mThoiHan > 0)
                {
                    if (txtDHSDT_LoaiDat.Text.Trim() == "ONT" || txtDHSDT_LoaiDat.Text.Trim() == "ODT")
                        mThoiHanThueDat += mThoiHan;
                }
                if (tmpDon > 0)
                {
                    if (txtDHSDT_LoaiDat_Khac.Text.Trim() == "ONT" || txtDHSDT_LoaiDat_Khac.Text.Trim() == "ODT")
                        mThoiHanThueDat += tmpDon;
                }
            }
            return mThoiHanThueDat;
        }

        /// <summary>
        /// Starts from the code GetMaDoiTuongSuDung returns for the purpose combo, then appends ":
        /// separate" plus strDonVi and "; code: value" segments for the common and other parts.
        /// Example: separate 2.5, common 3, no other part gives "P: 2.5…; C: 3…" with strDonVi
        /// after each number.
        /// </summary>
        private string MucDichSuDung()
        {
            string mDHSDD_MucDich = GetMaDoiTuongSuDung(cmbDHSDT_MucDich.Text.Trim());
            double tmpThoiHanLua = 0;
            double tmpThoiHanRieng = 0;
            double tmpThoiHan = 0;
            double tmpThoiHanKhac = 0;
            bool OK = double.TryParse(txtDHSDT_ThoiHan_Lua.Text.Trim(), out tmpThoiHanLua);
            OK = double.TryParse(txtDHSDD_ThoiHan_Rieng.Text.Trim(), out tmpThoiHanRieng);
            OK = double.TryParse(txtDHSDDK_ThoiHan_Chung.Text.Trim(), out tmpThoiHan);
            OK = double.TryParse(txtDHSDT_ThoiHan_Khac.Text.Trim(), out tmpThoiHanKhac);
            if (pnlTraiPhieu.Visible)
            {
                if (tmpThoiHan > 0 || tmpThoiHanKhac > 0)
                {
                    // Each number is written with double.ToString in the current culture. When
                    // GlobalDefining.strMaTinh is "68", any "." in it is swapped for ",", so 2.5
                    // prints as 2,5.
                    if (LIS.Components.GlobalDefining.strMaTinh != "68")
                    {
                        mDHSDD_MucDich += ": " + tmpThoiHanRieng + strDonVi;
                    }
                    else
                    {
                        mDHSDD_MucDich += ": " + tmpThoiHanRieng.ToString().Replace(".", ",") + strDonVi;
                    }
                }
                if (tmpThoiHan > 0)
                {
                    if (LIS.Components.GlobalDefining.strMaTinh != "68")
                    {
                        mDHSDD_MucDich += "; " + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat.Text) + ": " + tmpThoiHan + strDonVi;
                    }
                    else
                    {
                        mDHSDD_MucDich += "; " + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat.Text) + ": " + tmpThoiHan.ToString().Replace(".", ",") + strDonVi;
                    }
                }
                if (tmpThoiHanKhac > 0)
                {
                    if (LIS.Components.GlobalDefining.strMaTinh != "68")
                    {
                        mDHSDD_MucDich += "; " + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat_Khac.Text) + ": " + tmpThoiHanKhac + strDonVi;
                    }
                    else
                    {
                        mDHSDD_MucDich += "; " + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat_Khac.Text) + ": " + tmpThoiHanKhac.ToString().Replace(".", ",") + strDonVi;
                    }
                }
            }
            return mDHSDD_MucDich;
        }

        /// <summary>
        /// Splits an old purpose such as "A+B" and gives the converted area to the first part and
        /// the rest to the second. Example: txtchuyenthanh_dt1 100, txtchuyenthanh_dt 30 gives
        /// "codeA: 30… ; codeB: 70…". Parts after the second are ignored. The parts are passed to
        /// the lookup untrimmed.
        /// </summary>
        private string NoiDungChuyenMucDichChiTiet()
        {
            string mChuyenMucDich = GetMaDoiTuongSuDung(txtMucDichSuDung.Text.Trim());
            double tmpDienTich1 = 0;
            double tmpDienTich2 = 0;
            double tmpdientichgoc = 0;
            double.TryParse(txtchuyenthanh_dt1.Text.Trim(), out tmpDienTich1);
            bool OK = double.TryParse(txtchuyenthanh_dt.Text.Trim(), out tmpDienTich2);
            if (txtMucDichSuDung.Text.Trim().Contains("+"))
            {
                // With no positive converted area, the text stays the lookup of the whole purpose
                // text.
                if (tmpDienTich2 > 0)
                {
                    string[] Arr_MD = txtMucDichSuDung.Text.Trim().Split(new Char[] { '+' });
                    if (Arr_MD.Length > 1)
                    {
                        string mMD1 = Arr_MD[0];
                        string mMD2 = Arr_MD[1];
                        tmpdientichgoc = tmpDienTich1 - tmpDienTich2;
                        string mMa1 = GetMaDoiTuongSuDung(mMD1);
                        // An empty lookup result falls back to the raw part, so an unknown code
                        // still shows up in the text.
                        if (mMa1 == "") mMa1 = mMD1;
                        string mMa2 = GetMaDoiTuongSuDung(mMD2);
                        if (mMa2 == "") mMa2 = mMD2;
                        mChuyenMucDich = mMa1 + ": " + tmpDienTich2 + strDonVi;
                        mChuyenMucDich = mChuyenMucDich + " ; " + mMa2 + ": " + tmpdientichgoc + strDonVi;
                    }
                }
            }
            // If the lookup of the whole text found nothing and no split happened, the raw purpose
            // text is returned.
            if (mChuyenMucDich == "") mChuyenMucDich = txtMucDichSuDung.Text.Trim();
            return mChuyenMucDich;
        }

        /// <summary>
        /// Builds a relation text from txtQuanHeSuDung and labels each piece with its land-type
        /// code. The common and other relations are appended only when their duration is positive
        /// and their box is non-empty. A "; " separator goes in only when text already exists, so
        /// an empty main relation does not produce a leading separator.
        /// </summary>
        private string NguoiThamChieu()
        {
            string mNguoiThamChieu = txtQuanHeSuDung.Text.Trim();
            double tmpThoiHanLua = 0;
            double tmpThoiHanRieng = 0;
            double tmpThoiHan = 0;
            double tmpThoiHanKhac = 0;
            bool OK = double.TryParse(txtDHSDT_ThoiHan_Lua.Text.Trim(), out tmpThoiHanLua);
            OK = double.TryParse(txtDHSDD_ThoiHan_Rieng.Text.Trim(), out tmpThoiHanRieng);
            OK = double.TryParse(txtDHSDDK_ThoiHan_Chung.Text.Trim(), out tmpThoiHan);
            OK = double.TryParse(txtDHSDT_ThoiHan_Khac.Text.Trim(), out tmpThoiHanKhac);
            if(pnlTraiPhieu.Visible )
            {
                if(tmpThoiHan > 0 || tmpThoiHanKhac > 0)
                {
                    // The main relation gets its purpose prefix only if it is non-empty; otherwise
                    // the result would start with a bare "code: ".
                    if (mNguoiThamChieu != "")
                    {
                        mNguoiThamChieu = GetMaDoiTuongSuDung(cmbDHSDT_MucDich.Text) + ": " + mNguoiThamChieu;
                    }
                }
                if(tmpThoiHan > 0)
                {
                    if (txtQuanHeSuDung_Chung.Text.Trim() != "")
                    {
                        if (mNguoiThamChieu != "")
                        {
                            mNguoiThamChieu = mNguoiThamChieu + "; " + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat.Text) + ": " + txtQuanHeSuDung_Chung.Text.Trim();
                        }
                        else
                        {
                            mNguoiThamChieu = mNguoiThamChieu + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat.Text) + ": " + txtQuanHeSuDung_Chung.Text.Trim();
                        }
                    }
                }
                if (tmpThoiHanKhac > 0)
                {
                    if (txtQuanHeSuDung_Khac.Text.Trim() != "")
                    {
                        if (mNguoiThamChieu != "")
                        {
                            mNguoiThamChieu = mNguoiThamChieu + "; " + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat_Khac.Text) + ": " + txtQuanHeSuDung_Khac.Text.Trim();
                        }
                        else
                        {
                            mNguoiThamChieu = mNguoiThamChieu + GetMaDoiTuongSuDung(txtDHSDT_LoaiDat_Khac.Text) + ": " + txtQuanHeSuDung_Khac.Text.Trim();
                        }
                    }
                }
            }
            return mNguoiThamChieu;
        }

        /// <summary>
        /// Same joining rules as NguoiThamChieu, but uses the raw land-type texts instead of code
        /// lookups and includes durations. The common relation is wrapped as " (đến …) " with a
        /// trailing space, while the other relation follows its duration after a single space.
        /// </summary>
        private string NoiDungGhiThamChieuDoiTuongKhac()
        {
            string mDangKyNguoiThue = txtQuanHeSuDung.Text.Trim();
            double tmpThoiHanLua = 0;
            double tmpThoiHanRieng = 0;
            double tmpThoiHan = 0;
            double tmpThoiHanKhac = 0;
            double.TryParse(txtDHSDT_ThoiHan_Lua.Text.Trim(), out tmpThoiHanLua);
            bool OK = double.TryParse(txtDHSDD_ThoiHan_Rieng.Text.Trim(), out tmpThoiHanRieng);
            OK = double.TryParse(txtDHSDDK_ThoiHan_Chung.Text.Trim(), out tmpThoiHan);
            double.TryParse(txtDHSDT_ThoiHan_Khac.Text.Trim(), out tmpThoiHanKhac);
            if (pnlTraiPhieu.Visible)
            {
                if (tmpThoiHan > 0 || tmpThoiHanKhac > 0)
                {
                    if (mDangKyNguoiThue != "")
                    {
                        // The purpose text is placed in front of the main relation together with
                        // the separate duration and strDonVi.
                        mDangKyNguoiThue = cmbDHSDT_MucDich.Text + ": " + tmpThoiHanRieng + strDonVi + " " + mDangKyNguoiThue;
                    }
                }
                if (tmpThoiHan > 0)
                {
                    if (txtQuanHeSuDung_Chung.Text.Trim() != "")
                    {
                        if (mDangKyNguoiThue != "")
                        {
                            mDangKyNguoiThue = mDangKyNguoiThue + "; " + txtDHSDT_LoaiDat.Text + ": " + tmpThoiHan + strDonVi + " (đến " + txtQuanHeSuDung_Chung.Text.Trim() + ") ";
                        }
                        else
                        {
                            mDangKyNguoiThue = mDangKyNguoiThue + txtDHSDT_LoaiDat.Text + ": " + tmpThoiHan + strDonVi + " (đến " + txtQuanHeSuDung_Chung.Text.Trim() + ") ";
                        }
                    }
                }
                if (tmpThoiHanKhac > 0)
                {
                    if (txtQuanHeSuDung_Khac.Text.Trim() != "")
                    {
                        if (mDangKyNguoiThue != "")
                        {
                            mDangKyNguoiThue = mDangKyNguoiThue + "; " + txtDHSDT_LoaiDat_Khac.Text + ": " + tmpThoiHanKhac + strDonVi + " " + txtQuanHeSuDung_Khac.Text.Trim();
                        }
                        else
                        {
                            mDangKyNguoiThue = mDangKyNguoiThue + txtDHSDT_LoaiDat_Khac.Text + ": " + tmpThoiHanKhac + strDonVi + " " + txtQuanHeSuDung_Khac.Text.Trim();
                        }
                    }
                }
            }
            return mDangKyNguoiThue;
        }

        /// <summary>
        /// Returns "" whenever the panel is hidden. When it is visible but neither the common nor
        /// the other duration is positive, it returns the purpose combo text unchanged. Otherwise
        /// it returns "Đất"-prefixed segments joined by "  ; ".
        /// </summary>
        private string ThayDoiDoiTuong()
        {
            string mDHSDD_MucDich = cmbDHSDT_MucDich.Text.Trim();
            double tmpThoiHanLua = 0;
            double tmpThoiHanRieng = 0;
            double tmpThoiHan = 0;
            double tmpThoiHanKhac = 0;
            double.TryParse(txtDHSDT_ThoiHan_Lua.Text.Trim(), out tmpThoiHanLua);
            bool OK = double.TryParse(txtDHSDD_ThoiHan_Rieng.Text.Trim(), out tmpThoiHanRieng);
            OK = double.TryParse(txtDHSDDK_ThoiHan_Chung.Text.Trim(), out tmpThoiHan);
            OK = double.TryParse(txtDHSDT_ThoiHan_Khac.Text.Trim(), out tmpThoiHanKhac);
            if (pnlTraiPhieu.Visible)
            {
                if (tmpThoiHan > 0 || tmpThoiHanKhac > 0)
                {
                    // An empty purpose is not replaced, so the first appended segment then starts
                    // with " Đất" and no separator.
                    if (mDHSDD_MucDich != "")
                    {
                        mDHSDD_MucDich = "Đất " + cmbDHSDT_MucDich.Text + ": " + tmpThoiHanRieng + strDonVi;
                    }
                }
                if (tmpThoiHan > 0)
                {
                    if (mDHSDD_MucDich != "")
                    {
                        mDHSDD_MucDich = mDHSDD_MucDich + "  ; Đất " + txtDHSDT_LoaiDat.Text + ": " + tmpThoiHan + strDonVi;
                    }
                    else
                    {
                        mDHSDD_MucDich = mDHSDD_MucDich + " Đất " + txtDHSDT_LoaiDat.Text + ": " + tmpThoiHan + strDonVi;
                    }
                }
                if (tmpThoiHanKhac > 0)
                {
                    if (mDHSDD_MucDich != "")
                    {
                        mDHSDD_MucDich = mDHSDD_MucDich + "  ; Đất " + txtDHSDT_LoaiDat_Khac.Text + ": " + tmpThoiHanKhac + strDonVi;
                    }
                    else
                    {
                        mDHSDD_MucDich = mDHSDD_MucDich + " Đất " + txtDHSDT_LoaiDat_Khac.Text + ": " + tmpThoiHanKhac + strDonVi;
                    }
                }
            }
            else
            {
                mDHSDD_MucDich = "";
            }

            return mDHSDD_MucDich;
        }

        /// <summary>
        /// Like NoiDungChuyenMucDichChiTiet, but it uses the raw '+' parts with an "Đất " prefix.
        /// It returns "" unless the old purpose splits into at least two parts and the converted
        /// area is positive. Example: "LUC+ONT", 100 and 30 gives "Đất LUC: 30…  ; Đất ONT: 70…".
        /// </summary>
        private string NoiDungGhiChuChuyenMD()
        {
            string mChuyenMucDich = "";
            double tmpDienTich1 = 0;
            double tmpDienTich2 = 0;
            double tmpdientichgoc = 0;
            string mMucDichCu = txtMucDichSuDung.Text.Trim();
            string[] Arr_MD;
            string mMD1 = "";
            string mMD2 = "";
            // A blank box is set to 0 explicitly, which gives the same result as a failed parse.
            if (txtchuyenthanh_dt1.Text.Trim() != "")
            {
                double.TryParse(txtchuyenthanh_dt1.Text.Trim(), out tmpDienTich1);
            }
            else
            {
                tmpDienTich1 = 0;
            }
            if (txtchuyenthanh_dt.Text.Trim() != "")
            {
                double.TryParse(txtchuyenthanh_dt.Text.Trim(), out tmpDienTich2);
            }
            else
            {
                tmpDienTich2 = 0;
            }
            if (mMucDichCu != "")
            {
                if (tmpDienTich2 > 0)
                {
                    Arr_MD = new string[0];
                    Arr_MD = mMucDichCu.Split(new Char[] { '+' });
                    if (Arr_MD.Length > 1)
                    {
                        mMD1 = Arr_MD[0];
                        mMD2 = Arr_MD[1];
                        // The second part gets the original area minus the converted one; it can
                        // be negative if the converted area is larger.
                        tmpdientichgoc = tmpDienTich1 - tmpDienTich2;
                        mChuyenMucDich = "Đất " + mMD1 + ": " + tmpDienTich2 + strDonVi;
                        mChuyenMucDich = mChuyenMucDich + "  ; Đất " + mMD2 + ": " + tmpdientichgoc + strDonVi;
                    }

                }
                else
                {
                    mChuyenMucDich = "";
                }
            }
            return mChuyenMucDich;
        }

        /// <summary>
        /// Builds the memo text that the handlers write into txtMemNote, starting from cmbLoaiDat's
        /// text. The common and other land types are expanded to long names through the NguonGoc
        /// lookup in DoiTuongSuDung(string). Nothing is appended while the panel is hidden.
        /// </summary>
        private string NoiDungGhiChuThamChieu()
        {
            string mNguoiThamChieu = cmbLoaiDat.Text.Trim();
            double tmpThoiHanLua = 0;
            double tmpThoiHanRieng = 0;
            double tmpThoiHan = 0;
            double tmpThoiHanKhac = 0;
            bool OK = double.TryParse(txtDHSDT_ThoiHan_Lua.Text.Trim(), out tmpThoiHanLua);
            OK = double.TryParse(txtDHSDD_ThoiHan_Rieng.Text.Trim(), out tmpThoiHanRieng);
            double.TryParse(txtDHSDDK_ThoiHan_Chung.Text.Trim(), out tmpThoiHan);
            OK = double.TryParse(txtDHSDT_ThoiHan_Khac.Text.Trim(), out tmpThoiHanKhac);
            if (pnlTraiPhieu.Visible)
            {
                if (tmpThoiHan > 0 || tmpThoiHanKhac > 0)
                    mNguoiThamChieu = mNguoiThamChieu + ": " + tmpThoiHanRieng + strDonVi;
                if (tmpThoiHan > 0)
                {
                    mNguoiThamChieu = mNguoiThamChieu + "; " + DoiTuongSuDung(cmbLoaiDat_Chung.Text) + ": " + tmpThoiHan + strDonVi;
                }
                if (tmpThoiHanKhac > 0)
                {
                    mNguoiThamChieu = mNguoiThamChieu + "; " + DoiTuongSuDung(cmbLoaiDat_Khac.Text) + ": " + tmpThoiHanKhac + strDonVi;
                }
            }
            return mNguoiThamChieu;
        }

        /// <summary>
        /// Splits a total area into three land types: the remainder is total minus area 1 minus
        /// area 3. Example: total 200, area 1 50, area 3 30 gives "name1: 50m2; type2: 120…; name3:
        /// 30…". Area 1 is printed as the raw string with a literal "m2", while the others use
        /// strDonVi. An unparsable total counts as 0, so the remainder goes negative.
        /// </summary>
        private string DoiTuongSuDung(string strDienTich1, string strLoaiDat1, string strTongDienTich, string strLoaiDat2, string strDienTich3, string strLoaiDat3)
        {
            string mDoiTuong = "";
            double tmpDienTich1 = 0;
            double tmpDienTich3 = 0;
            double tmpConLai = 0;
            bool OK = double.TryParse(strTongDienTich, out tmpConLai);
            OK = double.TryParse(strDienTich1, out tmpDienTich1);
            double.TryParse(strDienTich3, out tmpDienTich3);
            tmpConLai = tmpConLai - tmpDienTich1 - tmpDienTich3;
            mDoiTuong = DoiTuongSuDung(strLoaiDat1) + ": " + strDienTich1 + "m2; " + strLoaiDat2 + ": " + tmpConLai + strDonVi;
            // The third segment appears only when area 3 parsed to a nonzero value.
            if (tmpDienTich3 != 0)
            {
                mDoiTuong = mDoiTuong + "; " + DoiTuongSuDung(strLoaiDat3) + ": " + tmpDienTich3 + strDonVi;
            }
            return mDoiTuong;
        }

        /// <summary>
        /// Looks up the long name for a short code in the NguonGoc table. It returns the first
        /// row's NguonGoc when that is non-empty, and otherwise the input unchanged, so unknown
        /// codes pass through.
        /// </summary>
        private string DoiTuongSuDung(string value)
        {
            string ret = value; 
            // Doubling single quotes keeps a quote in the code from ending the SQL string literal.
            // The query text is written to the shared strTmp field, which then holds it after the
            // call returns.
            strTmp = "Select NguonGoc  " +
                " From NguonGoc " +
                " Where  NguonGocTat = '" + value.Replace("'","''") + "'";
            // The result is read from DataClasses.oDataSet right after ConnectDB, so it reflects
            // whatever that call left there.
            DataClasses.ConnectDB(strTmp);
            if (DataClasses.oDataSet.Tables.Count > 0)
            {
                DataTable pDataTable = DataClasses.oDataSet.Tables[0];
                if (pDataTable.Rows.Count > 0)
                {
                    if (pDataTable.Rows[0]["NguonGoc"].ToString() != "")
                    {
                        ret = pDataTable.Rows[0]["NguonGoc"].ToString();
                    }
                }
                pDataTable.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Does nothing until FirstLoadFrmDangKy is set, so programmatic text changes made before
        /// then do not rewrite the memo or move focus.
        /// </summary>
        private void txtThuaSo_TextChanged(object sender, EventArgs e)
        {
            if (FirstLoadFrmDangKy)
            {
                if (rdoTamNgung.Checked)
                {
                    txtMemNote.Text = NoiDungGhiChuThamChieu();

                }
                // SelectedValue is null when nothing is selected; the resulting exception is
                // swallowed and txtMaLoaiDat keeps its old text.
                try
                {
                    txtMaLoaiDat.Text = cmbLoaiDat.SelectedValue.ToString();

                }
                catch
                {
                }
                // Focus goes to the first common-part box when the panel is shown, and to the memo
                // otherwise.
                if (pnlTraiPhieu.Visible)
                {
                    txtDHSDT_LoaiDat.Focus();
                }
                else
                {
                    txtMemNote.Focus();
                }
            }
        }

        /// <summary>
        /// Same guard and memo refresh as txtThuaSo_TextChanged, then it advances focus to
        /// txtGioTDBD.
        /// </summary>
        private void cbotdbd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FirstLoadFrmDangKy)
            {
                if (rdoTamNgung.Checked)
                {
                    txtMemNote.Text = NoiDungGhiChuThamChieu();

                }
                bool OK = txtGioTDBD.Focus();
            }
        }

        private void txtGioTDBD_TextChanged(object sender, EventArgs e)
        {
            if (FirstLoadFrmDangKy)
            {
                if (rdoTamNgung.Checked)
                {
                    txtMemNote.Text = NoiDungGhiChuThamChieu();

                }
                bool OK = txtNguoiDaiDien.Focus();
            }
        }

        /// <summary>
        /// Copies the owner-type code into txtOwnerType. Any exception, such as a null
        /// SelectedValue, is swallowed before focus moves, so both the text and the focus stay as
        /// they were.
        /// </summary>
        private void txtDonVi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtOwnerType.Text = cmbOwnerType.SelectedValue.ToString();
                bool OK = txtHoTen.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills txtNationality from the selected value through GetNationalityName. A missing
        /// selection skips both the fill and the focus move.
        /// </summary>
        private void cboDanToc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtNationality.Text = GetNationalityName(cmbNationality.SelectedValue.ToString());
                bool OK = txtNationnalityOther.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the area list and a location filter for cboCity_Adword. The filter is skipped
        /// when txtXa holds the fixed text compared on the next line.
        /// </summary>
        private void cboTinh_TextChanged(object sender, EventArgs e)
        {
            // strTmp is shared with the NguonGoc lookup, so it is cleared first. The filter is
            // then appended to whatever strTmp holds once cboArea_AddContent returns.
            strTmp = "";
            if (txtXa.Text.Trim() != "- TÊt c¶ th«n(Êp, khu phè) -")
            {
                cboArea_AddContent();
                strTmp = strTmp + " and  Dia_DanhO = '" + txtXa.Text.Trim().Replace("'", "''") + "' ";

            }
            cboCity_Adword(strTmp, "", "");
        }

        /// <summary>
        /// Syncs the registration-type code and rebuilds the other-origin text. The "xâm canh"
        /// exclusion is tested in three capitalizations: untrimmed in the first branch and trimmed
        /// in the second. Any exception aborts the rest of the handler silently.
        /// </summary>
        private void txt_Number_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboLoaiDangKy.SelectedIndex != (-1))
                {
                   txtLoaiDangKy.Text = cboLoaiDangKy.SelectedValue.ToString();
                    // Writing the copied code back selects the same item again.
                    cboLoaiDangKy.SelectedValue = txtLoaiDangKy.Text;
                }
                if (txtNguonGocSuDung.Text != "")
                {
                    if (cboLoaiDangKy.Text != "xâm canh" && cboLoaiDangKy.Text != "Xâm canh" && cboLoaiDangKy.Text != "Xâm Canh")
                    {
                        if (txtReason.Text != "")
                        {
                            // The other-origin text joins the reason and the registration type
                            // before the previous origin text.
                            txtNguonKhac.Text = txtReason.Text + "," + cboLoaiDangKy.Text + ", " + txtNguonGocCu.Text;
                        }
                        else
                        {
                            // Without a reason, only the type and the previous origin are joined.
                            txtNguonKhac.Text = cboLoaiDangKy.Text + ", " + txtNguonGocCu.Text;
                        }

                        bool OK = txtNoiCapDK.Focus();
                    }
                    else
                    {
                        // For the excluded type, the other-origin text is cleared.
                        txtNoiCapDK.Focus();
                        txtNguonKhac.Text = "";
                    }
                }
                else
                {
                    // With no origin text, txtReasonOther is cleared for every type except "xâm
                    // canh", and txtNguonKhac is cleared in both cases.
                    if (cboLoaiDangKy.Text.Trim() != "Xâm canh" && cboLoaiDangKy.Text.Trim() != "xâm canh" && cboLoaiDangKy.Text.Trim() != "Xâm Canh")
                    {
                        txtReasonOther.Text = "";
                        bool OK = txtNoiCapDK.Focus();
                    }
                    else
                    {
                        bool OK = txtNoiCapDK.Focus();
                    }
                    txtNguonKhac.Text = "";
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the status code into txtStatus and moves focus. A missing selection is swallowed.
        /// </summary>
        private void cbotinhtrang_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtStatus.Text = cbotinhtrang.SelectedValue.ToString();
                bool OK = txtDiaChieu.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// cboType must have a selected value here; there is no catch, so a null SelectedValue
        /// throws out of the handler. Type "0" enables only the date and unchecks rdoTamNgung. "1"
        /// enables only the notice number. "2" enables only the follow-up. Any other value enables
        /// both the date and the follow-up. Every non-"0" type checks rdoTamNgung.
        /// </summary>
        private void cboLoaiGiay_SelectedIndexChanged(object sender, EventArgs e)
        {
            string type = cboType.SelectedValue.ToString();
            if (type == "0")
            {
                dtpNoticeCreate.Enabled = true;
                rdoTamNgung.Checked = false;
                txtNoticeNumber.Enabled = false;
                cboFollowUp.Enabled =false; 
            }
            else
            {
                if (type == "1")
                {
                    dtpNoticeCreate.Enabled = false;
                    txtNoticeNumber.Enabled = true;
                    cboFollowUp.Enabled = false;
                }
                else
                {
                    if (type == "2")
                    {
                        dtpNoticeCreate.Enabled = false;
                        txtNoticeNumber.Enabled = false;
                        cboFollowUp.Enabled = true;
                    }
                    else
                    {
                        dtpNoticeCreate.Enabled = true;
                        txtNoticeNumber.Enabled = false;
                        cboFollowUp.Enabled = true;

                    }

                }
                rdoTamNgung.Checked =true ;
            }
            // The registration label is "CT" unless txtRegistType is exactly "1". In that case it
            // is "CH" for type "0" and "CS" for any other type.
            if (txtRegistType.Text.Trim() != "1")
            {
                chkRegist.Text = "CT";
            }
            else
            {
                if (type =="0")
                {
                    chkRegist.Text = "CH";
                }
                else
                {
                    chkRegist.Text = "CS";

                }
            }
        }

        /// <summary>
        /// Each text change opens another non-modal frmUser instance.
        /// </summary>
        private void cboOwnerType_TextChanged(object sender, EventArgs e)
        {
            frmUser frm = new frmUser();
            frm.Show();
        }

        /// <summary>
        /// Opens a new non-modal frmDonViKiemDinh on each click.
        /// </summary>
        private void label36_Click(object sender, EventArgs e)
        {
            frmDonViKiemDinh frm = new frmDonViKiemDinh();
            frm.Show();

        }

        private void label29_Click(object sender, EventArgs e)
        {
            frmDonViDoVe frm = new frmDonViDoVe();
            frm.Show();

        }

        /// <summary>
        /// Checking shifts both left panels up and hides the bottom picture panel. Unchecking
        /// restores the lower positions and shows it again.
        /// </summary>
        private void chkVanTay_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVanTay.Checked)
            {
                pnlLeftTop.Location = new Point(7, 29);
                pnlLeftBottom.Location = new Point(7, 132);
                _pnlPicLeftBot.Visible = false;
            }
            else
            {
                pnlLeftTop.Location = new Point(8, 122);
                pnlLeftBottom.Location = new Point(8, 212);
                _pnlPicLeftBot.Visible = true;

            }
        }

        /// <summary>
        /// The code written here is what cboLoaiGiay_SelectedIndexChanged reads to choose the CT,
        /// CH or CS label.
        /// </summary>
        private void cboRegistType_TextChanged(object sender, EventArgs e)
        {
            // Text that matches no item, or a cleared combo, leaves no selected value: the code box
            // is cleared.
            txtRegistType.Text = Convert.ToString(cboRegistType.SelectedValue);
            txtReceiptNumber.Focus();
        }

        private void cboObjectType_TextChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null selection into an empty string, so this handler,
            // unlike the ToString-based ones, needs no catch.
            txtRedDocObject.Text = Convert.ToString(cboObjectType.SelectedValue);
            txtRedDocForm.Focus();
        }

        /// <summary>
        /// The first tab maps to 1 and any other tab maps to 2.
        /// </summary>
        private void tabRegist_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tabRegistRegist = tabRegist.TabPages[0];
            if (tabRegist.SelectedTab == tabRegistRegist)
            {
                iTabPageSelected = 1;
            }
            else
            {
                iTabPageSelected = 2;

            }
        }

    }
}
