using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The built copy is .cs (screen), .Designer (its designer, with the controls under hashed names),
    // .7 (one dossier XML a parcel) and .9 (the commune's gLIS file); .2-.6 and .8 are other
    // versions and stay out of the build. These members join the names.
    public partial class frmGMLXML : Form
    {
        // The designer's controls (original names in its comments) are the ones .cs names.
        private Panel c23f1e4495c00fcb5670bb73adeb9ce03 { get { return panel1; } set { panel1 = value; } }
        private Label c6728f14b188665205d03624491eeb54f { get { return lbSerial; } set { lbSerial = value; } }
        private GroupBox cedb8e660a51468ef95113a137bb55f9e { get { return groupBox2; } set { groupBox2 = value; } }
        private GroupBox c24f489139fd72b04499c5864861667aa { get { return groupBox3; } set { groupBox3 = value; } }
        private Label c32182f3f2b6955e7f1b17ecb1a160cdd { get { return lb6; } set { lb6 = value; } }
        private Label c6e56b4d5e5602ce92fa3b8666022b206 { get { return lb7; } set { lb7 = value; } }
        private Label c00ac4478133ea1c8f7a20f2b4639a157 { get { return lb8; } set { lb8 = value; } }
        private GroupBox cdd788a3a90dc095b89ce5601d4b0ce1f { get { return groupBox1; } set { groupBox1 = value; } }
        private TextBox c00b32d0e44409f2c1679a0710febff1d { get { return textBox3; } set { textBox3 = value; } }
        private Label ca1bda8528e5c056353a29db9a896d590 { get { return lb3; } set { lb3 = value; } }
        private Label c851eba2188566014e00670766d49abbd { get { return lb4; } set { lb4 = value; } }
        private Label c2005d5703b573f111d4801af7b3d1538 { get { return lb2; } set { lb2 = value; } }
        private TextBox c7df777321c0fb204483d1da311ed376d { get { return textBox2; } set { textBox2 = value; } }
        private TextBox txtSoTo { get { return textBox1; } set { textBox1 = value; } }
        private Label c59fd9abbb1e2b58d30c56d4e022658f1 { get { return lb5; } set { lb5 = value; } }
        private ProgressBar c01ae082b3568a4efd730726a776ad768 { get { return prgThucHien; } set { prgThucHien = value; } }
        private Panel c1ee7e27f44f510bdbb215d8727e1aebe { get { return panel2; } set { panel2 = value; } }
        private Panel c670a52712e5ebf6a0ebabebea9f96ff9 { get { return panel3; } set { panel3 = value; } }
        private Label c5277662c25a1c19b2ac757b1213fe6fd { get { return lb1; } set { lb1 = value; } }
        private MyXPButton c7f1c7b5a42694d5314973f76b0ab61b4 { get { return btTruyXuatDuLieu; } set { btTruyXuatDuLieu = value; } }
        private Panel c8f6f20003eddc68c11f578bf2d6a87bc { get { return panel4; } set { panel4 = value; } }
        private System.ComponentModel.IContainer c2ec45463361423f911fe5df355437339 { get { return components; } }

        // Names .7 and .9 give to the screen's objects.
        private ProcessData dataConnect { get { return clsPro; } }
        private ProcessData clsMain { get { return clsPro; } }
        private ProgressBar progressBar1 { get { return prgThucHien; } }
        private ProgressBar pbrStatusProgress { get { return prgThucHien; } }
        private string folderPath { get { return strDuongDanFile; } }
        private string SQL;
        private string Strings;
        private DataTable dt;
        /// <summary>A spouse's person id: after every id in Nguoi, so that it cannot clash with one.</summary>
        private long CaNhan2 { get { return lngMaxNguoiMoi; } }
        private string GetDoiTuongToString(string pLoaiDoiTuongID) { return GetKyHieuLoaiDoiTuong(pLoaiDoiTuongID); }
        private string GetStringNNL(string pMaNguonGoc) { return GetXuatXu(pMaNguonGoc); }
        private string GetStringLoaiCongNhanBanDau(string pMaNguonGoc) { return GetPheDuyet(pMaNguonGoc); }

        /// <summary>The transaction's detail: which rights it touches and whether it changes the content.</summary>
        private string GetStringGiaoDichChiTiet(string bienDongID, int coQuyenSuDung, int coQuyenSoHuu, int coQuyenQuanLy, int thayDoiNoiDung)
        {
            return "      <coQuyenSuDung>" + coQuyenSuDung + "</coQuyenSuDung>\r\n      <coQuyenSoHuu>" + coQuyenSoHuu
                + "</coQuyenSoHuu>\r\n      <coQuyenQuanLy>" + coQuyenQuanLy + "</coQuyenQuanLy>\r\n      <thayDoiNoiDung>" + thayDoiNoiDung + "</thayDoiNoiDung>";
        }

        /// <summary>The designer's "Chuyển hồ sơ sang XML, GML" button: the export of .cs.</summary>
        private void cba9e8ec98ddd805dfe2a6edacdfcd30d(object sender, EventArgs e)
        {
            btTruyXuatDuLieu_Click(sender, e);
        }

        /// <summary>
        /// Writes one dossier XML a parcel of the commune (XuatHoSoXML_GM) into the XML folder, for the
        /// sheet typed (all sheets when none), all its parcels or those from "Từ thửa số" to "đến
        /// thửa số" (only the first when the second is empty), then the commune's gLIS file. The
        /// parcels are taken by the keys the program writes (Ma_Xa, SH_BD, Ma_Thua): no job of it
        /// fills the server's (XaID, SoHieuToBanDo, SoThuTuThua).
        /// </summary>
        private void ThucHienTruyXuatDuLieu(string fileName)
        {
            OleDbCommand cmd = new OleDbCommand("Select ThuaDatID, SH_BD, Ma_Thua, ToCu, ThuaCu, Dien_Tich, DienTichPhapLy, Dia_Danh, InSoLieuCu From ThuaDat Where Ma_Xa = ?");
            cmd.Parameters.AddWithValue("?", GlobalDefining.strMaXa);
            long to, tu, den;
            if (long.TryParse(textBox1.Text.Trim(), out to))
            {
                cmd.CommandText += " and SH_BD = ?";
                cmd.Parameters.AddWithValue("?", to);
                if (long.TryParse(textBox2.Text.Trim(), out tu))
                {
                    if (!long.TryParse(textBox3.Text.Trim(), out den)) den = tu;
                    cmd.CommandText += " and Ma_Thua >= ? and Ma_Thua <= ?";
                    cmd.Parameters.AddWithValue("?", tu);
                    cmd.Parameters.AddWithValue("?", den);
                }
            }
            cmd.CommandText += " Order by SH_BD, Ma_Thua";
            clsPro.OpenConnect();
            cmd.Connection = clsPro.oConnect;
            DataTable tbl = new DataTable();
            new OleDbDataAdapter(cmd).Fill(tbl);
            clsPro.oConnect.Close();
            foreach (DataRow r in tbl.Rows)
            {
                XuatHoSoXML_GM(r["ThuaDatID"].ToString(), r["SH_BD"].ToString(), r["Ma_Thua"].ToString(), r["ToCu"].ToString(),
                    r["ThuaCu"].ToString(), r["Dien_Tich"].ToString(), r["DienTichPhapLy"].ToString(), r["Dia_Danh"].ToString(), r["InSoLieuCu"].ToString());
            }
            loadXMLStructure(fileName);
            MessageBox.Show("Đã kết xuất " + tbl.Rows.Count + " hồ sơ XML tại: " + strDuongDanFile, GlobalDefining.messCaption);
        }
    }
}
