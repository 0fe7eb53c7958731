using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The controls and handlers that the designer (frmViLisExcel.ControlsLayout.cs) names, declared under its names, and the
    // names the export (frmViLisExcel.Designer.cs) and the rest of the screen use for them.
    public partial class frmViLisExcel
    {
        private GroupBox grpChuyenViLisExcel, grpLuaChon, grpTuyChon;
        private CheckBox chkMauSo1, chkMauSo2, chkTheoMau4, chkMauSo3;
        private RadioButton optTachHangMucDichKep, optKhongTachHangMucDichKep;
        private MyXPButton btnMoFileExcel, btnChuyenViLisExcel;
        private ProgressBar prbThucHien;
        private Label lblTenFile, lblTieuDeForm;
        private PictureBox picHinhLuu;
        private Panel pnlVienTren, pnlVienPhai, pnlVienDuoi;
        private FolderBrowserDialog fbdChonThuMuc;
        private IContainer componentContainer;

        // The designer's handlers: the template boxes (mẫu 1, 2, 3, 4), open, export and closing.
        private void chkMauSo1_CheckedChanged(object sender, EventArgs e) { radMvList_CheckedChanged(sender, e); }
        private void chkMauSo2_CheckedChanged(object sender, EventArgs e) { cbMvTungCS_CheckedChanged(sender, e); }
        private void chkMauSo3_CheckedChanged(object sender, EventArgs e) { cbMvHTIN1_CheckedChanged(sender, e); }
        private void chkTheoMau4_CheckedChanged(object sender, EventArgs e) { cbMvMucDich_CheckedChanged(sender, e); }
        private void btnMoFileExcel_Click(object sender, EventArgs e) { ExportToExcel_Click(sender, e); }
        private void btnChuyenViLisExcel_Click(object sender, EventArgs e) { btnExport_Click(sender, e); }
        private void frmViLisExcel_FormClosing(object sender, FormClosingEventArgs e) { frmImportData_FormClosing(sender, e); }

        private string strSQL, strTenXa, strTenHuyen, strTenTinh, strDiaChiXa;
        private ProcessData oDB => DB;
        private ProcessData oProcessDB => DB;
        private A.DanhMucDungChung clsChuyenFont => clsFuncMgr;
        private ProgressBar progressBar1 => prbThucHien;
        private Label txtFileName => lblTenFile;
        private CheckBox rdoMau1 => chkMauSo1;
        private CheckBox rdoMau2 => chkMauSo2;
        private CheckBox rdoMau3 => chkMauSo3;
        private RadioButton chkTachDatRieng => optTachHangMucDichKep;
        private string strQuery;

        /// <summary>
        /// The commune's names for the sheet, and the table of land uses per parcel (MucDichSuDung) that the
        /// export reads; AfterExport drops it again.
        /// </summary>
        private void LoadTenDiaDanh()
        {
            DB.OpenConnect();
            strTenXa = clsMgr.Ten7Xa(DB.oConnect);
            strTenHuyen = clsMgr.Ten7Huyen(DB.oConnect);
            strTenTinh = clsMgr.Ten7Tinh(DB.oConnect);
            DB.oConnect.Close();
            strDiaChiXa = strTenXa + ", " + strTenHuyen + ", " + strTenTinh;
            CleanUpDataTable();
        }

        private void AfterExport() { CheckDropTable(); }
        private string Get_sogcnMellaza(string soGCN, string maDTSD) { return ModifyMaThua(soGCN, maDTSD); }
        private string GetNophapsohosogoc(string maVach) { return RemoveSo0(maVach); }
        private string Get_HanDatRiengMellaza(string maMDSD, string hanSuDung) { return GetLandTenureName(maMDSD, hanSuDung); }

        /// <summary>The full name of an origin code (local NguonGoc table), or the code itself when it has none.</summary>
        private string Get_NguonGocFull(string nguonGocTat)
        {
            DB.OpenConnect();
            var cmd = new OleDbCommand("Select NguonGoc From NguonGoc Where NguonGocTat = ?", DB.oConnect);
            cmd.Parameters.AddWithValue("@p", nguonGocTat);
            object o = cmd.ExecuteScalar();
            DB.oConnect.Close();
            return o == null || o is DBNull ? nguonGocTat : o.ToString();
        }
    }
}
