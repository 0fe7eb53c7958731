using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // Members the built copy calls that no piece holds, written from their callers.
    public partial class FrmChuaDangKy
    {
        /// <summary>
        /// Clears the owner boxes before a search or a new owner, with the defaults the insert and
        /// update builders fall back to.
        /// </summary>
        void ResetChuSuDung()
        {
            foreach (Control o in new Control[] { txtHoCSD, txtTenChuSD, txtCMND, txtNgayCapCMND, txtNamSinhCSD, txtNamMatCSD, txtSoHoKhau, txtNgayCapHoKhau,
                txtDiaChiCSD, txtSoNhaCSD, txtHoTenVC, txtNamSinhVC, txtNamMatVC, txtCMNDVC, txtNgayCapVC, txtCapTaiVC, txtDiaChiVC, txtQuocTichVC, txtDienThoai,
                txtNgheNghiep, txtTenToChuc, txtSoGiayToTC, txtNgayCapTC, txtCapTaiTC, txtDiaChiTC, txtSoNhaTC, txtDienThoaiTC, txtHoTenCSD })
                o.Text = null;
            txtCapTai.Text = "Cục Cảnh sát";
            txtQuocTichCSD.Text = "Việt Nam";
            cboLoaiGiayTo1.Text = "CCCD";
            cboLoaiGiayTo2.Text = "CCCD";
            cboLoaiGiayToTC.Text = "";
            chkChuHo.Checked = true;
            chkGioiTinhCSD.Checked = true;
            chkVoChongCSD.Checked = true;
            chkGioiTinhDongSD.Checked = false;
            chkDongChuSD.Checked = false;
            chkDaDangKy.Checked = false;
            chkDaDangKyTC.Checked = false;
        }

        /// <summary>
        /// Makes an owner of the commune the current one and shows it: the person and organisation
        /// boxes from its CHUSD row, the kind of owner, then its parcels.
        /// </summary>
        void HienThiChuSD(string maCSD)
        {
            sMaCSD = maCSD;
            DataTable bang = Bang("Select * From CHUSD Where Ma_CSD = ? and Ma_Xa = ?", maCSD, GlobalDefining.strMaXa);
            if (bang.Rows.Count > 0)
            {
                DataRow r = bang.Rows[0];
                string[] cot = { "HO_CSD", "TEN_CSD", "LoaiGiayTo1", "So_CMND", "Ngay_cap", "Cap_Tai", "Nam_Sinh", "So_HoKhau", "NgayCapHK", "Dia_danho",
                    "DIA_CHI", "HO_TEN(V/C)", "DiaChiVC", "NamSinhVC", "LoaiGiayTo2", "CMNDVC", "NgayCapVC", "CapTaiVC", "SoNha", "TenTC", "QuocTich",
                    "NgheNghiep", "QuocTichVC", "NamMat", "NamMatVC", "DienThoai", "MA_DTSD",
                    "LoaiGiayTo1", "Ngay_cap", "Cap_Tai", "Dia_danho", "DIA_CHI", "SoNha", "DienThoai" };
                Control[] o = { txtHoCSD, txtTenChuSD, cboLoaiGiayTo1, txtCMND, txtNgayCapCMND, txtCapTai, txtNamSinhCSD, txtSoHoKhau, txtNgayCapHoKhau, cboDiaDanhO,
                    txtDiaChiCSD, txtHoTenVC, txtDiaChiVC, txtNamSinhVC, cboLoaiGiayTo2, txtCMNDVC, txtNgayCapVC, txtCapTaiVC, txtSoNhaCSD, txtTenToChuc, txtQuocTichCSD,
                    txtNgheNghiep, txtQuocTichVC, txtNamMatCSD, txtNamMatVC, txtDienThoai, txtMaDTSD,
                    cboLoaiGiayToTC, txtNgayCapTC, txtCapTaiTC, cboDiaDanhTC, txtDiaChiTC, txtSoNhaTC, txtDienThoaiTC };
                for (int i = 0; i < o.Length; i++)
                    o[i].Text = r[cot[i]].ToString();
                string[] cotChon = { "DongChuSuDung", "CHUHO", "VoChong", "GioiTinhDongSuDung", "DN", "Gioi_Tinh", "DN" };
                CheckBox[] chon = { chkDongChuSD, chkChuHo, chkVoChongCSD, chkGioiTinhDongSD, chkDaDangKy, chkGioiTinhCSD, chkDaDangKyTC };
                for (int i = 0; i < chon.Length; i++)
                    chon[i].Checked = Co(r[cotChon[i]]);
                if (r["MSDanToc1"] != DBNull.Value) cboDanTocCSD.SelectedValue = r["MSDanToc1"];
                if (r["MSDanToc2"] != DBNull.Value) cboDanTocVC.SelectedValue = r["MSDanToc2"];
                // An organisation keeps its paper number in the column its paper type names.
                string loai = r["MA_DTSD"].ToString().Trim();
                txtMaDTSDTC.Text = loai == "1" ? "" : loai;
                if (loai != "1" && txtTenToChuc.Text == "") txtTenToChuc.Text = r["HO_CSD"].ToString();
                txtSoGiayToTC.Text = r[cboLoaiGiayToTC.Text.Trim() == "QĐTL" ? "So_QDTL" : cboLoaiGiayToTC.Text.Trim() == "GPKD" ? "GiayPhepDKKD" : "So_CMND"].ToString();
                txtHoTenCSD.Text = (r["HO_CSD"] + " " + r["TEN_CSD"]).Trim();
            }
            nLoaiChu = GetTinhStatus();
            Show_MDSD();
        }

        /// <summary>
        /// The update of a person, following the insert builder's columns; an empty box writes null.
        /// </summary>
        string GetSqlUpdatePerson()
        {
            strQuery = " Update CHUSD Set ChuHo = " + chkChuHo.Checked + ", Gioi_Tinh = " + chkGioiTinhCSD.Checked + ", VoChong = " + chkVoChongCSD.Checked
                + ", DongChuSuDung = " + chkDongChuSD.Checked + ", GioiTinhDongSuDung = " + chkGioiTinhDongSD.Checked + ", DN = " + chkDaDangKy.Checked;
            string[] cot = { "HO_CSD", "Ten_CSD", "So_CMND", "Ngay_cap", "Nam_Sinh", "NamMat", "CMNDVC", "NgayCapVC", "NamSinhVC", "So_HoKhau", "NgayCapHK",
                "Dia_DanhO", "Dia_Chi", "[HO_TEN(V/C)]", "HoTenVoChong", "DiaChiVC", "QuocTichVC", "LoaiGiayTo1", "LoaiGiayTo2", "NamMatVC", "DienThoai",
                "TenTC", "SoNha", "NgheNghiep" };
            Control[] o = { txtHoCSD, txtTenChuSD, txtCMND, txtNgayCapCMND, txtNamSinhCSD, txtNamMatCSD, txtCMNDVC, txtNgayCapVC, txtNamSinhVC, txtSoHoKhau, txtNgayCapHoKhau,
                cboDiaDanhO, txtDiaChiCSD, txtHoTenVC, txtHoTenVC, txtDiaChiVC, txtQuocTichVC, cboLoaiGiayTo1, cboLoaiGiayTo2, txtNamMatVC, txtDienThoai,
                txtTenToChuc, txtSoNhaCSD, txtNgheNghiep };
            for (int i = 0; i < o.Length; i++)
                strQuery += GanCot(cot[i], o[i].Text);
            strQuery += GanCot("Cap_Tai", txtCapTai.Text.Trim() != "" ? txtCapTai.Text : cboLoaiGiayTo1.Text.Trim() == "CCCD" ? "Cục Cảnh sát" : "");
            strQuery += GanCot("CapTaiVC", txtCapTaiVC.Text.Trim() != "" ? txtCapTaiVC.Text : cboLoaiGiayTo2.Text.Trim() == "CCCD" ? "Cục Cảnh sát" : "");
            strQuery += GanCot("QuocTich", txtQuocTichCSD.Text.Trim() != "" ? txtQuocTichCSD.Text : "Việt Nam");
            strQuery += GanCot("Ma_DTSD", txtMaDTSD.Text.Trim() != "" ? txtMaDTSD.Text : "1");
            strQuery += ", MSDanToc1 = '" + (cboDanTocCSD.Text != "" ? cboDanTocCSD.SelectedValue : "1") + "'";
            strQuery += ", MSDanToc2 = '" + (cboDanTocVC.Text != "" ? cboDanTocVC.SelectedValue : "1") + "'";
            return strQuery + " Where Ma_CSD = '" + SqlText(sMaCSD) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        /// <summary>
        /// The update of an organisation: its name in HO_CSD and TenTC, its paper number in So_CMND and
        /// in the column of its paper type.
        /// </summary>
        string GetSqlUpdateOrganization()
        {
            string loai = cboLoaiGiayToTC.Text.Trim();
            strQuery = " Update CHUSD Set DN = " + chkDaDangKyTC.Checked + GanCot("HO_CSD", txtTenToChuc.Text) + ", Ten_CSD = null " + GanCot("TenTC", txtTenToChuc.Text)
                + GanCot("So_CMND", txtSoGiayToTC.Text);
            if (loai == "QĐTL" || loai == "GPKD")
                strQuery += GanCot(loai == "GPKD" ? "GiayPhepDKKD" : "So_QDTL", txtSoGiayToTC.Text);
            strQuery += GanCot("Ngay_cap", txtNgayCapTC.Text) + GanCot("Cap_Tai", txtCapTaiTC.Text) + GanCot("Dia_DanhO", cboDiaDanhTC.Text) + GanCot("Dia_Chi", txtDiaChiTC.Text)
                + GanCot("LoaiGiayTo1", loai) + GanCot("DienThoai", txtDienThoaiTC.Text) + GanCot("SoNha", txtSoNhaTC.Text)
                + GanCot("Ma_DTSD", txtMaDTSDTC.Text.Trim() != "" ? txtMaDTSDTC.Text : "3");
            return strQuery + " Where Ma_CSD = '" + SqlText(sMaCSD) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        static string GanCot(string cot, string giaTri)
        {
            giaTri = (giaTri ?? "").Trim();
            return giaTri != "" ? ", " + cot + " = '" + SqlText(giaTri) + "'" : ", " + cot + " = null ";
        }

        // The insert builders of a person and of an organisation (.4).
        string SqlInsertPerson(bool isNew)
        {
            return GetSqlInsertPerson(isNew);
        }

        string SqlInsertOrganization(bool isNew)
        {
            return GetSqlInsertOrganization(isNew);
        }

        // The print of button1: the registration notice of the owner shown.
        void InThongBao()
        {
            inThongBaoDangKy();
        }

        // The purposes with their areas, and their terms, as the printed forms write them (.13).
        string ChuoiMucDichSuDung()
        {
            return ReportC();
        }

        string ChuoiThoiHanSuDung()
        {
            return Reportcc();
        }

        /// <summary>
        /// Lets through digits, the decimal separators and editing keys only.
        /// </summary>
        void NumberOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
                e.Handled = true;
        }

        /// <summary>
        /// Name of a land-use code for the printed texts.
        /// </summary>
        string GetTenLoaiDat(string maMDSD)
        {
            return new A.ResourceHelper().GetNameLoaiDat(oProcessDB.oConnect, maMDSD);
        }

        /// <summary>
        /// Browse mode: an owner can be added, copied and updated; Save waits for a new owner.
        /// </summary>
        void AssignGranted()
        {
            btnThemMoi.Enabled = true;
            btnSaoChep.Enabled = true;
            btnCapNhat.Enabled = true;
            btnLuu.Enabled = false;
        }

        /// <summary>
        /// Removes the lock files ("~$...") that Word leaves beside a notice it did not close.
        /// </summary>
        void CleanUpTempFiles()
        {
            foreach (string thuMuc in new string[] { "ThongBaoDangKy", "ThongBao", "GDTDCMD" })
            {
                string duongDan = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + thuMuc;
                if (Directory.Exists(duongDan))
                    foreach (string tep in Directory.GetFiles(duongDan, "~$*"))
                        try { File.Delete(tep); } catch (IOException) { }
            }
        }

        /// <summary>
        /// 1 while a person is shown (the organisation type box is empty or holds '1'), else 2.
        /// </summary>
        int GetTinhStatus()
        {
            string loai = txtMaDTSDTC.Text.Trim();
            return loai == "" || loai == "1" ? 1 : 2;
        }

        void Show_MDSD()
        {
            Show_MDSD("", "");
        }

        /// <summary>
        /// Lists the parcels of the current owner and shows the given one (the first for ""): its
        /// numbers and area, its land-use rows and its dossier.
        /// </summary>
        void Show_MDSD(string soTo, string soThua)
        {
            DataTable bang = Bang("Select SH_BD, Ma_Thua, Dien_Tich From ThuaDat Where Ma_CSD = ? and Ma_Xa = ? order by SH_BD, Ma_Thua", sMaCSD, GlobalDefining.strMaXa);
            lvThuaDat.Items.Clear();
            new A.ListViewChuHelper().fillListViewChu(lvThuaDat, bang);
            ListViewItem chon = null;
            foreach (ListViewItem item in lvThuaDat.Items)
                if (chon == null && (soTo == "" || item.Text == soTo.Trim() && item.SubItems[1].Text == soThua.Trim()))
                    chon = item;
            if (chon != null) chon.Selected = true;
            strSoTo = chon == null ? "" : chon.Text;
            strSoThua = chon == null ? "" : chon.SubItems[1].Text;
            txtSoTo.Text = strSoTo;
            txtSoThua.Text = strSoThua;
            txtDienTichThua.Text = chon == null ? "" : chon.SubItems[2].Text;
            HienThiBang(strSoTo, strSoThua);
            SelectDuLieu(strSoTo, strSoThua);
        }

        void OnThuaDat_Click(object sender, EventArgs e)
        {
            if (lvThuaDat.SelectedItems.Count > 0)
                Show_MDSD(lvThuaDat.SelectedItems[0].Text, lvThuaDat.SelectedItems[0].SubItems[1].Text);
        }

        void OnChuSD_Click(object sender, EventArgs e)
        {
            if (lvChuSuDung.SelectedItems.Count > 0)
            {
                sMaCSD = lvChuSuDung.SelectedItems[0].Text;
                txtMaChuSD.Text = sMaCSD;
                HienThiChuSD(sMaCSD);
            }
        }

        /// <summary>
        /// Clears the third land-use group and goes back to two groups.
        /// </summary>
        void ResetAllTabPage2()
        {
            foreach (Control o in new Control[] { txtMSMucDich3, cboMucDich3, txtMucDichGCN3, txtMucDichQuyHoach3, txtMucDichChiTiet3, txtHanSuDung3, txtDienTich3, cboNguonGocMD3 })
                o.Text = "";
            chkSuDungChung3.Checked = false;
            chkMucDichChinh3.Checked = false;
            HideMucDichSuDung3();
        }

        /// <summary>
        /// A parcel is written only for a chosen owner, with whole sheet and parcel numbers and a
        /// numeric area.
        /// </summary>
        bool CheckControlConstraint()
        {
            double dienTich;
            if (sMaCSD != "" && SqlNumber(txtSoTo.Text.Trim()) != "NULL" && SqlNumber(txtSoThua.Text.Trim()) != "NULL"
                && double.TryParse(txtDienTichThua.Text.Trim(), out dienTich))
                return true;
            MessageBox.Show("Vui lòng nhập số tờ, số thửa và diện tích của thửa đất!", GlobalDefining.messCaption);
            return false;
        }

        /// <summary>
        /// Writes the parcel number and area of the boxes over the chosen parcel.
        /// </summary>
        string StringSQL_CapNhat_SO()
        {
            return "Update THUADAT Set Ma_Thua = " + SqlNumber(txtSoThua.Text.Trim()) + ", Dien_Tich = " + SoThuc(txtDienTichThua.Text)
                + " Where Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' and SH_BD = " + SqlNumber(strSoTo) + " and Ma_Thua = " + SqlNumber(strSoThua);
        }

        /// <summary>
        /// A new parcel of the chosen owner from the boxes, not registered yet.
        /// </summary>
        string StringSQL_ThemThuaMoi()
        {
            return "Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, DaDangKy) Values ('" + SqlText(GlobalDefining.strMaXa) + "', '"
                + SqlText(sMaCSD) + "', " + SqlNumber(txtSoTo.Text.Trim()) + ", " + SqlNumber(txtSoThua.Text.Trim()) + ", " + SoThuc(txtDienTichThua.Text)
                + ", '" + SqlText(txtMucDich1.Text.Trim()) + "', False)";
        }

        /// <summary>
        /// The registration row of the new parcel, not registered yet.
        /// </summary>
        void CapNhat_BANG_DangKy_ThuaMoi()
        {
            ChayLenh("Insert into DangKy (MSXa, MSChu, SoHieuToBanDo, SoThuTuThua, DangKy) Values (?, ?, ?, ?, ?)", GlobalDefining.strMaXa, sMaCSD,
                SqlNumber(txtSoTo.Text.Trim()), SqlNumber(txtSoThua.Text.Trim()), false);
        }

        /// <summary>
        /// The land-use row of a new parcel: the first purpose group over the whole parcel area.
        /// </summary>
        void ThemMDSD(bool suDungChung, string soTo, string soThua, string chiTiet, string hanSuDung)
        {
            ThemMucDichSuDung(soTo, soThua, txtDienTichThua.Text, txtMucDich1.Text.Trim(), txtMucDichGCN1.Text.Trim(), txtMucDichQuyHoach1.Text.Trim(),
                chiTiet, hanSuDung, txtNguonGoc1.Text.Trim(), suDungChung, true);
        }

        void Update_ThuaDat_MucDichSuDung(bool capNhatMDSD, string soTo, string soThua)
        {
            Update_ThuaDat_MucDichSuDung(capNhatMDSD, soTo, soThua, soThua);
        }

        /// <summary>
        /// Moves the land-use and registration rows of a parcel to its new number and, when asked,
        /// writes the purposes of the groups into ThuaDat.Ma_MDSD joined by '+'.
        /// </summary>
        void Update_ThuaDat_MucDichSuDung(bool capNhatMDSD, string soTo, string soThua, string soThuaMoi)
        {
            soThuaMoi = soThuaMoi.Trim();
            if (soThuaMoi != soThua)
                foreach (string bang in new string[] { "MucDichSuDung", "DangKy" })
                    ChayLenh("Update " + bang + " Set SoThuTuThua = ? Where MSXa = ? and SoHieuToBanDo = ? and SoThuTuThua = ?", soThuaMoi, GlobalDefining.strMaXa, soTo, soThua);
            if (capNhatMDSD)
            {
                string mdsd = txtMucDich1.Text.Trim();
                foreach (Control o in new Control[] { cboMucDich2, cboMucDich3 })
                    if (o.Visible && o.Text.Trim() != "") mdsd += "+" + o.Text.Trim();
                ChayLenh("Update ThuaDat Set Ma_MDSD = ? Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?", mdsd, GlobalDefining.strMaXa, soTo, soThuaMoi);
            }
        }

        /// <summary>
        /// Ma_LD of a land-use code; "55" when LoaiDat does not hold it.
        /// </summary>
        string MaLoaidatChu(string maMDSD)
        {
            string ma = DocGiaTri("Select Ma_LD From LoaiDat Where MDSuDung = ?", maMDSD);
            return ma == "" ? "55" : ma;
        }

        /// <summary>
        /// Certificate purpose (MDSuDungGCN) of a land-use code; the code itself when LoaiDat gives none.
        /// </summary>
        string MaMucDichChinhTheoGCN(string maMDSD)
        {
            string ma = DocGiaTri("Select MDSuDungGCN From LoaiDat Where MDSuDung = ?", maMDSD);
            return ma == "" ? maMDSD : ma;
        }

        /// <summary>
        /// An area typed in the machine's culture, written for SQL; 0 when it is not a number.
        /// </summary>
        static string SoThuc(string giaTri)
        {
            double so;
            double.TryParse((giaTri ?? "").Trim(), out so);
            return so.ToString(CultureInfo.InvariantCulture);
        }

        static bool Co(object giaTri)
        {
            bool co;
            string s = giaTri.ToString();
            return bool.TryParse(s, out co) ? co : s != "" && s != "0";
        }

        static OleDbCommand Lenh(string sql, object[] giaTri)
        {
            OleDbCommand lenh = new OleDbCommand(sql, new OleDbConnection(GlobalDefining.sConn));
            foreach (object o in giaTri)
                lenh.Parameters.AddWithValue("?", o ?? "");
            return lenh;
        }

        static DataTable Bang(string sql, params object[] giaTri)
        {
            DataTable bang = new DataTable();
            new OleDbDataAdapter(Lenh(sql, giaTri)).Fill(bang);
            return bang;
        }

        static string DocGiaTri(string sql, params object[] giaTri)
        {
            DataTable bang = Bang(sql, giaTri);
            return bang.Rows.Count > 0 ? bang.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// Runs one statement; false when the database refuses it, as DoSQL answers.
        /// </summary>
        static bool ChayLenh(string sql, params object[] giaTri)
        {
            OleDbCommand lenh = Lenh(sql, giaTri);
            lenh.Connection.Open();
            try
            {
                lenh.ExecuteNonQuery();
                return true;
            }
            catch (OleDbException)
            {
                return false;
            }
            finally
            {
                lenh.Connection.Close();
            }
        }
    }
}
