using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The controls and handlers that the designer (frmViLisExcel.3.cs) names, declared under its names, and the
    // names the export (frmViLisExcel.Designer.cs) and the rest of the screen use for them.
    public partial class frmViLisExcel
    {
        private GroupBox c8e10f862a2b18976a29d2940438cf248, cedb8e660a51468ef95113a137bb55f9e, cdd788a3a90dc095b89ce5601d4b0ce1f;
        private CheckBox c46ffd5556fdca422fb9f4ce7fbe94a75, cf0bdae01c7645d2932b44d9d29967afc, c05b015157e9494473b09db718da46041, cd810443c645a6bb73449119a98c54a0f;
        private RadioButton c0b640b88b5a939c086de08bd02eb1cd7, cf2ea82ca80e86f4b4ca37419a3582d98;
        private MyXPButton cd7af24556e55a8ed03a208ff9acf5dbf, c94be6f0c08a8abb64f4816912da0bbbb;
        private ProgressBar c01ae082b3568a4efd730726a776ad768;
        private Label c462c617952e28f61f1cfa77c8f3dbdef, c6728f14b188665205d03624491eeb54f;
        private PictureBox c4782433e25ab2ff399fcec8f5d83c711;
        private Panel c23f1e4495c00fcb5670bb73adeb9ce03, c8f6f20003eddc68c11f578bf2d6a87bc, c1ee7e27f44f510bdbb215d8727e1aebe;
        private FolderBrowserDialog ca3e0eca5de81ce37089fe5db735b180b;
        private IContainer c2ec45463361423f911fe5df355437339;

        // The designer's handlers: the template boxes (mẫu 1, 2, 3, 4), open, export and closing.
        private void c172f8701e2262cb9db60cd42deb53cbd(object sender, EventArgs e) { radMvList_CheckedChanged(sender, e); }
        private void cec45c9b646d687977ea76b64b73b8798(object sender, EventArgs e) { cbMvTungCS_CheckedChanged(sender, e); }
        private void c202559a157a1a28d8173d9d2878d580b(object sender, EventArgs e) { cbMvHTIN1_CheckedChanged(sender, e); }
        private void cab7f5dfa2f2945aef8ddb11d547bb74a(object sender, EventArgs e) { cbMvMucDich_CheckedChanged(sender, e); }
        private void c8b9af1293e44e9b56e7075ef67568f5b(object sender, EventArgs e) { ExportToExcel_Click(sender, e); }
        private void c4c90a82b5b1edd66f3782169af190891(object sender, EventArgs e) { btnExport_Click(sender, e); }
        private void cc8d9fda6918c4dd6000fc1c5629b7b17(object sender, FormClosingEventArgs e) { frmImportData_FormClosing(sender, e); }

        private string strSQL, strTenXa, strTenHuyen, strTenTinh, strDiaChiXa;
        private ProcessData oDB => DB;
        private ProcessData oProcessDB => DB;
        private A.DanhMucDungChung cb066ee4b09025552bd3eac95769c36db => clsFuncMgr;
        private ProgressBar progressBar1 => c01ae082b3568a4efd730726a776ad768;
        private Label txtFileName => c462c617952e28f61f1cfa77c8f3dbdef;
        private CheckBox rdoMau1 => c46ffd5556fdca422fb9f4ce7fbe94a75;
        private CheckBox rdoMau2 => cf0bdae01c7645d2932b44d9d29967afc;
        private CheckBox rdoMau3 => cd810443c645a6bb73449119a98c54a0f;
        private RadioButton chkTachDatRieng => c0b640b88b5a939c086de08bd02eb1cd7;
        private string c3a5284bda04829d1197efa2211707da5;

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
