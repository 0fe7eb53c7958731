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
            return new object[] { "MA_DTSD", c60f47bec409590853dcc3a2e59a59c56, "HO_CSD", ca91494b75f8b1059bdd4dff005b28719, "TEN_CSD", c89232aecb82233179f34fd64c0360bb1, "LoaiGiayTo1", c5d4f17433cfacc8fbcd445b6953b3c1b,
                "So_CMND", c348b9327a2d522bb491fda63df28304c, "Ngay_cap", cb15a99d0ba2ffcb6e5a6758edb762ede, "Cap_Tai", c8570dcd6156e7c268e1f076d902a5b87, "Nam_Sinh", c34890bd6c99d201f8d0b26520410eb24, "So_HoKhau", c6a10e51f5c3763cc516f2775df2a05ea,
                "NgayCapHK", cc5c46d220f31932a986ff2a4612d9e5c, "Dia_danho", c2d4652a04c0137ffeb81320650f9e4aa, "DIA_CHI", c7eb84539c1c3521363930bec17f3f282, "HO_TEN(V/C)", cff51d4d1ae2e656d95c665408a1b339f,
                "HoTenVoChong", cff51d4d1ae2e656d95c665408a1b339f, "DiaChiVC", c4c1d73d25641b76cac7f2e6f9f273a6f, "NamSinhVC", cd5907f324363f32af11a2f60eba32120, "LoaiGiayTo2", cd380656f6b5a4f2bee17e098f7dc2acd,
                "CMNDVC", c2b442e9c1138801ee15742d2dbce3500, "NgayCapVC", cebb5c95688f8b1a4963666cd46d05af2, "CapTaiVC", c751a997ed5a21cce361587bacf113808, "SoNha", cfa8fec8836f908407507455ad06d2c57, "TenTC", c353a903ec562ac5833c8d1b80e10181b,
                "DongChuSuDung", c7b440b728ed4909bec351c63e00dc037, "QuocTich", cfd8ae42109e4f9c3fd7877bc07975a7f, "NgheNghiep", c2f9584282d69770639ce5ebcf4c1a3ec, "QuocTichVC", c71df4f38024d9fefbad6c9d974dfdf69,
                "NamMat", cad4e42ca3924b8246c1c9c6b247abd58, "NamMatVC", c2c66d31a80d31538207c7d3c68e6d2ad, "DienThoai", ccf152c1f2e48085742e47a3924c7e710, "CHUHO", c177617d8ff073658599be1841db9bcd5, "VoChong", c59fda5b7e52d252331836606f4500d0d,
                "GioiTinhDongSuDung", c79e117a7e851d546cbe2e1b5a8f16df6, "DN", c0d8e4d3136ca24370f8971558c94b239, "MSDanToc1", c509fea55960192f4e16a31ab5351a262, "MSDanToc2", ce0ffb11bc4afdee66b71ad18959c3141, "Gioi_Tinh", cba8e877c8437b975307cb67eff0b0d48 };
        }

        private object[] CotToChuc()
        {
            return new object[] { "MA_DTSD", c68229005153e70c7db4b9dfb7b7e6662, "HO_CSD", c353a903ec562ac5833c8d1b80e10181b, "TenTC", c353a903ec562ac5833c8d1b80e10181b, "LoaiGiayTo1", cae701dbd7f2d3615a574eb972b179496,
                "Ngay_cap", ca80b1ef18d5bf0789070e97cb93d37e3, "Cap_Tai", c0dd6438435e4d7e18878c4b28c133c0d, "Dia_danho", c725f49526e9ce6247f3345d0173e3515, "DIA_CHI", c88ee9e8afbb622df673c9781fb636505, "SoNha", c82296e3e34ca3eb1b186883726c093c9,
                "DienThoai", c8fb91b48f3f69b8f04d971afa3e4d3fc, "DN", c6ba071c3daf83763f233c03d1f60b606 };
        }

        // MucDichSuDung columns of the parcel's first, second and third land use (the boxes of
        // updatemucdichsudung_diachi, _bd and _chinhly).
        private object[] CotMucDich(int i)
        {
            if (i == 0) return new object[] { "MSMucDichSuDung", c846a06dde36d3adefcbf9825f9945e6c, "MucDichSuDung", cd6dd7de756234320d0e3d69744e1dc93, "DienTich", c506d096a8bb65db2ad6ed922278a9ba9,
                "MucDichSuDungGCN", ccfa378ea4fdb733f4c4308a08d81babd, "MucDichSuDungQuyHoach", cd619d45efeeb3afe12bc6dbe62dd84c1, "MucDichSuDungChiTiet", c1002a0857f2452406fe5dfe845246680,
                "HanSuDung", ca10e9fbe5fdf0a1ccce368afe4d3452e, "NguonGoc", c12c86e5dc81ba5f0ee5f3587293fa9b0, "SuDungChung", chkSuDungChung1, "MucDichChinh", chkMucDichChinh1 };
            if (i == 1) return new object[] { "MSMucDichSuDung", c073d0d2d8e0230939f2ba20928141560, "MucDichSuDung", c7c139174acdd2b2de50ea346c3f59d36, "DienTich", c8c1f6a48cb7f9be827416d7cf91adbcf,
                "MucDichSuDungGCN", caa6641fff6af0cfc53da3ac92c0e86cd, "MucDichSuDungQuyHoach", ca1dbc5a9649fdec50dcd2a8838cdb18d, "MucDichSuDungChiTiet", cc30ae90176282c6924fa5187f3fc02c5,
                "HanSuDung", c00c01b3e5bdf672d9253d84d0cd1d97a, "NguonGoc", c5113bd5d06ed5283d0d18d1a89597e84, "SuDungChung", chkSuDungChung2, "MucDichChinh", chkMucDichChinh2 };
            return new object[] { "MSMucDichSuDung", c568f3b87b0e860eb54ee2eb50476d392, "MucDichSuDung", c720a9365227ed912ade79dd5d2bbf5a5, "DienTich", c35044ffa2c5a73c523e5b3a4e30477eb,
                "MucDichSuDungGCN", c84ce7db17008d5059e92a8ed10448c8a, "MucDichSuDungQuyHoach", ca23a20c30ffeebb2947be50ab371678c, "MucDichSuDungChiTiet", c5df4883b3630ff1c0afb88062236aed0,
                "HanSuDung", c1ad8663679961edfab93e71a7bf3fcb1, "NguonGoc", c2a9e8872766a6b8ac3dbb8632f62f480, "SuDungChung", chkSuDungChung3, "MucDichChinh", c6ca11e0be273707afd694ca1cfee6116 };
        }

        /// <summary>The owner list: code, surname and name, as FillListView's queries return them.</summary>
        private void InitGrid()
        {
            ca49734c9e40ef933aa0880a99e0ee460.Columns.Add("Ma_CSD", 60);
            ca49734c9e40ef933aa0880a99e0ee460.Columns.Add("Ho_CSD", 130);
            ca49734c9e40ef933aa0880a99e0ee460.Columns.Add("Ten_CSD", 100);
            ca49734c9e40ef933aa0880a99e0ee460.Click += OnChuSD_Click;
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
            if (ca49734c9e40ef933aa0880a99e0ee460.SelectedItems.Count == 0) return;
            cec7eedf101f9574d8bcb72188bc4e957 = ca49734c9e40ef933aa0880a99e0ee460.SelectedItems[0].Text;
            cab6d0fe8cf697f9faef86a94612f477d.Text = cec7eedf101f9574d8bcb72188bc4e957;
            DisplayData(cec7eedf101f9574d8bcb72188bc4e957);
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
            caaeb9205a78f6732a57581184d031b53 = _MaDTSD == "1" ? 1 : 2;
            Gan(r, caaeb9205a78f6732a57581184d031b53 == 1 ? CotCaNhan() : CotToChuc());
            if (caaeb9205a78f6732a57581184d031b53 == 1)
                c5720e3ce5bae2cebcd939b60a5280697.Text = ca91494b75f8b1059bdd4dff005b28719.Text + " " + c89232aecb82233179f34fd64c0360bb1.Text;
            else
            {
                c5720e3ce5bae2cebcd939b60a5280697.Text = c353a903ec562ac5833c8d1b80e10181b.Text;
                string strLoai = cae701dbd7f2d3615a574eb972b179496.Text.Trim();
                ca7fe3d3bb7769bccadea92ea323d2bea.Text = r[strLoai == "QĐTL" ? "So_QDTL" : strLoai == "GPKD" ? "GiayPhepDKKD" : "So_CMND"].ToString();
            }
            tabChiTietLydo.SelectedIndex = caaeb9205a78f6732a57581184d031b53 == 1 ? 0 : 1;
            QuyenXoaCSD();
            DataTable thua = Bang("Select SH_BD, Ma_Thua From THUADAT Where Ma_CSD = ? and Ma_Xa = ? order by SH_BD, Ma_Thua", strMaCSD, GlobalDefining.strMaXa);
            cdff1f114554be320f0222af1cb0f78db = thua.Rows.Count > 0 ? thua.Rows[0]["SH_BD"].ToString() : "";
            c07dd034a42bcba2432f09ccab33788dd = thua.Rows.Count > 0 ? thua.Rows[0]["Ma_Thua"].ToString() : "";
            cd180468f29f7a44a748d5f4abd4013d4();
        }

        /// <summary>Clears the owner pages before another owner or a new one is shown.</summary>
        private void ResetControls()
        {
            Xoa(CotCaNhan());
            Xoa(CotToChuc());
            c5720e3ce5bae2cebcd939b60a5280697.Text = "";
            ca7fe3d3bb7769bccadea92ea323d2bea.Text = "";
            // This screen's owners are registered: a new one is added as registered.
            c0d8e4d3136ca24370f8971558c94b239.Checked = c6ba071c3daf83763f233c03d1f60b606.Checked = true;
        }

        /// <summary>The UPDATE of the shown individual, the columns of BuildPersonInsertSql.</summary>
        private string DString()
        {
            return " Update CHUSD Set " + ChuoiGan(CotCaNhan(), "'1'") + " Where Ma_CSD = '" + SqlText(cec7eedf101f9574d8bcb72188bc4e957) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        /// <summary>The UPDATE of the shown organisation; its paper number goes to the column its paper type names.</summary>
        private string strUpdateTenTC()
        {
            string strLoai = cae701dbd7f2d3615a574eb972b179496.Text.Trim();
            string strCot = strLoai == "QĐTL" ? "So_QDTL" : strLoai == "GPKD" ? "GiayPhepDKKD" : "So_CMND";
            return " Update CHUSD Set " + ChuoiGan(CotToChuc(), "'3'") + ", Ten_CSD = null, " + strCot + " = " + GiaTriSql(ca7fe3d3bb7769bccadea92ea323d2bea)
                + " Where Ma_CSD = '" + SqlText(cec7eedf101f9574d8bcb72188bc4e957) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        /// <summary>The spouse boxes take part only when the owner is a couple.</summary>
        private void FormTangGiam()
        {
            foreach (Control c in new Control[] { edtHoTen, edtNamSinhVC, edtNamMatVC, edtCMNDVC, edtNgayCapVC, edtCapTaiVC, edtQuocTichVC, edtDiaChiVC, edLoaiGiayTo })
                c.Enabled = chkVoChong.Checked;
        }

        /// <summary>Shows again the parcel in use (sheet and parcel keys) with its land uses and papers.</summary>
        private void cd180468f29f7a44a748d5f4abd4013d4()
        {
            c6706a10fb19f48a1fc3486f0c150b8fe();
            DataTable thua = Bang("Select * From THUADAT Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?", GlobalDefining.strMaXa, So(cdff1f114554be320f0222af1cb0f78db), So(c07dd034a42bcba2432f09ccab33788dd));
            if (thua.Rows.Count > 0)
                Gan(thua.Rows[0], new object[] { "SH_BD", cf28f71da7300a4ac9d1cf835f42eb436, "Ma_Thua", c5f960efb419c9076bf09d5592f3716ac, "Dien_Tich", cafb9eade60ab42478196817c8e739b32, "ToCu", txtToBanDoCu,
                    "ThuaCu", txtSoThuaCu, "SoPhatHanhGCN", txtSoPhatHanh, "SoGCN", txtSoGiayChungNhan });
            DataTable md = Bang("Select * From MucDichSuDung Where MSXa = ? and SoHieuToBanDo = ? and SoThuTuThua = ? order by MSMucDichSuDung",
                GlobalDefining.strMaXa, So(cdff1f114554be320f0222af1cb0f78db), So(c07dd034a42bcba2432f09ccab33788dd));
            for (int i = 0; i < md.Rows.Count && i < 3; i++) Gan(md.Rows[i], CotMucDich(i));
            ca773cf0f5b3b80b092c4f576e423acdc.Visible = md.Rows.Count > 1;
            pnlMucDich3.Visible = md.Rows.Count > 2;
            cb67266f580f484fc8d9cf6f72334d032 = thua.Rows.Count > 0;
            LoadDataGrid();
        }

        /// <summary>Blanks the parcel and its land uses for a new parcel; the parcel in use stays chosen.</summary>
        private void c6706a10fb19f48a1fc3486f0c150b8fe()
        {
            foreach (TextBox t in new TextBox[] { cf28f71da7300a4ac9d1cf835f42eb436, c5f960efb419c9076bf09d5592f3716ac, cafb9eade60ab42478196817c8e739b32, txtToBanDoCu, txtSoThuaCu, txtSoPhatHanh, txtSoGiayChungNhan })
                t.Text = "";
            for (int i = 0; i < 3; i++) Xoa(CotMucDich(i));
        }

        /// <summary>
        /// Saves the parcel: the chosen one is updated with its land-use rows, a new one is added
        /// to the shown owner with its land uses and becomes the parcel in use.
        /// </summary>
        private void c8d97d99bd6a5096f20e377bc13fc42c0(bool bCapNhat)
        {
            string strMaMDSD = cd6dd7de756234320d0e3d69744e1dc93.Text.Trim();
            if (ca773cf0f5b3b80b092c4f576e423acdc.Visible && c7c139174acdd2b2de50ea346c3f59d36.Text.Trim() != "") strMaMDSD += "+" + c7c139174acdd2b2de50ea346c3f59d36.Text.Trim();
            if (pnlMucDich3.Visible && c720a9365227ed912ade79dd5d2bbf5a5.Text.Trim() != "") strMaMDSD += "+" + c720a9365227ed912ade79dd5d2bbf5a5.Text.Trim();
            if (bCapNhat)
            {
                Lenh("Update THUADAT Set Dien_Tich = ?, Ma_MDSD = ? Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?",
                    So(cafb9eade60ab42478196817c8e739b32.Text), strMaMDSD, GlobalDefining.strMaXa, So(cdff1f114554be320f0222af1cb0f78db), So(c07dd034a42bcba2432f09ccab33788dd));
                if (c846a06dde36d3adefcbf9825f9945e6c.Text != "") c372bf4d2ae6bb1101031e4284f567d82.DoSQL(updatemucdichsudung_diachi());
                if (c073d0d2d8e0230939f2ba20928141560.Text != "") c372bf4d2ae6bb1101031e4284f567d82.DoSQL(updatemucdichsudung_bd());
                if (c568f3b87b0e860eb54ee2eb50476d392.Text != "") c372bf4d2ae6bb1101031e4284f567d82.DoSQL(updatemucdichsudung_chinhly());
            }
            else
            {
                Lenh("Insert into THUADAT(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, DaDangKy) Values(?, ?, ?, ?, ?, ?, ?)",
                    GlobalDefining.strMaXa, cec7eedf101f9574d8bcb72188bc4e957, So(cf28f71da7300a4ac9d1cf835f42eb436.Text), So(c5f960efb419c9076bf09d5592f3716ac.Text), So(cafb9eade60ab42478196817c8e739b32.Text), strMaMDSD, true);
                cdff1f114554be320f0222af1cb0f78db = cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim();
                c07dd034a42bcba2432f09ccab33788dd = c5f960efb419c9076bf09d5592f3716ac.Text.Trim();
                LuuMucDichSuDung();
            }
            cd180468f29f7a44a748d5f4abd4013d4();
        }

        /// <summary>Adds one land-use row of the parcel for the shown owner; a row with no area is not added.</summary>
        private void ccbd23f445e6a0d63bfdf27a9aaf8a57d(string ssohto, string ssothua, string sDienTich, string smucdich, string smucdichgcn, string smucdichquyhoach,
            string smucdichchitiet, string sthoihan, string snguongoc, bool bsudungchung, bool bmucdichchinh)
        {
            double dDienTich = 0;
            double.TryParse(sDienTich, out dDienTich);
            if (dDienTich <= 0) return;
            if (sthoihan == "" && (smucdich == "ONT" || smucdich == "ODT")) sthoihan = "Lâu dài";
            Lenh("Insert into MucDichSuDung(MSXa, MSChu, DienTich, SoHieuToBanDo, SoThuTuThua, MucDichSuDung, MaLoaiDat, MucDichSuDungGCN, "
                + "MucDichSuDungQuyHoach, MucDichSuDungChiTiet, HanSuDung, NguonGoc, SuDungChung, MucDichChinh) Values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                GlobalDefining.strMaXa, cec7eedf101f9574d8bcb72188bc4e957, Math.Round(dDienTich, 1), So(ssohto), So(ssothua), smucdich, GetMaloaidat(smucdich),
                smucdichgcn != "" ? smucdichgcn : GetMucdichsudungGCN(smucdich), Rong(smucdichquyhoach), Rong(smucdichchitiet), Rong(sthoihan),
                Rong(snguongoc), bsudungchung, bmucdichchinh);
        }

        /// <summary>Picks the application type (LoaiDon) with this code.</summary>
        private void cb3941a46b257fb230de5eb6fc2d242bd(string strLoaiDon)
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
        private string c6adec9029884001250830f15a8ac75b3(string strGiaTri)
        {
            return strGiaTri;
        }

        /// <summary>The list value of a typed dossier-type code, "" when the list has no such code.</summary>
        private string c8d2ea9a6b13e392ff4d6e76c6419964e(string strMa)
        {
            return c13561cc9938dca6ac290bd3fa6a4a896.FindStringExact(strMa) >= 0 ? strMa : "";
        }

        /// <summary>Numeric boxes take digits, a decimal separator and editing keys only.</summary>
        private void c785a1fa7bb710ddd559e63485337721e(object sender, KeyPressEventArgs e)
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
