/*
 * Handles the registration form's extra buttons. Some handlers open helper dialogs for land-use
 * purpose, residential-area opinion and the multi-parcel list; others hand work to processing
 * methods. The helpers build a certificate register number, reset groups of form controls, switch
 * which purpose fields are shown, and compose an SQL UPDATE of house data for one row of ThuaDat.
 * Two dialogs get an owner title built the same way from ckxHoGiaDinh1 and rdOng1, together with
 * the form-level ren_BDx and ren_Thuax values, which the UPDATE also uses as its SH_BD and Ma_Thua
 * filter. makeSQLstringUpdateNha leaves its result in the strSQLstringUpdateNha field as well as
 * returning it.
 */
using System;
using System.Windows.Forms;
using LIS.Components;
using LIS.Properties;
using LIS.Validation;
namespace LIS
{
    public partial class FrmDangKy :Form
    {
        private void cmdMDSD_Click(object sender, System.EventArgs e)
        {
            LIS.frmMucDichSuDung frm = new LIS.frmMucDichSuDung();
            frm.Show(); 
            // Data is loaded after Show, so the modeless dialog is already on screen when
            // loadDataMDSD fills it, and this handler returns without waiting for the dialog to
            // close.
            frm.loadDataMDSD(ren_BDx, ren_Thuax, txt_MDSDMoi.Text, txt_MDSDCu.Text,cmbGhiChuMDSDCu.Text);
        }

        private void cmd_Bot_Click(object sender, EventArgs e)
        {
            xuLyBot();
        }

        private void btnHuongDan_Click(object sender, EventArgs e)
        {
            huongDanNhap();
        }

        private void cmdXuLy_Click(object sender, EventArgs e)
        {
            xuLyDuLieu();
        }
        
        private void cmdXemCSV_Click(object sender, EventArgs e)
        {
        }

        private void btnYKienKhuDanCu_Click(object sender, EventArgs e)
        {
            moYKienKhuDanCu();
        }

        /// <summary>
        /// Builds a title and name for the owner and opens the residential-area opinion dialog
        /// modally, handing it that text plus ren_BDx and ren_Thuax.
        /// </summary>
        private void moYKienKhuDanCu()
        {
            string tmpTenChuNha = "";
            // Four cases: household checked with rdOng1 gives "Hộ ông", household without rdOng1
            // gives "Hộ bà", and without household they give "Ông" or "Bà".
            if (ckxHoGiaDinh1.Checked)
            {
                if (rdOng1.Checked)
                {
                    tmpTenChuNha = "Hộ ông";
                }
                else
                {
                    tmpTenChuNha = "Hộ bà";
                }
            }
            else
            {
                if (rdOng1.Checked)
                {
                    tmpTenChuNha = "Ông";
                }
                else
                {
                    tmpTenChuNha = "Bà";
                }
            }
            // Two spaces separate the title from txt_HoTen1 and one space separates the two name
            // boxes. Empty boxes are not trimmed away, so with both empty the result is the title
            // followed by three spaces.
            tmpTenChuNha = tmpTenChuNha + "  " + txt_HoTen1.Text + " " + txt1_HoTen.Text;
            
            frmYKienKhuDanCu yKienKhuDanCu_Form = new frmYKienKhuDanCu();
            // The dialog must be filled before ShowDialog, because ShowDialog blocks until it
            // closes.
            yKienKhuDanCu_Form.yKienKhuDanCu(tmpTenChuNha, ren_BDx, ren_Thuax);

            // The dialog result is stored but nothing in this method acts on it.
            DialogResult yKien_Rs = yKienKhuDanCu_Form.ShowDialog();
        }

        private void cmdKiemTra_Click(object sender, EventArgs e)
        {
            kiemTra();
        }

        private void cmdLoai2_Click(object sender, EventArgs e)
        {
            chonLoai("2");
        }

        /// <summary>
        /// Opens the multi-parcel list dialog modally, passing the same owner title that
        /// moYKienKhuDanCu builds and a change-type code chosen from two text boxes.
        /// </summary>
        private void cmd_DSNT_Click(object sender, System.EventArgs e)
        {
            LIS.frmDSNhieuThua dsNhieuThua_Frm = new LIS.frmDSNhieuThua();
            String tmpTenChuNha  = "";
            String tmpLoaiGDBien = "";
            if (ckxHoGiaDinh1.Checked)
            {
                if (rdOng1.Checked)
                {
                    tmpTenChuNha = "Hộ ông";
                }
                else
                {
                    tmpTenChuNha = "Hộ bà";
                }
            }
            else
            {
                if (rdOng1.Checked)
                {
                    tmpTenChuNha = "Ông";
                }
                else
                {
                    tmpTenChuNha = "Bà";
                }
            }
            tmpTenChuNha = tmpTenChuNha + "  " + txt_HoTen1.Text + " " + txt1_HoTen.Text;
            // Fallback order for the change type: txt_CoXoaXenKe wins when non-empty, otherwise
            // txt_CoXoaBienCu, otherwise "1". For example, empty and "3" give "3", and both empty
            // give "1". The test is against "" with no Trim, so a box holding only spaces still
            // wins.
            if (txt_CoXoaXenKe.Text.ToString() != "")
            {
                tmpLoaiGDBien = txt_CoXoaXenKe.Text.ToString();
            }
            else
            {
                if (txt_CoXoaBienCu.Text.ToString() != "")
                {
                    tmpLoaiGDBien = txt_CoXoaBienCu.Text.ToString();
                }
                else
                {
                    tmpLoaiGDBien = "1";
                }
            }
            // chk_ChuyenDongTuCu is passed as its Checked value read at this moment, and
            // thuaDatBin is handed over together with the other form members.
            dsNhieuThua_Frm.lvwThuaDatBin(thuaDatBin, tmpTenChuNha, txt_PhanThua, txt_DiaChiThuaDat, chk_ChuyenDongTuCu.Checked, txt_SDTChuSoHuu,
                                          tmpLoaiGDBien, txt_CheDoSD, txt_MucDichSuDung, txt_ThoiHanSD);
            DialogResult DSNhieuThua_Rs = dsNhieuThua_Frm.ShowDialog();
        }

        /// <summary>
        /// Returns true only when the text parses as a long and that long is not zero. A failed
        /// parse leaves l at 0, so "abc", "" and "0" all give false, while "-5" gives true.
        /// </summary>
        private bool checkStringConvertToLongValue(string strParse)
        {
            bool tmpflag = false;
            long l;
            long.TryParse(strParse, out l);
            if (l != 0)
                tmpflag = true;
            return tmpflag;

        }
        /// <summary>
        /// Builds a register number as an optional province code, the commune code, the last two
        /// digits of the current year and a six-digit sequence taken from nSoCaP.
        /// </summary>
        private string GetSoVaoSoCapGCN(string nSoCaP)
        {
            string strReturn = "";
            string sSoPhat = "";
            DateTime sNow = DateTime.Now;
            long l;
            // If the parse fails, l stays 0, and the check near the end of this method then turns
            // the whole result into an empty string.
            bool test = long.TryParse(nSoCaP, out l);
            sSoPhat = l.ToString();
            // Left-pads the sequence with zeros to six characters. For example, 42 falls into the
            // l < 100 branch and becomes "000042", and 12345 becomes "012345". Values of 100000 or
            // more keep the plain l.ToString() set above, with no padding.
            if (l < 10)
            {
                sSoPhat = "00000" + l;
            }
            else
            {
                if (l < 100)
                {
                    sSoPhat = "0000" + l;
                }
                else
                {
                    if (l < 1000)
                    {
                        sSoPhat = "000" + l;
                    }
                    else
                    {
                        if (l < 10000)
                        {
                            sSoPhat = "00" + l;
                        }
                        else
                        {
                            if (l < 100000)
                            {
                                sSoPhat = "0" + l;
                            }
                        }
                    }
                }
            }
            // Only when strQuyenHai is "1" and txt_Hang3_BL reads "CH" is GlobalDefining.strMaTinh
            // left out. Every other combination puts strMaTinh before strMaXa.
            if (strQuyenHai == "1")
            {
                if (txt_Hang3_BL.Text == "CH")
                {
                    // Year.ToString().Substring(2) keeps the last two digits of a four-digit year.
                    // With a strMaXa of "X" and input "42", the result is "X" plus those two
                    // digits plus "000042".
                    strReturn = GlobalDefining.strMaXa + sNow.Year.ToString().Substring(2) + sSoPhat;
                }
                else
                {
                    strReturn = GlobalDefining.strMaTinh + GlobalDefining.strMaXa + sNow.Year.ToString().Substring(2) + sSoPhat;
                }
            }
            else
            {
                strReturn = GlobalDefining.strMaTinh + GlobalDefining.strMaXa + sNow.Year.ToString().Substring(2) + sSoPhat;
            }
            // A zero or unparseable sequence gives "", whatever prefix was built above.
            if (l == 0)
                strReturn = "";
            return strReturn;
        }
        /// <summary>
        /// Same layout and the same strQuyenHai / txt_Hang3_BL choice as the overload above, but
        /// the literal "xxxxxx" fills the six-character sequence slot, so the result has the same
        /// length as a numbered one with the same prefix.
        /// </summary>
        private string GetSoVaoSoCapGCN()
        {
            string strReturn = "";
            string sSoPhat = "xxxxxx";
            DateTime sNow = DateTime.Now;
            if (strQuyenHai == "1")
            {
                if (txt_Hang3_BL.Text == "CH")
                {
                    strReturn = GlobalDefining.strMaXa + sNow.Year.ToString().Substring(2) + sSoPhat;
                }
                else
                {
                    strReturn = GlobalDefining.strMaTinh + GlobalDefining.strMaXa + sNow.Year.ToString().Substring(2) + sSoPhat;
                }
            }
            else
            {
                strReturn = GlobalDefining.strMaTinh + GlobalDefining.strMaXa + sNow.Year.ToString().Substring(2) + sSoPhat;
            }
            return strReturn;
        }
        /// <summary>
        /// Resets the land, house and old-certificate controls to their defaults and then calls
        /// clearDataChuNha for the owner fields. Some controls are set in both places, and the
        /// values written by clearDataChuNha are the ones that remain.
        /// </summary>
        private void cmd_Xoa_SB()
        {
            txt_GiaThue.Text = null;
            txt_TypeDatCapGCN.Text = null;
            txt_MDSDMoi.Text = null;
            // These two combo boxes and cmbGhiChuMDSDCu are set to fixed default texts instead of
            // being cleared.
            cmbDTNhaThue.Text = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
            cboCapDatCu.Text = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
            cmbGhiChuMDSDCu.Text = "CNQ-KTT";
            txt_SoKetQua.Text = null;
            txt_NamKetQua.Text = null;
            txtDienTich.Text = null;
            cboDTTuNha.Text = null;
            textBox7.Text = null;
            txt_TenThua.Text = null;
            txt_NgayThangMoi.Text = null;
            txt_BDxMoi.Text = null;
            txt_DienTichCu.Text = null;
            txt_LoaiDatCu.Text = null;
            textBox3.Text = null;
            txt_ThuaMoi.Text = null;
            cmb_STT.Text = null;
            cmbThuaThayDoi.Text = null;
            lblPhanThua.Text = null;
            txt_BanDoMoi.Text = null;
            txt_BanDoCu.Text = null;
            txt_ChiMuc.Text = null;
            txt_CheDoSDCu.Text = null;
            txtThoiHan.Text = null;
            txtNha1.Text = null;
            txt_DanTocCu.Text = null;
            txtThoiHan.Text = null;
            txtMoTaDatDong.Text = null;
            txt_DCMDSD.Text = null;
            txt_HTSD_Rieng.Text = null;
            txt_HTSD_Chung.Text = null;
            txt_NguonGocNhaO.Text = null;
            txt_DienTichChungSan.Text = null;
            txt_TinhTrang.Text = null;
            txt_ChieuDaiSanB.Text = null;
            txt_ChieuRongSanA.Text = null;
            txt_DTS_ChayKhac.Text = null;
            txt_ChieuDaiSanB.Text = null;
            txt_DienTichXayDung.Text = null;
            txt_DienTichSan.Text = null;
            txt_NamHoanThanhXayDung.Text = null;
            txt_DCNhaCu.Text = null;
            // cboQuocTich gets a SelectedValue of "11" and then a Text. The Text assignment comes
            // last, so it is the one applied after the value selection.
            cboQuocTich.SelectedValue = "11";
            cboQuocTich.Text = "GCN 2014 theo NĐ 43/NĐ-CP";
            cmbCauTrucMaCU.SelectedValue = 0;
            // "CH" here is the same value GetSoVaoSoCapGCN tests for when strQuyenHai is "1", so a
            // reset form drops the province code in that mode.
            txt_Hang3_BL.Text = "CH";
            ckxThayDoiThongTinNha.Checked = true;
            ckxLuuDongQuyen.Checked = true;
            ckxThanhNienBoHoc.Checked = false;
            chkChuyenDong.Checked = true;
            // SelectedValue is set as the string "5" here and as the integer 0 for cmbCauTrucMaCU,
            // so each must match the type of the value member bound to that combo box.
            cmbLoaiGiayCu.SelectedValue = "5";
            txt_MDSD_Cu2.Visible = false;
            chkMuaTien.Checked = false;
            chkMuaTien.Visible = true;
            chkMuaBan.Checked = false;
            txt_GoiY1.Text = null;
            txt_GoiY2.Text = null;
            txt_GoiY3.Text = null;
            clearDataChuNha();
        }
        /// <summary>
        /// Clears the ten temporary text boxes with the txtTemp-style names, and nothing else.
        /// </summary>
        private void clear_Temp()
        {
            txtTenTemp.Text = null;
            txtQT_TTTemp.Text = null;
            txtQuyen_TemP.Text = null;
            txtChu_TempT.Text = null;
            txtCM_Temp.Text = null;
            txtTo_Temp.Text = null;
            txtThua_Temp.Text = null;
            txtDiaChiTemp.Text = null;
            txtGoiYTemp.Text = null;
            txtVaySuTemp.Text = null;
        }
        /// <summary>
        /// Clears the owner fields and the seven txtMDSD3 boxes, unticks the three chkTuyChon
        /// options, and hides chkMuaBan and lblMuaBan in the same way showMTToVietBan does. The
        /// boxes are emptied but their visibility is left as it was.
        /// </summary>
        private void clearDataChuNha()
        {
            chkMuaTien.Checked = false;
            chkMuaTien.Visible = true;
            chkNhap.Visible = true;
            txt_MDSD_Cu2.Visible = false;
            chkMuaBan.Visible = false;
            lblMuaBan.Visible = false;
            chkMuaBan.Checked = false;
            txt_MDSDCu.Text = "";
            textbox8.Text = null;
            txtTenNguoiCu.Text = null;
            txt_HoOng.Text = null;
            cmbGhiChuMDSDCu.Text = "CNQ-KTT";
            txt_TenThua.Text = null;
            txt_NamSinh1.Text = null;
            txt_CMND1.Text = null;
            txt_DiaChiTT1.Text = null;
            txt_MoTaThua1.Text = null;
            textbox9.Text = null;
            txtTenNguoiMoi.Text = null;
            txt_HoBa.Text = null;
            txt1_NamSinh.Text = null;
            txtMDSD3_1.Text = null;
            txtMDSD3_2.Text = null;
            txtMDSD3_3.Text = null;
            txtMDSD3_4.Text = null;
            txtMDSD3_5.Text = null;
            txtMDSD3_6.Text = null;
            txtMDSD3_7.Text = null;
            chkTuyChon1.Checked = false;
            chkTuyChon2.Checked = false;
            chkTuyChon3.Checked = false;
            txt_NgayLD.Text = null;
            txt_NgayHoc.Text = null;
            txt_NgayBD.Text = null;
        }
        /// <summary>
        /// Shows the extended purpose inputs: all seven txtMDSD3 boxes, nine lblMDSD3 labels and
        /// the cmd_Trong buttons. It hides and unticks chkMuaBan and changes the caption of
        /// txt_MDSD_Cu2. showMTTien reverses each of these visibility settings.
        /// </summary>
        private void showMTToVietBan()
        {
            chkMuaBan.Visible = false;
            lblMuaBan.Visible = false;
            chkMuaBan.Checked = false;
            cmd_Trong.Visible = true;
            cmd_TrongC.Visible = true;
            txt_MDSD_Cu2.Text = "Mục đích sử dụng 2, 3";
            txtMDSD3_1.Visible = true;
            txtMDSD3_2.Visible = true;
            txtMDSD3_3.Visible = true;
            txtMDSD3_4.Visible = true;
            txtMDSD3_5.Visible = true;
            txtMDSD3_6.Visible = true;
            txtMDSD3_7.Visible = true;
            lblMDSD3_1.Visible = true;
            lblMDSD3_2.Visible = true;
            lblMDSD3_3.Visible = true;
            lblMDSD3_4.Visible = true;
            lblMDSD3_5.Visible = true;
            lblMDSD3_6.Visible = true;
            lblMDSD3_7.Visible = true;
            lblMDSD3_8.Visible = true;
            lblMDSD3_9.Visible = true;
        }
        /// <summary>
        /// Reverses showMTToVietBan and shows chkMuaBan with its label. Unlike showMTToVietBan, it
        /// does not change chkMuaBan.Checked, so a tick set earlier survives the switch.
        /// </summary>
        private void showMTTien()
        {
            chkMuaBan.Visible = true;
            lblMuaBan.Visible = true;
            txt_MDSD_Cu2.Text = "Mục đích sử dụng 2";
            txtMDSD3_1.Visible = false;
            txtMDSD3_2.Visible = false;
            txtMDSD3_3.Visible = false;
            txtMDSD3_4.Visible = false;
            txtMDSD3_5.Visible = false;
            txtMDSD3_6.Visible = false;
            txtMDSD3_7.Visible = false;
            lblMDSD3_1.Visible = false;
            lblMDSD3_2.Visible = false;
            lblMDSD3_3.Visible = false;
            lblMDSD3_4.Visible = false;
            lblMDSD3_5.Visible = false;
            lblMDSD3_6.Visible = false;
            lblMDSD3_7.Visible = false;
            lblMDSD3_8.Visible = false;
            lblMDSD3_9.Visible = false;
            cmd_Trong.Visible = false;
            cmd_TrongC.Visible = false;
        }
        /// <summary>
        /// Builds an UPDATE of ThuaDat with one SET clause per house field. A non-empty trimmed
        /// value is written as a quoted string with each ' doubled, so O'Hara becomes 'O''Hara'. An
        /// empty value writes null. Only the first clause has no leading comma, so it must stay
        /// first for the SET list to be valid.
        /// </summary>
        private string makeSQLstringUpdateNha()
        {
            strSQLstringUpdateNha = "Update ThuaDat Set ";
            if (txt_DTCNhoXen.Text.Trim() != "")
            {
                // Control names do not always match the columns they fill. txt_DTCNhoXen goes to
                // DienTichXayDung, txt_DT_CoMua to SoTangHam, txt_NamHTDanh to HinhThucSoHuuRieng
                // and txt_ChatLuong to KetCau.
                strSQLstringUpdateNha = strSQLstringUpdateNha + "  DienTichXayDung = '" + txt_DTCNhoXen.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += "  DienTichXayDung = null ";
            }

            // The address check has no Trim, so text made only of spaces is written as it is and
            // not as null. The quoted value also keeps its surrounding spaces, unlike the trimmed
            // fields.
            if (txt_DcDatNha.Text != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  DiaChiNha = '" + txt_DcDatNha.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  DiaChiNha = null ";
            }
            if (txt_DTSanKS.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  DienTichSan = '" + txt_DTSanKS.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  DienTichSan = null ";
            }
            if (txt_SoToNha.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  SoTang = '" + txt_SoToNha.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  SoTang = null ";
            }
            if (txt_DT_CoMua.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  SoTangHam = '" + txt_DT_CoMua.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  SoTangHam = null ";
            }
            if (txt_HTSHChung.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  HinhThucSoHuuChung = '" + txt_HTSHChung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  HinhThucSoHuuChung = null ";
            }
            if (txt_NamHTDanh.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  HinhThucSoHuuRieng = '" + txt_NamHTDanh.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  HinhThucSoHuuRieng = null ";
            }
            if (txt_ChatLuong.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  KetCau = '" + txt_ChatLuong.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  KetCau = null ";
            }


            if (txt_Loaidat.Text.Trim() != "")
            {
                // txt_Loaidat fills the LoaiNha column.
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  LoaiNha = '" + txt_Loaidat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  LoaiNha = null ";
            }
            if (txt_CapHang.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  CapHang = '" + txt_CapHang.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  CapHang = null ";
            }
            if (txt_NamXD.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  NamHoanThanhXayDung = '" + txt_NamXD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  NamHoanThanhXayDung = null ";
            }
            if (txt_ThoiHanSoHuu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ", ThoiHanSoHuu = '" + txt_ThoiHanSoHuu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ", ThoiHanSoHuu = null ";
            }
            //cu
            if (txt_DTSXD_NamTruoc.Text.Trim() != "")
            {
                // The columns ending in Cu follow the same pattern as those above but read a
                // separate set of controls. For example, txt_ChatLuongCu goes to LoaiNhaCu and
                // txt_NamHTDanh_Cu goes to NamHoanThanhXayDungCu.
                strSQLstringUpdateNha = strSQLstringUpdateNha + ", DienTichXayDungCu = '" + txt_DTSXD_NamTruoc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  DienTichXayDungCu = null ";
            }
            // As with DiaChiNha, this address has no Trim, so spaces alone are written as text and
            // not as null.
            if (txt_DiaChiNhaCu.Text != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  DiaChiNhaCu = '" + txt_DiaChiNhaCu.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  DiaChiNhaCu = null ";
            }
            if (txt_DienTichSan_Cu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  DienTichSanCu = '" + txt_DienTichSan_Cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  DienTichSanCu = null ";
            }
            if (txt_SoTangCu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  SoTangCu = '" + txt_SoTangCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  SoTangCu = null ";
            }
            if (txt_HTSHChungCu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  HinhThucSoHuuChungCu = '" + txt_HTSHChungCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  HinhThucSoHuuChungCu = null ";
            }
            if (txtHTSoHuuRiengCu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  HinhThucSoHuuRiengCu = '" + txtHTSoHuuRiengCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  HinhThucSoHuuRiengCu = null ";
            }
            if (txt_KetCauCu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  KetCauCu = '" + txt_KetCauCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  KetCauCu = null ";
            }


            if (txt_ChatLuongCu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  LoaiNhaCu = '" + txt_ChatLuongCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  LoaiNhaCu = null ";
            }
            if (txt_CapHangCu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  CapHangCu = '" + txt_CapHangCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  CapHangCu = null ";
            }
            if (txt_NamHTDanh_Cu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  NamHoanThanhXayDungCu = '" + txt_NamHTDanh_Cu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  NamHoanThanhXayDungCu = null ";
            }
            if (txt_ThoiHanSoHuuCu.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ", ThoiHanSoHuuCu = '" + txt_ThoiHanSoHuuCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ", ThoiHanSoHuuCu = null ";
            }
            // ThongTinNhaThayDoi takes the current text of the cmbDangLuaChonSua combo box,
            // trimmed and quoted like the other fields.
            if (cmbDangLuaChonSua.Text.Trim() != "")
            {
                strSQLstringUpdateNha = strSQLstringUpdateNha + ",  ThongTinNhaThayDoi = '" + cmbDangLuaChonSua.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQLstringUpdateNha += ",  ThongTinNhaThayDoi = null ";
            }
            // Ma_Xa is compared with a quoted GlobalDefining.strMaXa, while ren_BDx and ren_Thuax
            // are appended without quotes. With a code "X", 12 and 345, the statement ends in:
            // Where Ma_Xa = 'X' and SH_BD = 12 and Ma_Thua = 345.
            strSQLstringUpdateNha = strSQLstringUpdateNha + "  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + ren_BDx + " and Ma_Thua = " + ren_Thuax;


            // The returned text is also left in strSQLstringUpdateNha, and each call rebuilds it
            // from "Update ThuaDat Set " instead of appending to the previous one.
            return strSQLstringUpdateNha;
        }
    }
}
