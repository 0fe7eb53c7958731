/*
 * Builds the text of SQL INSERT statements for the CHUSD table from the registration form's
 * controls. There is one variant for an individual owner with spouse details and one for an
 * organization. Each method overwrites the form's strQuery field with a fixed column list, then
 * appends one value fragment per column in the same positional order, and returns the finished
 * string while also leaving it in strQuery. The first value comes from GlobalDefining.strMaXa, so
 * that must be set before either method runs.
 */
namespace LIS
{
    using LIS.Components;
    using System;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Produces a 38-column INSERT for an individual owner. Text boxes are trimmed and have
        /// single quotes doubled, so "ab'c" becomes 'ab''c' and stays inside its literal. Blank
        /// inputs become null or a fixed default. When isPrimaryOwner is false, CHUHO is written as
        /// the opposite of the chkChuHo box.
        /// </summary>
        private string BuildPersonInsertSql(bool isPrimaryOwner)
        {
            // The column list is split over several assignments. The value fragments appended
            // below must follow exactly this order, because VALUES is matched to the columns by
            // position only.
            this.strQuery = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD,Ma_CSD, HO_CSD, TEN_CSD, LoaiGiayTo1, So_CMND,Ngay_cap,Cap_Tai,Nam_Sinh,So_HoKhau,NgayCapHK,Dia_danho,DIA_CHI,";
            this.strQuery = this.strQuery + "  [HO_TEN(V/C)],HoTenVoChong,DiaChiVC, NamSinhVC, LoaiGiayTo2, CMNDVC,NgayCapVC, CapTaiVC,SoNha, TenTC,  ";
            this.strQuery = this.strQuery + "  DongChuSuDung,QuocTich, NgheNghiep, QuocTichVC, NamMat, NamMatVC, DienThoai, CHUHO, VoChong, GioiTinhDongSuDung,DN, MSDanToc1, MSDanToc2, Gioi_Tinh)";
            // The commune code is concatenated as-is, without trimming or quote doubling, unlike
            // the text-box values that follow.
            this.strQuery = this.strQuery + " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";
            // This fragment ends with a comma, while the Ma_CSD fragment after it has none. From
            // HO_CSD onward, every fragment therefore starts with its own leading comma.
            if (this.txtMaDTSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " '" + this.txtMaDTSD.Text.Trim().Replace("'", "''") + "', ";
            }
            else
            {
                this.strQuery = this.strQuery + " '1',";
            }
            // Ma_CSD has no blank fallback, so an empty txtMaChuSD is inserted as an empty string
            // literal rather than null.
            this.strQuery = this.strQuery + " '" + this.txtMaChuSD.Text.Trim().Replace("'", "''") + "' ";
            // Blank family and given names are stored as the single character '.' instead of null.
            if (this.txtHoCSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + ", '" + this.txtHoCSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ", '.' ";
            }
            if (this.txtTenChuSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + ", '" + this.txtTenChuSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ", '.' ";
            }
            // An empty document-type combo falls back to the literal 'CMND' rather than null. The
            // spouse's document type below uses the same fallback.
            if (this.cboLoaiGiayTo1.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + ", '" + this.cboLoaiGiayTo1.Text.Trim().Replace("'", "''") + "' ";
            }
            else
            {
                this.strQuery = this.strQuery + ", 'CMND' ";
            }
            // From here on, most optional fields share one pattern: trimmed, quote-doubled text in
            // quotes, or an unquoted null when the box is blank after trimming.
            if (this.txtCMND.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtCMND.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNgayCapCMND.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNgayCapCMND.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtCapTai.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtCapTai.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNamSinhCSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNamSinhCSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtSoHoKhau.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtSoHoKhau.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNgayCapHoKhau.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNgayCapHoKhau.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.cboDiaDanhO.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.cboDiaDanhO.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtDiaChiCSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtDiaChiCSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            // This value fills the [HO_TEN(V/C)] column.
            if (this.txtHoTenVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtHoTenVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            // HoTenVoChong is filled from the same txtHoTenVC box as the column before it, so both
            // columns receive identical text.
            if (this.txtHoTenVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtHoTenVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtDiaChiVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtDiaChiVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNamSinhVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNamSinhVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            // The spouse document type mirrors LoaiGiayTo1 and also defaults to 'CMND'.
            if (this.cboLoaiGiayTo2.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + ", '" + this.cboLoaiGiayTo2.Text.Trim().Replace("'", "''") + "' ";
            }
            else
            {
                this.strQuery = this.strQuery + ", 'CMND' ";
            }
            if (this.txtCMNDVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtCMNDVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNgayCapVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNgayCapVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtCapTaiVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtCapTaiVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtSoNhaCSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtSoNhaCSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            // TenTC takes the organization-name box even in the individual-owner statement, or
            // null when it is blank.
            if (this.txtTenToChuc.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }

            // DongChuSuDung is written as a numeric 1 or 0, while the later flag columns use
            // True/False words.
            if (this.chkDongChuSD.Checked)
            {
                this.strQuery = this.strQuery + " , 1 ";
            }
            else
            {
                this.strQuery = this.strQuery + ", 0 ";
            }
            
            // A blank nationality defaults to the literal 'Việt Nam'. The spouse's nationality
            // below has no default and becomes null.
            if (this.txtQuocTichCSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtQuocTichCSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",'Việt Nam' ";
            }
            if (this.txtNgheNghiep.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNgheNghiep.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtQuocTichVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtQuocTichVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNamMatCSD.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNamMatCSD.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNamMatVC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNamMatVC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtDienThoai.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtDienThoai.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            // bool.ToString() yields True or False, inserted unquoted, so the SQL dialect must
            // accept those words as literals. Example: with chkChuHo checked and isPrimaryOwner
            // false, the fragment is " ,  False".
            if (isPrimaryOwner)
            {
                this.strQuery = this.strQuery + " ,  " + this.chkChuHo.Checked.ToString();
            }
            else
            {
                this.strQuery = this.strQuery + " ,  " + (!this.chkChuHo.Checked).ToString();
            }
            // VoChong, GioiTinhDongSuDung and DN take their check boxes' states directly, with no
            // dependence on isPrimaryOwner.
            this.strQuery = this.strQuery + " ,  " + this.chkVoChongCSD.Checked.ToString();
            this.strQuery = this.strQuery + " ,  " + this.chkGioiTinhDongSD.Checked.ToString();
            this.strQuery = this.strQuery + " ,  " + this.chkDaDangKy.Checked.ToString();
            // The ethnicity code is the combo's SelectedValue inserted without quotes, so it is
            // written as a bare number. When the combo text is empty, the code 1 is used.
            if (this.cboDanTocCSD.Text != "")
            {
                this.strQuery = this.strQuery + ", " + this.cboDanTocCSD.SelectedValue + " ";
            }
            else
            {
                this.strQuery = this.strQuery + ", 1 ";
            }

            // The spouse ethnicity follows the same rule as the owner's. For example, an empty
            // combo yields ", 1 ".
            if (this.cboDanTocVC.Text != "")
            {
                this.strQuery = this.strQuery + ", " + this.cboDanTocVC.SelectedValue + " ";
            }
            else
            {
                this.strQuery = this.strQuery + ", 1 ";
            }
            // Gioi_Tinh is the last column, so this fragment also closes the VALUES list with ")".
            this.strQuery = this.strQuery + " ,  " + this.chkGioiTinhCSD.Checked.ToString() + ")";
            return this.strQuery;
        }

        /// <summary>
        /// Produces a 19-column INSERT for an organization owner. The column that receives the
        /// document number depends on the selected document type. The organization name fills both
        /// HO_CSD and TenTC, TEN_CSD is null, and the four flag columns other than DN are fixed
        /// constants. The isPrimaryOwner argument is not read here.
        /// </summary>
        private string BuildOrganizationInsertSql(bool isPrimaryOwner)
        {
            // documentType stays empty when the combo is blank, which routes the number into
            // So_CMND below.
            string documentType = "";
            if (this.cboLoaiGiayToTC.Text.Trim() != string.Empty)
            {
                documentType = this.cboLoaiGiayToTC.Text.Trim();
            }
            // The column list is assembled in stages, because one position in it varies with
            // documentType.
            this.strQuery = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, Ma_CSD, HO_CSD, TEN_CSD, TenTC, LoaiGiayTo1, ";
            // The comparison is exact and case-sensitive on the trimmed combo text. "QĐTL" selects
            // So_QDTL, "GPKD" selects GiayPhepDKKD, and any other text, including empty, selects
            // So_CMND. The value list is unaffected, since txtSoGiayToTC always fills this
            // position.
            if (documentType == "QĐTL")
            {
                this.strQuery = this.strQuery + " So_QDTL, ";
            }
            else if (documentType == "GPKD")
            {
                this.strQuery = this.strQuery + " GiayPhepDKKD, ";
            }
            else
            {
                this.strQuery = this.strQuery + " So_CMND, ";
            }
            this.strQuery = this.strQuery + " Ngay_cap,Cap_Tai, ";
            this.strQuery = this.strQuery + " Dia_danho, DIA_CHI, SoNha,  DienThoai, CHUHO, VoChong, GioiTinhDongSuDung, DN, Gioi_Tinh)";
            // As in the person builder, the commune code comes first and is not quote-doubled.
            this.strQuery = this.strQuery + " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";
            // A blank MA_DTSD for an organization defaults to '3', where the individual builder
            // uses '1'.
            if (this.txtMaDTSDTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " '" + this.txtMaDTSDTC.Text.Trim().Replace("'", "''") + "', ";
            }
            else
            {
                this.strQuery = this.strQuery + " '3',";
            }
            // Ma_CSD comes from the same txtMaChuSD box used by the individual builder.
            this.strQuery = this.strQuery + " '" + this.txtMaChuSD.Text.Trim().Replace("'", "''") + "' ";
            // Three values are emitted here, for HO_CSD, TEN_CSD and TenTC. A blank name yields
            // '.', null, '.' so the positional count stays at three either way.
            if (this.txtTenToChuc.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + ", '" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
                this.strQuery = this.strQuery + ", null ";
                this.strQuery = this.strQuery + ", '" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ", '.' ";
                this.strQuery = this.strQuery + ", null ";
                this.strQuery = this.strQuery + ", '.' ";
            }
            // Unlike the individual builder, a blank document type here becomes null, not 'CMND'.
            if (this.cboLoaiGiayToTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + ", '" + this.cboLoaiGiayToTC.Text.Trim().Replace("'", "''") + "' ";
            }
            else
            {
                this.strQuery = this.strQuery + ", null ";
            }
            // This number goes into whichever column the documentType branch chose above. For
            // example, with "GPKD" selected, it lands in GiayPhepDKKD.
            if (this.txtSoGiayToTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtSoGiayToTC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtNgayCapTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtNgayCapTC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtCapTaiTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtCapTaiTC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.cboDiaDanhTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.cboDiaDanhTC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtDiaChiTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtDiaChiTC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtSoNhaTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtSoNhaTC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            if (this.txtDienThoaiTC.Text.Trim() != string.Empty)
            {
                this.strQuery = this.strQuery + " ,'" + this.txtDienThoaiTC.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery = this.strQuery + ",null";
            }
            // CHUHO, VoChong and GioiTinhDongSuDung are written as the constants False, True and
            // False, independent of any control on the form.
            this.strQuery = this.strQuery + " ,  False ";
            this.strQuery = this.strQuery + " ,  True ";
            this.strQuery = this.strQuery + " ,  False ";
            // Only DN reflects user input among the flags, taken from chkDaDangKyTC rather than
            // the individual tab's chkDaDangKy.
            this.strQuery = this.strQuery + " ,  " + this.chkDaDangKyTC.Checked.ToString();
            // Gioi_Tinh is fixed to True for organizations, and this fragment closes the VALUES
            // list.
            this.strQuery = this.strQuery + " ,  True  )";
            return this.strQuery;
        }
    }
}
