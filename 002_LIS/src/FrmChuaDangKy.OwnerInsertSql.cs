/*
 * Builds the text of a one-row INSERT into the CHUSD table from the form's current control values,
 * in one of two shapes: a person with spouse fields, or an organization. Both methods write the
 * finished statement into the shared strQuery field and also return it, so each call replaces
 * whatever a previous call left there. Text values are trimmed, have apostrophes doubled and are
 * quoted, blank boxes become NULL or a fixed default, and check boxes become the bare words True
 * or False. Nothing in this file runs the statement; it is only built.
 */
using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy
    {
        /// <summary>
        /// Returns a 37-column INSERT for a person owner. Values are matched to columns purely by
        /// position, so the Values list must be appended in exactly the order of the column list;
        /// adding, dropping or moving a column means editing both in step.
        /// </summary>
        private String GetSqlInsertPerson(bool isOwner)
        {
            // Assigning rather than appending here resets strQuery, so text left from an earlier
            // call never leaks into this statement.
            this.strQuery = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD,Ma_CSD, HO_CSD, TEN_CSD, LoaiGiayTo1, So_CMND,Ngay_cap,Cap_Tai,Nam_Sinh,So_HoKhau,NgayCapHK,Dia_danho,DIA_CHI,";
            this.strQuery += "  [HO_TEN(V/C)],DiaChiVC, NamSinhVC, LoaiGiayTo2, CMNDVC,NgayCapVC, CapTaiVC,SoNha, TenTC,  ";
            this.strQuery += "  DongChuSuDung,QuocTich, NgheNghiep, QuocTichVC, NamMat, NamMatVC, DienThoai, CHUHO, VoChong, GioiTinhDongSuDung,DN, MSDanToc1, MSDanToc2,Gioi_Tinh)";
            // Ma_Xa comes from the shared GlobalDefining.strMaXa and is inserted without
            // apostrophe doubling, unlike the form fields below.
            this.strQuery += " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";

            // Each field follows the same pattern: trimmed text with every ' doubled, so O'Neil
            // becomes 'O''Neil'; when the box is blank, a fallback is written instead. Here that
            // fallback is the literal '1'.
            if (this.txtMaDTSD.Text.Trim() != "")
                this.strQuery += " '" + this.txtMaDTSD.Text.Trim().Replace("'", "''") + "', ";
            else
                this.strQuery += " '1',";

            // Ma_CSD has no blank fallback: an empty box is written as the empty string '' rather
            // than NULL.
            this.strQuery += " '" + this.txtMaChuSD.Text.Trim().Replace("'", "''") + "' ";

            // For both name parts, a blank box writes a dot rather than NULL.
            if (this.txtHoCSD.Text.Trim() != "")
                this.strQuery += ", '" + this.txtHoCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ", '.' ";

            if (this.txtTenChuSD.Text.Trim() != "")
                this.strQuery += ", '" + this.txtTenChuSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ", '.' ";

            // The document type falls back to 'CMND' when empty, while the number, issue date and
            // issuing place that follow fall back to NULL.
            if (this.cboLoaiGiayTo1.Text.Trim() != "")
                this.strQuery += ", '" + this.cboLoaiGiayTo1.Text.Trim().Replace("'", "''") + "' ";
            else
                this.strQuery += ", 'CMND' ";

            // Dates and years are copied as typed text inside quotes; nothing here parses or
            // checks their format, so the database decides how to read them.
            if (this.txtCMND.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtCMND.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNgayCapCMND.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNgayCapCMND.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtCapTai.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtCapTai.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNamSinhCSD.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNamSinhCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtSoHoKhau.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtSoHoKhau.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNgayCapHoKhau.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNgayCapHoKhau.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.cboDiaDanhO.Text.Trim() != "")
                this.strQuery += " ,'" + this.cboDiaDanhO.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtDiaChiCSD.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtDiaChiCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtHoTenVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtHoTenVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtDiaChiVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtDiaChiVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNamSinhVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNamSinhVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            // The spouse's document type uses the same 'CMND' fallback as the owner's, independent
            // of whether any spouse fields are filled.
            if (this.cboLoaiGiayTo2.Text.Trim() != "")
                this.strQuery += ", '" + this.cboLoaiGiayTo2.Text.Trim().Replace("'", "''") + "' ";
            else
                this.strQuery += ", 'CMND' ";

            if (this.txtCMNDVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtCMNDVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNgayCapVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNgayCapVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtCapTaiVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtCapTaiVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtSoNhaCSD.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtSoNhaCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtTenToChuc.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            // DongChuSuDung is written as 1 or 0, whereas the later flags use bool.ToString() and
            // come out as True or False.
            if (this.chkDongChuSD.Checked)
                this.strQuery += " , 1 ";
            else
                this.strQuery += ", 0 ";

            // Nationality falls back to 'Việt Nam' for the owner only; the spouse's nationality
            // below falls back to NULL.
            if (this.txtQuocTichCSD.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtQuocTichCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",'Việt Nam' ";

            if (this.txtNgheNghiep.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNgheNghiep.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtQuocTichVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtQuocTichVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNamMatCSD.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNamMatCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNamMatVC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNamMatVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtDienThoai.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtDienThoai.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            // isOwner decides how CHUHO reads the same check box: for an owner it is the box's
            // state, otherwise its opposite. For example, a ticked box with isOwner false writes
            // False.
            if (isOwner)
                this.strQuery += " ,  " + this.chkChuHo.Checked.ToString();
            else
                this.strQuery += " ,  " + (!this.chkChuHo.Checked).ToString();

            // These three flags are written straight from their check boxes; DN takes chkDaDangKy.
            this.strQuery += " ,  " + this.chkVoChongCSD.Checked.ToString();
            this.strQuery += " ,  " + this.chkGioiTinhDongSD.Checked.ToString();
            this.strQuery += " ,  " + this.chkDaDangKy.Checked.ToString();

            // Only the combo's Text is tested (untrimmed); when it has text, its SelectedValue is
            // appended without quotes as a bare value, and an empty combo writes 1. The spouse
            // combo below follows the same rule.
            if (this.cboDanTocCSD.Text != "")
                this.strQuery += ", " + this.cboDanTocCSD.SelectedValue + " ";
            else
                this.strQuery += ", 1 ";

            if (this.cboDanTocVC.Text != "")
                this.strQuery += ", " + this.cboDanTocVC.SelectedValue + " ";
            else
                this.strQuery += ", 1 ";

            // Gioi_Tinh is the last column, so this step also closes the Values list.
            this.strQuery += " ,  " + this.chkGioiTinhCSD.Checked.ToString() + ")";
            return this.strQuery;
        }

        /// <summary>
        /// Returns a 19-column INSERT for an organization owner, again matching values to columns
        /// by position. Here, as in the person form, the column that receives the document number
        /// depends on the chosen document type.
        /// </summary>
        private String GetSqlInsertOrganization(bool isOwner)
        {
            // The trimmed type is kept aside because it chooses a column name before any values
            // are written.
            String loaiGiayTo = "";
            if (this.cboLoaiGiayToTC.Text.Trim() != "")
                loaiGiayTo = this.cboLoaiGiayToTC.Text.Trim();

            this.strQuery = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, Ma_CSD, HO_CSD, TEN_CSD, TenTC, LoaiGiayTo1, ";
            // The comparison is exact and case-sensitive: "QĐTL" routes the number to So_QDTL,
            // "GPKD" to GiayPhepDKKD, and anything else, including blank, to So_CMND.
            if (loaiGiayTo == "QĐTL")
                this.strQuery += " So_QDTL, ";
            else if (loaiGiayTo == "GPKD")
                this.strQuery += " GiayPhepDKKD, ";
            else
                this.strQuery += " So_CMND, ";
            // Later values (issue date, place and so on) follow the number column, so the column
            // chosen above always holds the txtSoGiayToTC value.
            this.strQuery += " Ngay_cap,Cap_Tai, ";
            this.strQuery += " Dia_danho, DIA_CHI, SoNha,  DienThoai, CHUHO, VoChong, GioiTinhDongSuDung, DN, Gioi_Tinh)";
            this.strQuery += " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";

            // A blank code here falls back to '3', not the '1' used for a person.
            if (this.txtMaDTSDTC.Text.Trim() != "")
                this.strQuery += " '" + this.txtMaDTSDTC.Text.Trim().Replace("'", "''") + "', ";
            else
                this.strQuery += " '3',";

            this.strQuery += " '" + this.txtMaChuSD.Text.Trim().Replace("'", "''") + "' ";

            // The organization name fills both HO_CSD and TenTC, with TEN_CSD set to NULL; when
            // blank, both get a dot instead.
            if (this.txtTenToChuc.Text.Trim() != "")
            {
                this.strQuery += ", '" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
                this.strQuery += ", null ";
                this.strQuery += ", '" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strQuery += ", '.' ";
                this.strQuery += ", null ";
                this.strQuery += ", '.' ";
            }

            // Unlike the person form, a blank document type writes NULL here, while the column
            // choice above treats that same blank as So_CMND.
            if (this.cboLoaiGiayToTC.Text.Trim() != "")
                this.strQuery += ", '" + this.cboLoaiGiayToTC.Text.Trim().Replace("'", "''") + "' ";
            else
                this.strQuery += ", null ";

            // The number is written into whichever column was chosen from the document type.
            if (this.txtSoGiayToTC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtSoGiayToTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtNgayCapTC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtNgayCapTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtCapTaiTC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtCapTaiTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.cboDiaDanhTC.Text.Trim() != "")
                this.strQuery += " ,'" + this.cboDiaDanhTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtDiaChiTC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtDiaChiTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtSoNhaTC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtSoNhaTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            if (this.txtDienThoaiTC.Text.Trim() != "")
                this.strQuery += " ,'" + this.txtDienThoaiTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.strQuery += ",null";

            // CHUHO, VoChong and GioiTinhDongSuDung are fixed as False, True and False for every
            // organization, whatever the person check boxes show.
            this.strQuery += " ,  False ";
            this.strQuery += " ,  True ";
            this.strQuery += " ,  False ";
            // DN is the only flag taken from the form, from the organization tab's own check box.
            this.strQuery += " ,  " + this.chkDaDangKyTC.Checked.ToString();
            // Gioi_Tinh is always True for an organization, and this step closes the Values list.
            this.strQuery += " ,  True  )";
            return this.strQuery;
        }
    }
}
