using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // Members the built copy calls that no piece holds, written from their callers.
    public partial class FrmDangKy
    {
        // CHUSD columns of an individual and of an organisation, paired with the boxes that show
        // them: the columns and boxes of BuildPersonInsertSql and BuildOrganizationInsertSql.
        private object[] CotCaNhan()
        {
            return new object[] { "MA_DTSD", txtMaDTSD, "HO_CSD", txtHoCSD, "TEN_CSD", txtTenChuSD, "LoaiGiayTo1", cboLoaiGiayTo1,
                "So_CMND", txtCMND, "Ngay_cap", txtNgayCapCMND, "Cap_Tai", txtCapTai, "Nam_Sinh", txtNamSinhCSD, "So_HoKhau", txtSoHoKhau,
                "NgayCapHK", txtNgayCapHoKhau, "Dia_danho", cboDiaDanhO, "DIA_CHI", txtDiaChiCSD, "HO_TEN(V/C)", txtHoTenVC,
                "HoTenVoChong", txtHoTenVC, "DiaChiVC", txtDiaChiVC, "NamSinhVC", txtNamSinhVC, "LoaiGiayTo2", cboLoaiGiayTo2,
                "CMNDVC", txtCMNDVC, "NgayCapVC", txtNgayCapVC, "CapTaiVC", txtCapTaiVC, "SoNha", txtSoNhaCSD, "TenTC", txtTenToChuc,
                "DongChuSuDung", chkDongChuSD, "QuocTich", txtQuocTichCSD, "NgheNghiep", txtNgheNghiep, "QuocTichVC", txtQuocTichVC,
                "NamMat", txtNamMatCSD, "NamMatVC", txtNamMatVC, "DienThoai", txtDienThoai, "CHUHO", chkChuHo, "VoChong", chkVoChongCSD,
                "GioiTinhDongSuDung", chkGioiTinhDongSD, "DN", chkDaDangKy, "MSDanToc1", cboDanTocCSD, "MSDanToc2", cboDanTocVC, "Gioi_Tinh", chkGioiTinhCSD };
        }

        private object[] CotToChuc()
        {
            return new object[] { "MA_DTSD", txtMaDTSDTC, "HO_CSD", txtTenToChuc, "TenTC", txtTenToChuc, "LoaiGiayTo1", cboLoaiGiayToTC,
                "Ngay_cap", txtNgayCapTC, "Cap_Tai", txtCapTaiTC, "Dia_danho", cboDiaDanhTC, "DIA_CHI", txtDiaChiTC, "SoNha", txtSoNhaTC,
                "DienThoai", txtDienThoaiTC, "DN", chkDaDangKyTC };
        }

        // MucDichSuDung columns of the parcel's first, second and third land use (the boxes of
        // updatemucdichsudung_diachi, _bd and _chinhly).
        private object[] CotMucDich(int i)
        {
            if (i == 0) return new object[] { "MSMucDichSuDung", txtMSMucDich1, "MucDichSuDung", txtMucDich1, "DienTich", txtDienTich1,
                "MucDichSuDungGCN", txtMucDichGCN1, "MucDichSuDungQuyHoach", txtMucDichQuyHoach1, "MucDichSuDungChiTiet", txtMucDichChiTiet1,
                "HanSuDung", txtHanSuDung1, "NguonGoc", txtNguonGoc1, "SuDungChung", chkSuDungChung1, "MucDichChinh", chkMucDichChinh1 };
            if (i == 1) return new object[] { "MSMucDichSuDung", txtMSMucDich2, "MucDichSuDung", cboMucDich2, "DienTich", txtDienTich2,
                "MucDichSuDungGCN", txtMucDichGCN2, "MucDichSuDungQuyHoach", txtMucDichQuyHoach2, "MucDichSuDungChiTiet", txtMucDichChiTiet2,
                "HanSuDung", txtHanSuDung2, "NguonGoc", cboNguonGocMD2, "SuDungChung", chkSuDungChung2, "MucDichChinh", chkMucDichChinh2 };
            return new object[] { "MSMucDichSuDung", txtMSMucDich3, "MucDichSuDung", cboMucDich3, "DienTich", txtDienTich3,
                "MucDichSuDungGCN", txtMucDichGCN3, "MucDichSuDungQuyHoach", txtMucDichQuyHoach3, "MucDichSuDungChiTiet", txtMucDichChiTiet3,
                "HanSuDung", txtHanSuDung3, "NguonGoc", cboNguonGocMD3, "SuDungChung", chkSuDungChung3, "MucDichChinh", chkMucDichChinh3 };
        }

        /// <summary>The owner list: code, surname and name, as FillListView's queries return them.</summary>
        private void InitGrid()
        {
            lvChuSuDung.Columns.Add("Ma_CSD", 60);
            lvChuSuDung.Columns.Add("Ho_CSD", 130);
            lvChuSuDung.Columns.Add("Ten_CSD", 100);
            lvChuSuDung.Click += OnChuSD_Click;
        }

        /// <summary>The columns of the scanned-paper grid, built by LoadDataGrid.</summary>
        private void InitGridColumns()
        {
            LoadDataGrid();
        }

        /// <summary>An empty table shaped like the paper rows LoadDataGrid reads.</summary>
        private DataTable CreateTemplateTable()
        {
            DataTable dt = new DataTable("GiayTo");
            foreach (string s in "MSHoSoQuet Num FileName FilePath GhiChu LoaiGiayTo LichSu MSPaper".Split(' '))
                dt.Columns.Add(s);
            return dt;
        }

        /// <summary>Shows the owner picked in the list.</summary>
        private void OnChuSD_Click(object sender, EventArgs e)
        {
            if (lvChuSuDung.SelectedItems.Count == 0) return;
            sMaCSD = lvChuSuDung.SelectedItems[0].Text;
            txtMaChuSD.Text = sMaCSD;
            DisplayData(sMaCSD);
        }

        /// <summary>
        /// Fills the person or organisation page from the owner's CHUSD row (MA_DTSD "1" is a
        /// person), then shows the owner's first parcel with its land uses and papers.
        /// </summary>
        private void DisplayData(string strMaCSD)
        {
            DataTable tb = Bang("Select * From CHUSD Where Ma_CSD = ? and Ma_Xa = ?", strMaCSD, GlobalDefining.strMaXa);
            if (tb.Rows.Count == 0) return;
            DataRow r = tb.Rows[0];
            _MaDTSD = r["MA_DTSD"].ToString().Trim();
            nLoaiChu = _MaDTSD == "1" ? 1 : 2;
            Gan(r, nLoaiChu == 1 ? CotCaNhan() : CotToChuc());
            if (nLoaiChu == 1)
                txtHoTenCSD.Text = txtHoCSD.Text + " " + txtTenChuSD.Text;
            else
            {
                txtHoTenCSD.Text = txtTenToChuc.Text;
                string strLoai = cboLoaiGiayToTC.Text.Trim();
                txtSoGiayToTC.Text = r[strLoai == "QĐTL" ? "So_QDTL" : strLoai == "GPKD" ? "GiayPhepDKKD" : "So_CMND"].ToString();
            }
            tabChiTietLydo.SelectedIndex = nLoaiChu == 1 ? 0 : 1;
            QuyenXoaCSD();
            DataTable thua = Bang("Select SH_BD, Ma_Thua From THUADAT Where Ma_CSD = ? and Ma_Xa = ? order by SH_BD, Ma_Thua", strMaCSD, GlobalDefining.strMaXa);
            strSoTo = thua.Rows.Count > 0 ? thua.Rows[0]["SH_BD"].ToString() : "";
            strSoThua = thua.Rows.Count > 0 ? thua.Rows[0]["Ma_Thua"].ToString() : "";
            HienThiThuaDat();
        }

        /// <summary>Clears the owner pages before another owner or a new one is shown.</summary>
        private void ResetControls()
        {
            Xoa(CotCaNhan());
            Xoa(CotToChuc());
            txtHoTenCSD.Text = "";
            txtSoGiayToTC.Text = "";
            // This screen's owners are registered: a new one is added as registered.
            chkDaDangKy.Checked = chkDaDangKyTC.Checked = true;
        }

        /// <summary>The UPDATE of the shown individual, the columns of BuildPersonInsertSql.</summary>
        private string DString()
        {
            return " Update CHUSD Set " + ChuoiGan(CotCaNhan(), "'1'") + " Where Ma_CSD = '" + SqlText(sMaCSD) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        /// <summary>The UPDATE of the shown organisation; its paper number goes to the column its paper type names.</summary>
        private string strUpdateTenTC()
        {
            string strLoai = cboLoaiGiayToTC.Text.Trim();
            string strCot = strLoai == "QĐTL" ? "So_QDTL" : strLoai == "GPKD" ? "GiayPhepDKKD" : "So_CMND";
            return " Update CHUSD Set " + ChuoiGan(CotToChuc(), "'3'") + ", Ten_CSD = null, " + strCot + " = " + GiaTriSql(txtSoGiayToTC)
                + " Where Ma_CSD = '" + SqlText(sMaCSD) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        /// <summary>The spouse boxes take part only when the owner is a couple.</summary>
        private void FormTangGiam()
        {
            foreach (Control c in new Control[] { edtHoTen, edtNamSinhVC, edtNamMatVC, edtCMNDVC, edtNgayCapVC, edtCapTaiVC, edtQuocTichVC, edtDiaChiVC, edLoaiGiayTo })
                c.Enabled = chkVoChong.Checked;
        }

        /// <summary>Shows again the parcel in use (sheet and parcel keys) with its land uses and papers.</summary>
        private void HienThiThuaDat()
        {
            XoaTrangThuaDat();
            DataTable thua = Bang("Select * From THUADAT Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?", GlobalDefining.strMaXa, So(strSoTo), So(strSoThua));
            if (thua.Rows.Count > 0)
                Gan(thua.Rows[0], new object[] { "SH_BD", txtSoTo, "Ma_Thua", txtSoThua, "Dien_Tich", txtDienTichThua, "ToCu", txtToBanDoCu,
                    "ThuaCu", txtSoThuaCu, "SoPhatHanhGCN", txtSoPhatHanh, "SoGCN", txtSoGiayChungNhan });
            DataTable md = Bang("Select * From MucDichSuDung Where MSXa = ? and SoHieuToBanDo = ? and SoThuTuThua = ? order by MSMucDichSuDung",
                GlobalDefining.strMaXa, So(strSoTo), So(strSoThua));
            for (int i = 0; i < md.Rows.Count && i < 3; i++) Gan(md.Rows[i], CotMucDich(i));
            grpMucDich2.Visible = md.Rows.Count > 1;
            pnlMucDich3.Visible = md.Rows.Count > 2;
            bDaCoThua = thua.Rows.Count > 0;
            LoadDataGrid();
        }

        /// <summary>Blanks the parcel and its land uses for a new parcel; the parcel in use stays chosen.</summary>
        private void XoaTrangThuaDat()
        {
            foreach (TextBox t in new TextBox[] { txtSoTo, txtSoThua, txtDienTichThua, txtToBanDoCu, txtSoThuaCu, txtSoPhatHanh, txtSoGiayChungNhan })
                t.Text = "";
            for (int i = 0; i < 3; i++) Xoa(CotMucDich(i));
        }

        /// <summary>
        /// Saves the parcel: the chosen one is updated with its land-use rows, a new one is added
        /// to the shown owner with its land uses and becomes the parcel in use.
        /// </summary>
        private void LuuThuaDat(bool bCapNhat)
        {
            string strMaMDSD = txtMucDich1.Text.Trim();
            if (grpMucDich2.Visible && cboMucDich2.Text.Trim() != "") strMaMDSD += "+" + cboMucDich2.Text.Trim();
            if (pnlMucDich3.Visible && cboMucDich3.Text.Trim() != "") strMaMDSD += "+" + cboMucDich3.Text.Trim();
            if (bCapNhat)
            {
                Lenh("Update THUADAT Set Dien_Tich = ?, Ma_MDSD = ? Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?",
                    So(txtDienTichThua.Text), strMaMDSD, GlobalDefining.strMaXa, So(strSoTo), So(strSoThua));
                if (txtMSMucDich1.Text != "") oProcessDB.DoSQL(updatemucdichsudung_diachi());
                if (txtMSMucDich2.Text != "") oProcessDB.DoSQL(updatemucdichsudung_bd());
                if (txtMSMucDich3.Text != "") oProcessDB.DoSQL(updatemucdichsudung_chinhly());
            }
            else
            {
                Lenh("Insert into THUADAT(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, DaDangKy) Values(?, ?, ?, ?, ?, ?, ?)",
                    GlobalDefining.strMaXa, sMaCSD, So(txtSoTo.Text), So(txtSoThua.Text), So(txtDienTichThua.Text), strMaMDSD, true);
                strSoTo = txtSoTo.Text.Trim();
                strSoThua = txtSoThua.Text.Trim();
                LuuMucDichSuDung();
            }
            HienThiThuaDat();
        }

        /// <summary>Adds one land-use row of the parcel for the shown owner; a row with no area is not added.</summary>
        private void ThemMucDichSuDung(string ssohto, string ssothua, string sDienTich, string smucdich, string smucdichgcn, string smucdichquyhoach,
            string smucdichchitiet, string sthoihan, string snguongoc, bool bsudungchung, bool bmucdichchinh)
        {
            double dDienTich = 0;
            double.TryParse(sDienTich, out dDienTich);
            if (dDienTich <= 0) return;
            if (sthoihan == "" && (smucdich == "ONT" || smucdich == "ODT")) sthoihan = "Lâu dài";
            Lenh("Insert into MucDichSuDung(MSXa, MSChu, DienTich, SoHieuToBanDo, SoThuTuThua, MucDichSuDung, MaLoaiDat, MucDichSuDungGCN, "
                + "MucDichSuDungQuyHoach, MucDichSuDungChiTiet, HanSuDung, NguonGoc, SuDungChung, MucDichChinh) Values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                GlobalDefining.strMaXa, sMaCSD, Math.Round(dDienTich, 1), So(ssohto), So(ssothua), smucdich, GetMaloaidat(smucdich),
                smucdichgcn != "" ? smucdichgcn : GetMucdichsudungGCN(smucdich), Rong(smucdichquyhoach), Rong(smucdichchitiet), Rong(sthoihan),
                Rong(snguongoc), bsudungchung, bmucdichchinh);
        }

        /// <summary>Picks the application type (LoaiDon) with this code.</summary>
        private void ChonLoaiDon(string strLoaiDon)
        {
            for (int i = 0; i < cboLoaiDon.Items.Count; i++)
                if (Ma(cboLoaiDon, i) == strLoaiDon) cboLoaiDon.SelectedIndex = i;
        }

        /// <summary>The land-type code (LoaiDat.Ma_LD) of a land use, "" when unknown.</summary>
        private string GetMaloaidat(string strMDSD)
        {
            DataTable tb = Bang("Select Ma_LD From LoaiDat Where MDSuDung = ?", strMDSD.Trim());
            return tb.Rows.Count > 0 ? tb.Rows[0][0].ToString() : "";
        }

        /// <summary>The certificate wording (LoaiDat.MDSuDungGCN) of a land use, the code itself when unknown.</summary>
        private string GetMucdichsudungGCN(string strMDSD)
        {
            DataTable tb = Bang("Select MDSuDungGCN From LoaiDat Where MDSuDung = ?", strMDSD.Trim());
            return tb.Rows.Count > 0 && tb.Rows[0][0].ToString() != "" ? tb.Rows[0][0].ToString() : strMDSD;
        }

        /// <summary>The code box shows the dossier type picked in the list: its value is its code.</summary>
        private string GetMaLoaiHoSo(string strGiaTri)
        {
            return strGiaTri;
        }

        /// <summary>The list value of a typed dossier-type code, "" when the list has no such code.</summary>
        private string GetLoaiHoSoTheoMa(string strMa)
        {
            return cboLoaiHoSo.FindStringExact(strMa) >= 0 ? strMa : "";
        }

        /// <summary>Numeric boxes take digits, a decimal separator and editing keys only.</summary>
        private void NumberOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',') e.Handled = true;
        }

        /// <summary>The scanned dossier (HoSoQuet) of a parcel of the commune, "" when it has none yet.</summary>
        private string GetMaHoSo(string strToBanDo, string strThua)
        {
            DataTable tb = Bang("Select MSHoSoQuet From HoSoQuet Where MSXa = ? and SoHieuToBanDo = ? and SoThuTuThua = ?", GlobalDefining.strMaXa, So(strToBanDo), So(strThua));
            return tb.Rows.Count > 0 ? tb.Rows[0][0].ToString() : "";
        }

        /// <summary>The next paper number: one more than the largest in the grid.</summary>
        private int getMaxNum()
        {
            int iMax = 0, iNum;
            foreach (DataGridViewRow dr in dgList.Rows)
                if (dr.Cells[1].Value != null && int.TryParse(dr.Cells[1].Value.ToString(), out iNum) && iNum > iMax) iMax = iNum;
            return iMax + 1;
        }

        // Shows a row's columns in the paired boxes.
        private static void Gan(DataRow r, object[] cot)
        {
            for (int i = 0; i < cot.Length; i += 2)
            {
                string strCot = (string)cot[i];
                object v = r.Table.Columns.Contains(strCot) ? r[strCot] : DBNull.Value;
                CheckBox k = cot[i + 1] as CheckBox;
                ComboBox cb = cot[i + 1] as ComboBox;
                if (k != null) k.Checked = LaDung(v);
                else if (cb != null && strCot.StartsWith("MSDanToc"))
                {
                    cb.SelectedIndex = -1;
                    for (int j = 0; j < cb.Items.Count; j++) if (Ma(cb, j) == v.ToString()) cb.SelectedIndex = j;
                }
                else ((Control)cot[i + 1]).Text = v.ToString();
            }
        }

        private static void Xoa(object[] cot)
        {
            for (int i = 1; i < cot.Length; i += 2)
            {
                if (cot[i] is CheckBox) ((CheckBox)cot[i]).Checked = false;
                else ((Control)cot[i]).Text = "";
            }
        }

        // "col = value, ..." of the paired boxes; an empty owner type takes strMacDinh.
        private static string ChuoiGan(object[] cot, string strMacDinh)
        {
            string s = "";
            for (int i = 0; i < cot.Length; i += 2)
            {
                string v = GiaTriSql((Control)cot[i + 1]);
                if ((string)cot[i] == "MA_DTSD" && v == "null") v = strMacDinh;
                if (((string)cot[i]).StartsWith("MSDanToc")) v = ((ComboBox)cot[i + 1]).SelectedValue == null ? "1" : ((ComboBox)cot[i + 1]).SelectedValue.ToString();
                s += (i == 0 ? "" : ", ") + "[" + cot[i] + "] = " + v;
            }
            return s;
        }

        private static string GiaTriSql(Control c)
        {
            if (c is CheckBox) return ((CheckBox)c).Checked.ToString();
            return c.Text.Trim() == "" ? "null" : "'" + SqlText(c.Text.Trim()) + "'";
        }

        private static bool LaDung(object v)
        {
            if (v is bool) return (bool)v;
            string s = v.ToString().Trim().ToLower();
            return s == "true" || s == "-1" || s == "1" || s == "yes";
        }

        private static string Ma(ComboBox cb, int i)
        {
            DataRowView dr = cb.Items[i] as DataRowView;
            return dr != null && cb.ValueMember != "" ? dr[cb.ValueMember].ToString() : cb.GetItemText(cb.Items[i]);
        }

        // A number typed in a box as a number for the query, or DBNull when it is none.
        private static object So(string s)
        {
            long l;
            double d;
            s = (s ?? "").Trim();
            if (long.TryParse(s, out l)) return l;
            if (double.TryParse(s, out d)) return d;
            return DBNull.Value;
        }

        private static object Rong(string s)
        {
            return s.Trim() == "" ? (object)DBNull.Value : s;
        }

        private static OleDbCommand LenhDB(string strLenh, object[] giaTri)
        {
            OleDbCommand cmd = new OleDbCommand(strLenh, new OleDbConnection(GlobalDefining.sConn));
            foreach (object v in giaTri) cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
            return cmd;
        }

        private int Lenh(string strLenh, params object[] giaTri)
        {
            OleDbCommand cmd = LenhDB(strLenh, giaTri);
            cmd.Connection.Open();
            try { return cmd.ExecuteNonQuery(); }
            finally { cmd.Connection.Close(); }
        }

        private DataTable Bang(string strLenh, params object[] giaTri)
        {
            DataTable tb = new DataTable();
            new OleDbDataAdapter(LenhDB(strLenh, giaTri)).Fill(tb);
            return tb;
        }
    }
}
