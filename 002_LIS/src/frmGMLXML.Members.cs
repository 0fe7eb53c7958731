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
        private Panel pnlVienTren { get { return panel1; } set { panel1 = value; } }
        private Label lblTieuDeForm { get { return lbSerial; } set { lbSerial = value; } }
        private GroupBox grpLuaChon { get { return groupBox2; } set { groupBox2 = value; } }
        private GroupBox grpGhiChu { get { return groupBox3; } set { groupBox3 = value; } }
        private Label lblGhiChuMotThua { get { return lb6; } set { lb6 = value; } }
        private Label lblGhiChuCaTo { get { return lb7; } set { lb7 = value; } }
        private Label lblGhiChuCaXa { get { return lb8; } set { lb8 = value; } }
        private GroupBox grpTuyChon { get { return groupBox1; } set { groupBox1 = value; } }
        private TextBox txtDenThua { get { return textBox3; } set { textBox3 = value; } }
        private Label lblToBanDo { get { return lb3; } set { lb3 = value; } }
        private Label lblDenThua { get { return lb4; } set { lb4 = value; } }
        private Label lblTuThua { get { return lb2; } set { lb2 = value; } }
        private TextBox txtTuThua { get { return textBox2; } set { textBox2 = value; } }
        private TextBox txtSoTo { get { return textBox1; } set { textBox1 = value; } }
        private Label lblThongBao { get { return lb5; } set { lb5 = value; } }
        private ProgressBar prbThucHien { get { return prgThucHien; } set { prgThucHien = value; } }
        private Panel pnlVienDuoi { get { return panel2; } set { panel2 = value; } }
        private Panel pnlVienTieuDe { get { return panel3; } set { panel3 = value; } }
        private Label lblTenChucNang { get { return lb1; } set { lb1 = value; } }
        private MyXPButton btnChuyenXml { get { return btTruyXuatDuLieu; } set { btTruyXuatDuLieu = value; } }
        private Panel pnlVienPhai { get { return panel4; } set { panel4 = value; } }
        private System.ComponentModel.IContainer componentContainer { get { return components; } }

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
        private void btnChuyenXml_Click(object sender, EventArgs e)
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
