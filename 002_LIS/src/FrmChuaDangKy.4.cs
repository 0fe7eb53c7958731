using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy
    {
        private String GetSqlInsertPerson(bool isOwner)
        {
            this.c3a5284bda04829d1197efa2211707da5 = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD,Ma_CSD, HO_CSD, TEN_CSD, LoaiGiayTo1, So_CMND,Ngay_cap,Cap_Tai,Nam_Sinh,So_HoKhau,NgayCapHK,Dia_danho,DIA_CHI,";
            this.c3a5284bda04829d1197efa2211707da5 += "  [HO_TEN(V/C)],DiaChiVC, NamSinhVC, LoaiGiayTo2, CMNDVC,NgayCapVC, CapTaiVC,SoNha, TenTC,  ";
            this.c3a5284bda04829d1197efa2211707da5 += "  DongChuSuDung,QuocTich, NgheNghiep, QuocTichVC, NamMat, NamMatVC, DienThoai, CHUHO, VoChong, GioiTinhDongSuDung,DN, MSDanToc1, MSDanToc2,Gioi_Tinh)";
            this.c3a5284bda04829d1197efa2211707da5 += " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";

            if (this.txtMaDTSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " '" + this.txtMaDTSD.Text.Trim().Replace("'", "''") + "', ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += " '1',";

            this.c3a5284bda04829d1197efa2211707da5 += " '" + this.txtMaChuSD.Text.Trim().Replace("'", "''") + "' ";

            if (this.txtHoCSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.txtHoCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";

            if (this.txtTenChuSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.txtTenChuSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";

            if (this.cboLoaiGiayTo1.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.cboLoaiGiayTo1.Text.Trim().Replace("'", "''") + "' ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 'CMND' ";

            if (this.txtCMND.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtCMND.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNgayCapCMND.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNgayCapCMND.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtCapTai.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtCapTai.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNamSinhCSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNamSinhCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtSoHoKhau.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtSoHoKhau.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNgayCapHoKhau.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNgayCapHoKhau.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cboDiaDanhO.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cboDiaDanhO.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtDiaChiCSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtDiaChiCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtHoTenVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtHoTenVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtDiaChiVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtDiaChiVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNamSinhVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNamSinhVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cboLoaiGiayTo2.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.cboLoaiGiayTo2.Text.Trim().Replace("'", "''") + "' ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 'CMND' ";

            if (this.txtCMNDVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtCMNDVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNgayCapVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNgayCapVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtCapTaiVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtCapTaiVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtSoNhaCSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtSoNhaCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtTenToChuc.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.chkDongChuSD.Checked)
                this.c3a5284bda04829d1197efa2211707da5 += " , 1 ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 0 ";

            if (this.txtQuocTichCSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtQuocTichCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",'Việt Nam' ";

            if (this.txtNgheNghiep.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNgheNghiep.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtQuocTichVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtQuocTichVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNamMatCSD.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNamMatCSD.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNamMatVC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNamMatVC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtDienThoai.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtDienThoai.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (isOwner)
                this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.chkChuHo.Checked.ToString();
            else
                this.c3a5284bda04829d1197efa2211707da5 += " ,  " + (!this.chkChuHo.Checked).ToString();

            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.chkVoChongCSD.Checked.ToString();
            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.chkGioiTinhDongSD.Checked.ToString();
            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.chkDaDangKy.Checked.ToString();

            if (this.cboDanTocCSD.Text != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", " + this.cboDanTocCSD.SelectedValue + " ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 1 ";

            if (this.cboDanTocVC.Text != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", " + this.cboDanTocVC.SelectedValue + " ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 1 ";

            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.chkGioiTinhCSD.Checked.ToString() + ")";
            return this.c3a5284bda04829d1197efa2211707da5;
        }

        private String GetSqlInsertOrganization(bool isOwner)
        {
            String loaiGiayTo = "";
            if (this.cboLoaiGiayToTC.Text.Trim() != "")
                loaiGiayTo = this.cboLoaiGiayToTC.Text.Trim();

            this.c3a5284bda04829d1197efa2211707da5 = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, Ma_CSD, HO_CSD, TEN_CSD, TenTC, LoaiGiayTo1, ";
            if (loaiGiayTo == "QĐTL")
                this.c3a5284bda04829d1197efa2211707da5 += " So_QDTL, ";
            else if (loaiGiayTo == "GPKD")
                this.c3a5284bda04829d1197efa2211707da5 += " GiayPhepDKKD, ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += " So_CMND, ";
            this.c3a5284bda04829d1197efa2211707da5 += " Ngay_cap,Cap_Tai, ";
            this.c3a5284bda04829d1197efa2211707da5 += " Dia_danho, DIA_CHI, SoNha,  DienThoai, CHUHO, VoChong, GioiTinhDongSuDung, DN, Gioi_Tinh)";
            this.c3a5284bda04829d1197efa2211707da5 += " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";

            if (this.txtMaDTSDTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " '" + this.txtMaDTSDTC.Text.Trim().Replace("'", "''") + "', ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += " '3',";

            this.c3a5284bda04829d1197efa2211707da5 += " '" + this.txtMaChuSD.Text.Trim().Replace("'", "''") + "' ";

            if (this.txtTenToChuc.Text.Trim() != "")
            {
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
                this.c3a5284bda04829d1197efa2211707da5 += ", null ";
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.txtTenToChuc.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";
                this.c3a5284bda04829d1197efa2211707da5 += ", null ";
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";
            }

            if (this.cboLoaiGiayToTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.cboLoaiGiayToTC.Text.Trim().Replace("'", "''") + "' ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", null ";

            if (this.txtSoGiayToTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtSoGiayToTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtNgayCapTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtNgayCapTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtCapTaiTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtCapTaiTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cboDiaDanhTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cboDiaDanhTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtDiaChiTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtDiaChiTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtSoNhaTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtSoNhaTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.txtDienThoaiTC.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.txtDienThoaiTC.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            this.c3a5284bda04829d1197efa2211707da5 += " ,  False ";
            this.c3a5284bda04829d1197efa2211707da5 += " ,  True ";
            this.c3a5284bda04829d1197efa2211707da5 += " ,  False ";
            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.chkDaDangKyTC.Checked.ToString();
            this.c3a5284bda04829d1197efa2211707da5 += " ,  True  )";
            return this.c3a5284bda04829d1197efa2211707da5;
        }
    }
}
