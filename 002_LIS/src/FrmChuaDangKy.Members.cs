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
        void c2353fd382cece6b4258c9289697b6f9b()
        {
            foreach (Control o in new Control[] { ca91494b75f8b1059bdd4dff005b28719, c89232aecb82233179f34fd64c0360bb1, c348b9327a2d522bb491fda63df28304c, cb15a99d0ba2ffcb6e5a6758edb762ede, c34890bd6c99d201f8d0b26520410eb24, cad4e42ca3924b8246c1c9c6b247abd58, c6a10e51f5c3763cc516f2775df2a05ea, cc5c46d220f31932a986ff2a4612d9e5c,
                c7eb84539c1c3521363930bec17f3f282, cfa8fec8836f908407507455ad06d2c57, cff51d4d1ae2e656d95c665408a1b339f, cd5907f324363f32af11a2f60eba32120, c2c66d31a80d31538207c7d3c68e6d2ad, c2b442e9c1138801ee15742d2dbce3500, cebb5c95688f8b1a4963666cd46d05af2, c751a997ed5a21cce361587bacf113808, c4c1d73d25641b76cac7f2e6f9f273a6f, c71df4f38024d9fefbad6c9d974dfdf69, ccf152c1f2e48085742e47a3924c7e710,
                c2f9584282d69770639ce5ebcf4c1a3ec, c353a903ec562ac5833c8d1b80e10181b, ca7fe3d3bb7769bccadea92ea323d2bea, ca80b1ef18d5bf0789070e97cb93d37e3, c0dd6438435e4d7e18878c4b28c133c0d, c88ee9e8afbb622df673c9781fb636505, c82296e3e34ca3eb1b186883726c093c9, c8fb91b48f3f69b8f04d971afa3e4d3fc, c5720e3ce5bae2cebcd939b60a5280697 })
                o.Text = null;
            c8570dcd6156e7c268e1f076d902a5b87.Text = "Cục Cảnh sát";
            cfd8ae42109e4f9c3fd7877bc07975a7f.Text = "Việt Nam";
            c5d4f17433cfacc8fbcd445b6953b3c1b.Text = "CCCD";
            cd380656f6b5a4f2bee17e098f7dc2acd.Text = "CCCD";
            cae701dbd7f2d3615a574eb972b179496.Text = "";
            c177617d8ff073658599be1841db9bcd5.Checked = true;
            cba8e877c8437b975307cb67eff0b0d48.Checked = true;
            c59fda5b7e52d252331836606f4500d0d.Checked = true;
            c79e117a7e851d546cbe2e1b5a8f16df6.Checked = false;
            c7b440b728ed4909bec351c63e00dc037.Checked = false;
            c0d8e4d3136ca24370f8971558c94b239.Checked = false;
            c6ba071c3daf83763f233c03d1f60b606.Checked = false;
        }

        /// <summary>
        /// Makes an owner of the commune the current one and shows it: the person and organisation
        /// boxes from its CHUSD row, the kind of owner, then its parcels.
        /// </summary>
        void c4d3fff95df73c0e01f34e1ce29d99041(string maCSD)
        {
            cec7eedf101f9574d8bcb72188bc4e957 = maCSD;
            DataTable bang = Bang("Select * From CHUSD Where Ma_CSD = ? and Ma_Xa = ?", maCSD, GlobalDefining.strMaXa);
            if (bang.Rows.Count > 0)
            {
                DataRow r = bang.Rows[0];
                string[] cot = { "HO_CSD", "TEN_CSD", "LoaiGiayTo1", "So_CMND", "Ngay_cap", "Cap_Tai", "Nam_Sinh", "So_HoKhau", "NgayCapHK", "Dia_danho",
                    "DIA_CHI", "HO_TEN(V/C)", "DiaChiVC", "NamSinhVC", "LoaiGiayTo2", "CMNDVC", "NgayCapVC", "CapTaiVC", "SoNha", "TenTC", "QuocTich",
                    "NgheNghiep", "QuocTichVC", "NamMat", "NamMatVC", "DienThoai", "MA_DTSD",
                    "LoaiGiayTo1", "Ngay_cap", "Cap_Tai", "Dia_danho", "DIA_CHI", "SoNha", "DienThoai" };
                Control[] o = { ca91494b75f8b1059bdd4dff005b28719, c89232aecb82233179f34fd64c0360bb1, c5d4f17433cfacc8fbcd445b6953b3c1b, c348b9327a2d522bb491fda63df28304c, cb15a99d0ba2ffcb6e5a6758edb762ede, c8570dcd6156e7c268e1f076d902a5b87, c34890bd6c99d201f8d0b26520410eb24, c6a10e51f5c3763cc516f2775df2a05ea, cc5c46d220f31932a986ff2a4612d9e5c, c2d4652a04c0137ffeb81320650f9e4aa,
                    c7eb84539c1c3521363930bec17f3f282, cff51d4d1ae2e656d95c665408a1b339f, c4c1d73d25641b76cac7f2e6f9f273a6f, cd5907f324363f32af11a2f60eba32120, cd380656f6b5a4f2bee17e098f7dc2acd, c2b442e9c1138801ee15742d2dbce3500, cebb5c95688f8b1a4963666cd46d05af2, c751a997ed5a21cce361587bacf113808, cfa8fec8836f908407507455ad06d2c57, c353a903ec562ac5833c8d1b80e10181b, cfd8ae42109e4f9c3fd7877bc07975a7f,
                    c2f9584282d69770639ce5ebcf4c1a3ec, c71df4f38024d9fefbad6c9d974dfdf69, cad4e42ca3924b8246c1c9c6b247abd58, c2c66d31a80d31538207c7d3c68e6d2ad, ccf152c1f2e48085742e47a3924c7e710, c60f47bec409590853dcc3a2e59a59c56,
                    cae701dbd7f2d3615a574eb972b179496, ca80b1ef18d5bf0789070e97cb93d37e3, c0dd6438435e4d7e18878c4b28c133c0d, c725f49526e9ce6247f3345d0173e3515, c88ee9e8afbb622df673c9781fb636505, c82296e3e34ca3eb1b186883726c093c9, c8fb91b48f3f69b8f04d971afa3e4d3fc };
                for (int i = 0; i < o.Length; i++)
                    o[i].Text = r[cot[i]].ToString();
                string[] cotChon = { "DongChuSuDung", "CHUHO", "VoChong", "GioiTinhDongSuDung", "DN", "Gioi_Tinh", "DN" };
                CheckBox[] chon = { c7b440b728ed4909bec351c63e00dc037, c177617d8ff073658599be1841db9bcd5, c59fda5b7e52d252331836606f4500d0d, c79e117a7e851d546cbe2e1b5a8f16df6, c0d8e4d3136ca24370f8971558c94b239, cba8e877c8437b975307cb67eff0b0d48, c6ba071c3daf83763f233c03d1f60b606 };
                for (int i = 0; i < chon.Length; i++)
                    chon[i].Checked = Co(r[cotChon[i]]);
                if (r["MSDanToc1"] != DBNull.Value) c509fea55960192f4e16a31ab5351a262.SelectedValue = r["MSDanToc1"];
                if (r["MSDanToc2"] != DBNull.Value) ce0ffb11bc4afdee66b71ad18959c3141.SelectedValue = r["MSDanToc2"];
                // An organisation keeps its paper number in the column its paper type names.
                string loai = r["MA_DTSD"].ToString().Trim();
                c68229005153e70c7db4b9dfb7b7e6662.Text = loai == "1" ? "" : loai;
                if (loai != "1" && c353a903ec562ac5833c8d1b80e10181b.Text == "") c353a903ec562ac5833c8d1b80e10181b.Text = r["HO_CSD"].ToString();
                ca7fe3d3bb7769bccadea92ea323d2bea.Text = r[cae701dbd7f2d3615a574eb972b179496.Text.Trim() == "QĐTL" ? "So_QDTL" : cae701dbd7f2d3615a574eb972b179496.Text.Trim() == "GPKD" ? "GiayPhepDKKD" : "So_CMND"].ToString();
                c5720e3ce5bae2cebcd939b60a5280697.Text = (r["HO_CSD"] + " " + r["TEN_CSD"]).Trim();
            }
            caaeb9205a78f6732a57581184d031b53 = GetTinhStatus();
            Show_MDSD();
        }

        /// <summary>
        /// The update of a person, following the insert builder's columns; an empty box writes null.
        /// </summary>
        string cc09243299de44535452daf346c6dbbdf()
        {
            c3a5284bda04829d1197efa2211707da5 = " Update CHUSD Set ChuHo = " + c177617d8ff073658599be1841db9bcd5.Checked + ", Gioi_Tinh = " + cba8e877c8437b975307cb67eff0b0d48.Checked + ", VoChong = " + c59fda5b7e52d252331836606f4500d0d.Checked
                + ", DongChuSuDung = " + c7b440b728ed4909bec351c63e00dc037.Checked + ", GioiTinhDongSuDung = " + c79e117a7e851d546cbe2e1b5a8f16df6.Checked + ", DN = " + c0d8e4d3136ca24370f8971558c94b239.Checked;
            string[] cot = { "HO_CSD", "Ten_CSD", "So_CMND", "Ngay_cap", "Nam_Sinh", "NamMat", "CMNDVC", "NgayCapVC", "NamSinhVC", "So_HoKhau", "NgayCapHK",
                "Dia_DanhO", "Dia_Chi", "[HO_TEN(V/C)]", "HoTenVoChong", "DiaChiVC", "QuocTichVC", "LoaiGiayTo1", "LoaiGiayTo2", "NamMatVC", "DienThoai",
                "TenTC", "SoNha", "NgheNghiep" };
            Control[] o = { ca91494b75f8b1059bdd4dff005b28719, c89232aecb82233179f34fd64c0360bb1, c348b9327a2d522bb491fda63df28304c, cb15a99d0ba2ffcb6e5a6758edb762ede, c34890bd6c99d201f8d0b26520410eb24, cad4e42ca3924b8246c1c9c6b247abd58, c2b442e9c1138801ee15742d2dbce3500, cebb5c95688f8b1a4963666cd46d05af2, cd5907f324363f32af11a2f60eba32120, c6a10e51f5c3763cc516f2775df2a05ea, cc5c46d220f31932a986ff2a4612d9e5c,
                c2d4652a04c0137ffeb81320650f9e4aa, c7eb84539c1c3521363930bec17f3f282, cff51d4d1ae2e656d95c665408a1b339f, cff51d4d1ae2e656d95c665408a1b339f, c4c1d73d25641b76cac7f2e6f9f273a6f, c71df4f38024d9fefbad6c9d974dfdf69, c5d4f17433cfacc8fbcd445b6953b3c1b, cd380656f6b5a4f2bee17e098f7dc2acd, c2c66d31a80d31538207c7d3c68e6d2ad, ccf152c1f2e48085742e47a3924c7e710,
                c353a903ec562ac5833c8d1b80e10181b, cfa8fec8836f908407507455ad06d2c57, c2f9584282d69770639ce5ebcf4c1a3ec };
            for (int i = 0; i < o.Length; i++)
                c3a5284bda04829d1197efa2211707da5 += GanCot(cot[i], o[i].Text);
            c3a5284bda04829d1197efa2211707da5 += GanCot("Cap_Tai", c8570dcd6156e7c268e1f076d902a5b87.Text.Trim() != "" ? c8570dcd6156e7c268e1f076d902a5b87.Text : c5d4f17433cfacc8fbcd445b6953b3c1b.Text.Trim() == "CCCD" ? "Cục Cảnh sát" : "");
            c3a5284bda04829d1197efa2211707da5 += GanCot("CapTaiVC", c751a997ed5a21cce361587bacf113808.Text.Trim() != "" ? c751a997ed5a21cce361587bacf113808.Text : cd380656f6b5a4f2bee17e098f7dc2acd.Text.Trim() == "CCCD" ? "Cục Cảnh sát" : "");
            c3a5284bda04829d1197efa2211707da5 += GanCot("QuocTich", cfd8ae42109e4f9c3fd7877bc07975a7f.Text.Trim() != "" ? cfd8ae42109e4f9c3fd7877bc07975a7f.Text : "Việt Nam");
            c3a5284bda04829d1197efa2211707da5 += GanCot("Ma_DTSD", c60f47bec409590853dcc3a2e59a59c56.Text.Trim() != "" ? c60f47bec409590853dcc3a2e59a59c56.Text : "1");
            c3a5284bda04829d1197efa2211707da5 += ", MSDanToc1 = '" + (c509fea55960192f4e16a31ab5351a262.Text != "" ? c509fea55960192f4e16a31ab5351a262.SelectedValue : "1") + "'";
            c3a5284bda04829d1197efa2211707da5 += ", MSDanToc2 = '" + (ce0ffb11bc4afdee66b71ad18959c3141.Text != "" ? ce0ffb11bc4afdee66b71ad18959c3141.SelectedValue : "1") + "'";
            return c3a5284bda04829d1197efa2211707da5 + " Where Ma_CSD = '" + SqlText(cec7eedf101f9574d8bcb72188bc4e957) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        /// <summary>
        /// The update of an organisation: its name in HO_CSD and TenTC, its paper number in So_CMND and
        /// in the column of its paper type.
        /// </summary>
        string c376cd05c95e57bebe0d455188cfba07f()
        {
            string loai = cae701dbd7f2d3615a574eb972b179496.Text.Trim();
            c3a5284bda04829d1197efa2211707da5 = " Update CHUSD Set DN = " + c6ba071c3daf83763f233c03d1f60b606.Checked + GanCot("HO_CSD", c353a903ec562ac5833c8d1b80e10181b.Text) + ", Ten_CSD = null " + GanCot("TenTC", c353a903ec562ac5833c8d1b80e10181b.Text)
                + GanCot("So_CMND", ca7fe3d3bb7769bccadea92ea323d2bea.Text);
            if (loai == "QĐTL" || loai == "GPKD")
                c3a5284bda04829d1197efa2211707da5 += GanCot(loai == "GPKD" ? "GiayPhepDKKD" : "So_QDTL", ca7fe3d3bb7769bccadea92ea323d2bea.Text);
            c3a5284bda04829d1197efa2211707da5 += GanCot("Ngay_cap", ca80b1ef18d5bf0789070e97cb93d37e3.Text) + GanCot("Cap_Tai", c0dd6438435e4d7e18878c4b28c133c0d.Text) + GanCot("Dia_DanhO", c725f49526e9ce6247f3345d0173e3515.Text) + GanCot("Dia_Chi", c88ee9e8afbb622df673c9781fb636505.Text)
                + GanCot("LoaiGiayTo1", loai) + GanCot("DienThoai", c8fb91b48f3f69b8f04d971afa3e4d3fc.Text) + GanCot("SoNha", c82296e3e34ca3eb1b186883726c093c9.Text)
                + GanCot("Ma_DTSD", c68229005153e70c7db4b9dfb7b7e6662.Text.Trim() != "" ? c68229005153e70c7db4b9dfb7b7e6662.Text : "3");
            return c3a5284bda04829d1197efa2211707da5 + " Where Ma_CSD = '" + SqlText(cec7eedf101f9574d8bcb72188bc4e957) + "' and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
        }

        static string GanCot(string cot, string giaTri)
        {
            giaTri = (giaTri ?? "").Trim();
            return giaTri != "" ? ", " + cot + " = '" + SqlText(giaTri) + "'" : ", " + cot + " = null ";
        }

        // The insert builders of a person and of an organisation (.4).
        string c5cff773cdd1b562882439003f2a88354(bool isNew)
        {
            return GetSqlInsertPerson(isNew);
        }

        string c055fb799900403ea01cdddcf3f3369eb(bool isNew)
        {
            return GetSqlInsertOrganization(isNew);
        }

        // The print of button1: the registration notice of the owner shown.
        void c113d022f1062f11bdd07014d7fb551c6()
        {
            inThongBaoDangKy();
        }

        // The purposes with their areas, and their terms, as the printed forms write them (.13).
        string cc6938d0692a733bfe70a88f478a6a820()
        {
            return ReportC();
        }

        string cc30a991d8c13c86c0eba5500131371f0()
        {
            return Reportcc();
        }

        /// <summary>
        /// Lets through digits, the decimal separators and editing keys only.
        /// </summary>
        void c785a1fa7bb710ddd559e63485337721e(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
                e.Handled = true;
        }

        /// <summary>
        /// Name of a land-use code for the printed texts.
        /// </summary>
        string ce4bd6ad0470ecceacf52a7d0837df7db(string maMDSD)
        {
            return new A.ResourceHelper().GetNameLoaiDat(c372bf4d2ae6bb1101031e4284f567d82.oConnect, maMDSD);
        }

        /// <summary>
        /// Browse mode: an owner can be added, copied and updated; Save waits for a new owner.
        /// </summary>
        void AssignGranted()
        {
            cfb8cb55d7f8a1a8fe57dc44be84cd85a.Enabled = true;
            cc94051e99b8ee41f84148c9baf6f2a08.Enabled = true;
            c427407918269914ea7cec6f4d0719c49.Enabled = true;
            c6607f881e2c70fae7271cb9b25d078b2.Enabled = false;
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
            string loai = c68229005153e70c7db4b9dfb7b7e6662.Text.Trim();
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
            DataTable bang = Bang("Select SH_BD, Ma_Thua, Dien_Tich From ThuaDat Where Ma_CSD = ? and Ma_Xa = ? order by SH_BD, Ma_Thua", cec7eedf101f9574d8bcb72188bc4e957, GlobalDefining.strMaXa);
            lvThuaDat.Items.Clear();
            new A.c717233dd1730ab3c33e13ba7a0ed3a94().c4c768e51f934c609dde0b20fd76c2864(lvThuaDat, bang);
            ListViewItem chon = null;
            foreach (ListViewItem item in lvThuaDat.Items)
                if (chon == null && (soTo == "" || item.Text == soTo.Trim() && item.SubItems[1].Text == soThua.Trim()))
                    chon = item;
            if (chon != null) chon.Selected = true;
            cdff1f114554be320f0222af1cb0f78db = chon == null ? "" : chon.Text;
            c07dd034a42bcba2432f09ccab33788dd = chon == null ? "" : chon.SubItems[1].Text;
            cf28f71da7300a4ac9d1cf835f42eb436.Text = cdff1f114554be320f0222af1cb0f78db;
            c5f960efb419c9076bf09d5592f3716ac.Text = c07dd034a42bcba2432f09ccab33788dd;
            cafb9eade60ab42478196817c8e739b32.Text = chon == null ? "" : chon.SubItems[2].Text;
            HienThiBang(cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd);
            SelectDuLieu(cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd);
        }

        void OnThuaDat_Click(object sender, EventArgs e)
        {
            if (lvThuaDat.SelectedItems.Count > 0)
                Show_MDSD(lvThuaDat.SelectedItems[0].Text, lvThuaDat.SelectedItems[0].SubItems[1].Text);
        }

        void OnChuSD_Click(object sender, EventArgs e)
        {
            if (ca49734c9e40ef933aa0880a99e0ee460.SelectedItems.Count > 0)
            {
                cec7eedf101f9574d8bcb72188bc4e957 = ca49734c9e40ef933aa0880a99e0ee460.SelectedItems[0].Text;
                cab6d0fe8cf697f9faef86a94612f477d.Text = cec7eedf101f9574d8bcb72188bc4e957;
                c4d3fff95df73c0e01f34e1ce29d99041(cec7eedf101f9574d8bcb72188bc4e957);
            }
        }

        /// <summary>
        /// Clears the third land-use group and goes back to two groups.
        /// </summary>
        void ResetAllTabPage2()
        {
            foreach (Control o in new Control[] { c568f3b87b0e860eb54ee2eb50476d392, c720a9365227ed912ade79dd5d2bbf5a5, c84ce7db17008d5059e92a8ed10448c8a, ca23a20c30ffeebb2947be50ab371678c, c5df4883b3630ff1c0afb88062236aed0, c1ad8663679961edfab93e71a7bf3fcb1, c35044ffa2c5a73c523e5b3a4e30477eb, c2a9e8872766a6b8ac3dbb8632f62f480 })
                o.Text = "";
            chkSuDungChung3.Checked = false;
            c6ca11e0be273707afd694ca1cfee6116.Checked = false;
            HideMucDichSuDung3();
        }

        /// <summary>
        /// A parcel is written only for a chosen owner, with whole sheet and parcel numbers and a
        /// numeric area.
        /// </summary>
        bool CheckControlConstraint()
        {
            double dienTich;
            if (cec7eedf101f9574d8bcb72188bc4e957 != "" && SqlNumber(cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim()) != "NULL" && SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text.Trim()) != "NULL"
                && double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out dienTich))
                return true;
            MessageBox.Show("Vui lòng nhập số tờ, số thửa và diện tích của thửa đất!", GlobalDefining.messCaption);
            return false;
        }

        /// <summary>
        /// Writes the parcel number and area of the boxes over the chosen parcel.
        /// </summary>
        string StringSQL_CapNhat_SO()
        {
            return "Update THUADAT Set Ma_Thua = " + SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text.Trim()) + ", Dien_Tich = " + SoThuc(cafb9eade60ab42478196817c8e739b32.Text)
                + " Where Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "' and SH_BD = " + SqlNumber(cdff1f114554be320f0222af1cb0f78db) + " and Ma_Thua = " + SqlNumber(c07dd034a42bcba2432f09ccab33788dd);
        }

        /// <summary>
        /// A new parcel of the chosen owner from the boxes, not registered yet.
        /// </summary>
        string StringSQL_ThemThuaMoi()
        {
            return "Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, DaDangKy) Values ('" + SqlText(GlobalDefining.strMaXa) + "', '"
                + SqlText(cec7eedf101f9574d8bcb72188bc4e957) + "', " + SqlNumber(cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim()) + ", " + SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text.Trim()) + ", " + SoThuc(cafb9eade60ab42478196817c8e739b32.Text)
                + ", '" + SqlText(cd6dd7de756234320d0e3d69744e1dc93.Text.Trim()) + "', False)";
        }

        /// <summary>
        /// The registration row of the new parcel, not registered yet.
        /// </summary>
        void CapNhat_BANG_DangKy_ThuaMoi()
        {
            ChayLenh("Insert into DangKy (MSXa, MSChu, SoHieuToBanDo, SoThuTuThua, DangKy) Values (?, ?, ?, ?, ?)", GlobalDefining.strMaXa, cec7eedf101f9574d8bcb72188bc4e957,
                SqlNumber(cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim()), SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text.Trim()), false);
        }

        /// <summary>
        /// The land-use row of a new parcel: the first purpose group over the whole parcel area.
        /// </summary>
        void ThemMDSD(bool suDungChung, string soTo, string soThua, string chiTiet, string hanSuDung)
        {
            ThemMucDichSuDung(soTo, soThua, cafb9eade60ab42478196817c8e739b32.Text, cd6dd7de756234320d0e3d69744e1dc93.Text.Trim(), ccfa378ea4fdb733f4c4308a08d81babd.Text.Trim(), cd619d45efeeb3afe12bc6dbe62dd84c1.Text.Trim(),
                chiTiet, hanSuDung, c12c86e5dc81ba5f0ee5f3587293fa9b0.Text.Trim(), suDungChung, true);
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
                string mdsd = cd6dd7de756234320d0e3d69744e1dc93.Text.Trim();
                foreach (Control o in new Control[] { c7c139174acdd2b2de50ea346c3f59d36, c720a9365227ed912ade79dd5d2bbf5a5 })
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
