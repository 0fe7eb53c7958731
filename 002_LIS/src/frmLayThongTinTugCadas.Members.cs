using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    // The built copy is .cs (import flow), .3 (parcels of a sheet), .5 (land origins), .6 (standard
    // category codes), .7 (designer's radio/link handlers, Dispose) and .8 (designer); .2 and .4
    // are other versions of the import and stay out of the build. These members join the pieces'
    // names to the ones the built copy holds.
    public partial class frmLayThongTinTugCadas : Form
    {
        private RadioButton rdbChonFile { get { return rbDC; } }
        private RadioButton rdbChonFolder { get { return rbTong; } }
        private LIS.Components.MyXPButton btnLayThongTinTuGcn { get { return btnOpenFileDlg; } }
        private ProcessData database { get { return myPro; } }
        private ProcessData objData { get { return myPro; } }
        private ProcessData oXuLy { get { return myPro; } }
        private ProgressBar progressBar1 { get { return pbLayThongTin; } }
        private ProgressBar pr_ThanhTrang { get { return pbLayThongTin; } }
        private DataSet dssheet { get { return ds; } }
        private DataSet oDataSet { get { return ds; } }
        private DataTable oDataTable { get { return dt; } set { dt = value; } }
        private string sSQL;
        private string sXaID { get { return _Ma_XaGtp; } }

        private void RunSQL(string sql) { doSQLiteQB(sql); }
        private void XmlDocDuLieu(string sql) { doSQLiteQB(sql); }
        /// <summary>The parcels of one sheet (a DC*.gtp file), or of every sheet the file holds (the whole-file gtp, tenfile empty).</summary>
        private void LoadThuaDat(string tenfile)
        {
            if (tenfile != "") { ThucHienChuyenDoi(tenfile); return; }
            RunSQL("Select distinct SoHieuToBanDo From ThuaDat Where SoHieuToBanDo is not null");
            if (ds.Tables.Count == 0) return;
            foreach (DataRow r in ds.Tables[0].Rows) ThucHienChuyenDoi(r[0].ToString());
        }
        private void CreateData() { CapNhatMaDanhMucChuan(); }
        private void UpdateGTPGRShow() { BoSungNguonGoc_TruongHop2(); }

        /// <summary>The largest owner code in use (0 when there is none); the next owner takes the one after it.</summary>
        private long GetMax() { return getMax_Ma_CSD() - 1; }

        /// <summary>Whether the commune already holds a parcel with this sheet and parcel number.</summary>
        private bool DMS(string soTo, string soThua)
        {
            myPro.OpenConnect();
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("Select count(*) From ThuaDat Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?", myPro.oConnect);
            cmd.Parameters.AddWithValue("?", GlobalDefining.strMaXa ?? "");
            cmd.Parameters.AddWithValue("?", soTo);
            cmd.Parameters.AddWithValue("?", soThua);
            bool b = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            myPro.oConnect.Close();
            return b;
        }

        /// <summary>A gCadas date (e.g. "2010-05-31 00:00:00") as the program writes dates, dd/MM/yyyy; text that is no date stays as it is.</summary>
        private string Get_Date(string s)
        {
            DateTime d;
            return DateTime.TryParse(s, out d) ? d.ToString("dd/MM/yyyy") : s;
        }
    }
}
