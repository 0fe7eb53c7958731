/*
 * Shows land-parcel data for the current commune, grouped by map-sheet number (SH_BD). It shows a
 * list of sheets, commune-wide area totals, totals for the selected sheet and a grid of that
 * sheet's parcels from table ThuaDat. The constructor reads the commune code and name, fills the
 * statistics, then lists the sheets and auto-selects the first, which drives FillDataGrid. Every
 * step builds SQL text, runs it through oData.ConnectDB and then reads oData.oDataSet, so each
 * read depends on the query just before it. strMWRListSBD holds the selected sheet and is shared
 * by the query builder, the grid filler and the save handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
namespace LIS
{
    public partial class frmThongTinToBanDoVaThuaDat : Form
    {
        /// <summary>
        /// Shared data access object; results are read from its oDataSet right after each ConnectDB
        /// call.
        /// </summary>
        LIS.Components.ProcessData oData;
        LIS.Components.ReadData oRead;
        string tenDVHC;
        /// <summary>
        /// Grid SELECT text, rebuilt from fnStrQuery before each grid load so it follows the
        /// selected sheet.
        /// </summary>
        string gridStrConnect;
        string strSQL;
        /// <summary>
        /// Scratch table reused by the statistics and sheet-total reads.
        /// </summary>
        DataTable oTable;
        /// <summary>
        /// Single shared instance: JustOnly creates it on demand and FormClosing sets it back to
        /// null.
        /// </summary>
        public static frmThongTinToBanDoVaThuaDat ffrmThongTinToBanDoVaThuaDat;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView gridThuaCT;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lstSoBD;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtDTBD;
        private System.Windows.Forms.TextBox txtTSThua;
        private System.Windows.Forms.TextBox txtSBD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblTongDientich;
        private System.Windows.Forms.Label txtMaSDD;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Panel panel1;
        private LIS.Components.MyXPButton myXPButton1;
        private LIS.Components.MyXPButton myXPButton2;
        private LIS.Components.MyXPButton myXPButton3;
        private System.Windows.Forms.ProgressBar barLoad;
        private LIS.Components.MyXPButton badBietDoButton1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Selected sheet number as shown in the list. While it is empty, fnStrQuery covers every
        /// sheet and FillDataGrid does nothing.
        /// </summary>
        string strMWRListSBD = string.Empty;
        // Names the per-sheet summary export (.2) uses: the screen's data object, sheet list and bar.
        LIS.Components.ProcessData DALThuaDat { get { return oData; } }
        System.Windows.Forms.ListView cbSoToBD { get { return lstSoBD; } }
        System.Windows.Forms.ProgressBar pgbDuLieu { get { return barLoad; } }
        void fnThietLapToBanDo() { Tong_hop_theo_muc_dich(); }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Returns the existing instance or creates one. Because closing clears the field, the next
        /// call after a close builds a new form.
        /// </summary>
        public static frmThongTinToBanDoVaThuaDat JustOnly()
        {
            if (ffrmThongTinToBanDoVaThuaDat == null)
                ffrmThongTinToBanDoVaThuaDat = new frmThongTinToBanDoVaThuaDat();
            return ffrmThongTinToBanDoVaThuaDat;
        }
        public frmThongTinToBanDoVaThuaDat()
        {
            InitializeComponent();
            oData = new LIS.Components.ProcessData();
            oRead = new LIS.Components.ReadData();
            // Progress bar runs 0..100 in steps of 1.
            barLoad.Minimum = 0;
            barLoad.Maximum = 100;
            barLoad.Step = 1;
            // The connection is opened here because both ReadData lookups below take
            // oData.oConnect; it is closed again once they finish.
            oData.OpenConnect();
            
            txtMaSDD.Text = oRead.fnMaXaSQLtoMaXa(oData.oConnect);
            tenDVHC = oRead.fnGetNameByID(oData.oConnect);
            
             oData.oConnect.Close();
            fnGetStatisticBD();
            
            // strMWRListSBD is still empty at this point, so this is the whole-commune query
            // ordered by SH_BD, Ma_Thua.
            gridStrConnect = fnStrQuery();

            LoadGridToCheck();
        }

        private void frmThongTinToaDo_FormClosing(object sender, FormClosingEventArgs e)
        {
            ffrmThongTinToBanDoVaThuaDat = null;
        }

        /// <summary>
        /// Doubles single quotes so the commune code can sit inside a '...' literal, e.g. O'Ha
        /// becomes O''Ha. A null code stays null and concatenates as empty text.
        /// </summary>
        static string MaXaSql()
        {
            string strMaXa = LIS.Components.GlobalDefining.strMaXa;
            return strMaXa == null ? null : strMaXa.Replace("'", "''");
        }

        /// <summary>
        /// Integer text is written as a bare invariant number (" 012" gives 12, since
        /// NumberStyles.Integer allows surrounding spaces and a sign). Anything else is quoted with
        /// its quotes doubled, e.g. 12a gives '12a', and null gives ''.
        /// </summary>
        static string SoBDSql(string soBD)
        {
            long n;
            if (long.TryParse(soBD, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                return n.ToString(CultureInfo.InvariantCulture);
            return "'" + (soBD ?? string.Empty).Replace("'", "''") + "'";
        }

        void LoadGridToCheck()
        {
            // GROUP BY gives one row per sheet number, so each sheet appears once in the list.
            strSQL = "Select SH_BD from ThuaDat Where Ma_Xa = '" + MaXaSql() + "' Group by SH_BD";
            strSQL += " order by SH_BD ";
            oData.ConnectDB(strSQL);

            lstSoBD.Items.Clear();

            LIS.Components.ListViewHelper oSSK = new LIS.Components.ListViewHelper();
            oSSK.MyAddColumnForListView(lstSoBD, oData.oDataSet.Tables[0]);
            // Auto-selects the first sheet only when none is chosen yet. On a later call the
            // current choice is kept.
            if (lstSoBD.Items.Count > 0)
            {
                if (strMWRListSBD == string.Empty)
                {
                    lstSoBD.Items[0].Selected = true;
                    strMWRListSBD = lstSoBD.Items[0].Text;
                    txtSBD.Text = strMWRListSBD;
                }

                FillDataGrid();
            }
            
        }

        /// <summary>
        /// Both branches return the same columns, which FillDataGrid formats by name. With a sheet
        /// the rows are filtered to it and ordered by Ma_Thua; without one the whole commune is
        /// returned, ordered by SH_BD then Ma_Thua.
        /// </summary>
        string fnStrQuery()
        {
            if (strMWRListSBD != string.Empty)
            {
                strSQL = "Select Ma_Thua, Dien_Tich, DienTichTho, Ma_MDSD, NguonGocTat, HanSuDung, DuDieuKienCapGiay ";
                strSQL +=",Dia_Danh, ToCu,ThuaCu,  DienTichCu,MDSDCu, SH_BD, Ma_Xa ";
                strSQL = strSQL + " From ThuaDat Where SH_BD = " + SoBDSql(strMWRListSBD) + " and Ma_Xa = '" + MaXaSql() + "' order by Ma_Thua ";
            }
            else
            {
                strSQL = "Select Ma_Thua, Dien_Tich, DienTichTho, Ma_MDSD, NguonGocTat , HanSuDung, DuDieuKienCapGiay";
                strSQL +=",Dia_Danh, ToCu,ThuaCu,  DienTichCu, MDSDCu, SH_BD, Ma_Xa ";
                strSQL = strSQL + " From ThuaDat Where Ma_Xa = '" + MaXaSql() + "' order by SH_BD, Ma_Thua ";
            }
            return strSQL;
        }

        void fnGetStatisticBD()
        {
            string strTS = "0";

            // The sum is read as text and parsed; a NULL sum or unparseable text leaves 0.
            // Example: 123456.789 shows as 123456.79 m2, and 123456.789 / 10000 = 12.3456789
            // rounds to 12.35 ha.
            strSQL = "Select Sum(Dien_Tich) As a from THUADAT Where Ma_Xa = '" + MaXaSql() + "' ";
            oData.ConnectDB(strSQL);
            if (oData.oDataSet.Tables.Count > 0)
            {
                oTable = oData.oDataSet.Tables[0];
                if (oTable.Rows.Count > 0)
                {
                    double dbTong = 0;
                    double.TryParse(oTable.Rows[0]["a"].ToString(), out dbTong);
                    lblTongDientich.Text = "Tổng diện tích " + tenDVHC + " là: " + Math.Round(dbTong, 2) + " m2 ";
                    dbTong = dbTong / 10000;
                    dbTong = Math.Round(dbTong, 2);
                    lblTongDientich.Text = lblTongDientich.Text + "    = " + dbTong + " ha";
                }
            }

            // Counts rows of the join with CHUSD, so only parcels whose Ma_CSD matches a CHUSD row
            // are counted.
            strSQL = "SELECT  SH_BD, Ma_Thua from CHUSD a, THUADAT b  ";
            strSQL = strSQL + " Where a.Ma_CSD = b.Ma_CSD  and b.Ma_Xa = '" + MaXaSql() + "' ";
            strSQL += " order by SH_BD, Ma_Thua ";
            oData.ConnectDB(strSQL);
            // If the read fails, the count stays "0".
            try
            {
                strTS = oData.oDataSet.Tables[0].Rows.Count.ToString();
            }
            catch { }
            lblTongDientich.Text = lblTongDientich.Text + "                    Tổng số thửa là: " + strTS;

            // Sums for three land-use groups: DGT, DTL, and SON or MNC together. Each stays 0 when
            // there is no row or the value does not parse.
            double dbDT, dbDTT, dbDTS;
            dbDT = 0; dbDTT = 0; dbDTS = 0;
            strSQL = "Select Sum(Dien_Tich) As a from THUADAT Where Ma_Xa = '" + MaXaSql() + "' and ma_MDSD = 'DGT'";
            oData.ConnectDB(strSQL);
            if (oData.oDataSet.Tables.Count > 0)
            {
                oTable = oData.oDataSet.Tables[0];
                if (oTable.Rows.Count > 0)
                {
                    bool isTry = double.TryParse(oTable.Rows[0]["a"].ToString(), out dbDT);
                }
            }
            strSQL = "Select Sum(Dien_Tich) As a from THUADAT Where Ma_Xa = '" + MaXaSql() + "' and ma_MDSD = 'DTL'";
            oData.ConnectDB(strSQL);
            dbDTT = 0;
            if (oData.oDataSet.Tables.Count > 0)
            {
                oTable = oData.oDataSet.Tables[0];
                try
                {
                    if (oTable.Rows.Count > 0)
                    {
                        bool isTry = double.TryParse(oTable.Rows[0]["a"].ToString(), out dbDTT);
                    }
                }
                catch { }
            }
            strSQL = "Select Sum(Dien_Tich) As a from THUADAT Where Ma_Xa = '" + MaXaSql() + "' and ( ma_MDSD = 'SON' or ma_MDSD = 'MNC') ";
            oData.ConnectDB(strSQL);
            dbDTS = 0;
            if (oData.oDataSet.Tables.Count > 0)
            {
                oTable = oData.oDataSet.Tables[0];
                try
                {
                    if (oTable.Rows.Count > 0)
                    {
                        bool isTry = double.TryParse(oTable.Rows[0]["a"].ToString(), out dbDTS);
                    }
                }
                catch { }
            }
            // Areas in m2 are shown unrounded; the hectare figures are divided by 10000 and
            // rounded to 2 places.
            lblContent.Text = " Trong đó có " + dbDT + " m2 = " + Math.Round(dbDT / 10000, 2) + " ha đất giao thông,  " + dbDTT + " m2 = " + Math.Round(dbDTT / 10000, 2) + " ha đất thủy lợi   và " + dbDTS + " m2 " + " = " + Math.Round(dbDTS / 10000, 2) + " ha đất sông suối, mặt nước";
        }
        #region GRID

        /// <summary>
        /// Saves pending dataset edits through UpdateDB under table name "BD" and the current grid
        /// query, then reloads the grid. "BD" matches the name FillDataGrid gives the bound table.
        /// </summary>
        private void gridThuaCT_RowUpdated(object sender, System.EventArgs e)
        {
            if (oData.oDataSet.HasChanges())
            {
                oData.UpdateDB(oData.oDataSet, "BD", fnStrQuery());
                DialogResult dlgResult = MessageBox.Show(@"Cập nhật dữ liệu thành công",
                    LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FillDataGrid();
            }
        }
        /// <summary>
        /// Runs three queries in order: distinct parcel count, area sum, then grid rows. The grid
        /// query runs last, so oData.oDataSet still holds the bound table when RowUpdated checks it
        /// for changes.
        /// </summary>
        void FillDataGrid()
        {
            gridThuaCT.Refresh();
            if (strMWRListSBD != string.Empty)
            {
                strSQL = "Select DISTINCT Ma_Thua from ThuaDat Where Ma_Xa = '" + MaXaSql() + "' and SH_BD = " + SoBDSql(strMWRListSBD);

                oData.ConnectDB(strSQL);
                // Counts distinct Ma_Thua values, so a parcel number repeated on the sheet is
                // counted once.
                txtTSThua.Text = oData.oDataSet.Tables[0].Rows.Count.ToString();

                strSQL = "Select Sum(Dien_Tich) as a from ThuaDat Where Ma_Xa = '" + MaXaSql() + "' and SH_BD = " + SoBDSql(strMWRListSBD) + " ";
                oData.ConnectDB(strSQL);
                if (oData.oDataSet.Tables.Count > 0)
                {
                    oTable = oData.oDataSet.Tables[0];
                    if (oTable.Rows.Count > 0)
                    {
                        // The raw sum text is shown; an empty sum shows as blank.
                        txtDTBD.Text = oTable.Rows[0]["a"].ToString();
                    }
                }
                gridStrConnect = fnStrQuery();
                oData.ConnectDB(gridStrConnect);
                // Renamed so the lookup below and the save in RowUpdated can find the table by
                // this name.
                oData.oDataSet.Tables[0].TableName = "BD";
                
                gridThuaCT.DataSource = oData.oDataSet.Tables["BD"];
                // Column names here must match the columns selected in fnStrQuery.
                gridThuaCT.Columns["Ma_Thua"].HeaderText = "Thửa";
                gridThuaCT.Columns["Ma_Thua"].Width = 45;

                gridThuaCT.Columns["Dien_Tich"].HeaderText = "Diện tích";
                gridThuaCT.Columns["Dien_Tich"].Width = 65;

                gridThuaCT.Columns["DienTichTho"].HeaderText = "DT Thổ";
                gridThuaCT.Columns["DienTichTho"].Width = 45;
                
                gridThuaCT.Columns["Ma_MDSD"].HeaderText = "MDSD";
                gridThuaCT.Columns["Ma_MDSD"].Width = 85;

                gridThuaCT.Columns["NguonGocTat"].HeaderText = "Nguồn gốc";
                gridThuaCT.Columns["NguonGocTat"].Width = 65;

                gridThuaCT.Columns["HanSuDung"].HeaderText = "Hạn sử dụng";
                gridThuaCT.Columns["HanSuDung"].Width = 95;
                
                gridThuaCT.Columns["DuDieuKienCapGiay"].HeaderText = "Đủ ĐKCG";
                gridThuaCT.Columns["DuDieuKienCapGiay"].Width = 39;
                
                gridThuaCT.Columns["Dia_Danh"].HeaderText = "Địa chỉ đất";
                gridThuaCT.Columns["Dia_Danh"].Width = 100;
                           
                gridThuaCT.Columns["ToCu"].HeaderText = "Tờ cũ";
                gridThuaCT.Columns["ToCu"].Width = 30;
                
                gridThuaCT.Columns["ThuaCu"].HeaderText = "Thửa cũ";
                gridThuaCT.Columns["ThuaCu"].Width = 63;
                
                gridThuaCT.Columns["DienTichCu"].HeaderText = "DT cũ";
                gridThuaCT.Columns["DienTichCu"].Width = 45;
                
                gridThuaCT.Columns["MDSDCu"].HeaderText = "MDSD cũ";
                gridThuaCT.Columns["MDSDCu"].Width = 65;
                
                // SH_BD and Ma_Xa stay in the bound table but are hidden from the grid.
                gridThuaCT.Columns["SH_BD"].HeaderText = "";
                gridThuaCT.Columns["SH_BD"].Visible = false;
                
                gridThuaCT.Columns["Ma_Xa"].HeaderText = "";
                gridThuaCT.Columns["Ma_Xa"].Visible = false;
            }
        }

        /// <summary>
        /// Totals are cleared first. If no item is selected, they stay blank and strMWRListSBD
        /// keeps its previous sheet.
        /// </summary>
        private void lstDSDT_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ClearThuDataControls(); // xóa trống các textbox thông tin
            if (lstSoBD.SelectedItems.Count > 0)
            {
                // Reads the text of the first selected item, which becomes the sheet used by every
                // later query.
                strMWRListSBD = lstSoBD.Items[lstSoBD.SelectedIndices[0]].Text;
                txtSBD.Text = strMWRListSBD;
                FillDataGrid();  // đổ grid thong tin thửa   
            }
            
        }
        private void ClearThuDataControls()
        {
            txtSBD.Text = "";
            txtDTBD.Text = "";
            txtTSThua.Text = "";
        }
        #endregion

        /// <summary>
        /// Reloads the grid and totals for the current sheet.
        /// </summary>
        private void mnuReload_Click(object sender, System.EventArgs e)
        {
            FillDataGrid();
        }

        /// <summary>
        /// Builds the per-purpose summary through fnThietLapToBanDo.
        /// </summary>
        private void badBietDoButton1_Click(object sender, System.EventArgs e)
        {
            fnThietLapToBanDo();
        }
    
     }

}
