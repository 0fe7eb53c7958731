/*
 * Builds land-use statistics tables in a database and shows a few summary figures on a Windows
 * Forms screen. The constructor reads settings through xGetXX on an open connection. It then
 * counts current parcels into a warning label and shows the commune's total parcel area in square
 * metres and hectares. The ThongKe helpers roll child land-use rows of a given table into one
 * parent row, one SELECT SUM and one UPDATE per column, while XoaThongKe zeroes the tables and
 * TongHop and TongHopChuSuDung fill total columns inside each row. Parents read other parents, so
 * LUA and HNK must be filled before CHN, CHN before SXN, SXN and LNP before NNP, and DSN, CSK and
 * CCC before CDG.
 */
#define __DEBUG___
#define X64
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using System.Data;
using System.Data.OleDb;         // Dung cho Ket noi Accsess
using System.Data.SQLite;
using LIS.Components;
namespace LIS
{
    /// <summary>
    /// Summary description for frmThongKeDatDai.
    /// </summary>
    public partial class frmThongKeDatDai : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Database helper shared by every method: ConnectDB runs a query into oDataSet, DoSQL runs
        /// a statement and returns a bool, and oConnect is the raw connection the constructor
        /// passes to xGetXX.
        /// </summary>
        ProcessData AccessData;
        string strSQL;
        OleDbCommand myCommand;
        /// <summary>
        /// Settings read once in the constructor from xGetXX while the connection is open.
        /// </summary>
        string strDate = "", strgioihanxa, strMaHuyen, cDN, strSoHS;
        A.GetXX xGetXX;
        /// <summary>
        /// Loop counter held as a field and reused by every ThongKe method, each of which resets it
        /// at the start of its loop.
        /// </summary>
        int i;
        DataTable DT;
        double[,] Value;
          double [] gtriTongCot;
          object[,] ArrayData;
        object[,] ArrayData1;
        int[] arrSH;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar pb;
        private System.Windows.Forms.Label lbl_Version;
        private LIS.Components.MyXPButton btnThongKe;
        private System.Windows.Forms.CheckBox chkKhongThongKe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private LIS.Components.MyXPButton btnThoat;
        private System.Windows.Forms.Label lbl_zTongDT;
        private System.Windows.Forms.Label lb_kiemtra;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdbKiemKe;
        private System.Windows.Forms.RadioButton rdbThongKe;
        private LIS.Components.MyXPButton btnXemBaoCao;
        private System.Windows.Forms.Panel panel3;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Count of UpdateProgress calls since the last reset, kept between 0 and 100.
        /// </summary>
        public int step = 0;
        #region//	Methods
        /// <summary>
        /// Function InitializeComponent()     : Constructor Method - For command form
        /// Fuction Close_FormClosing()        : Handle event Close Form
        /// </summary>
        public static frmThongKeDatDai fForm = null;
        /// <summary>
        /// Returns the one open instance, creating it when fForm is null; Close_FormClosing sets
        /// fForm back to null, so the next call after closing builds a fresh form.
        /// </summary>
        public static frmThongKeDatDai JustOnly()
        {
             if (fForm == null)
                fForm = new frmThongKeDatDai();
            return fForm;
        }
        private void Close_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmThongKeDatDai.fForm != null) { frmThongKeDatDai.fForm = null; }
        }

        /// <summary>
        /// Bumps step and advances the bar by pb.Step, which the constructor sets to 1. When step
        /// passes 100 both step and the bar restart at 0 before stepping, so the 101st call leaves
        /// the bar at 1 instead of holding it full at Maximum 100.
        /// </summary>
        private void UpdateProgress(ProgressBar pg_thanhtrangthai1) 
        {
            step = step+1;
            if (step > 100)
            {
                step=0;
                pg_thanhtrangthai1.Value = 0;
            }
                       
            pg_thanhtrangthai1.PerformStep();
        } 


        #endregion

        public frmThongKeDatDai()
        {
            InitializeComponent();
            AccessData = new ProcessData();
            myCommand = new OleDbCommand();
            xGetXX = new A.GetXX();         // Method Application
            pb.Minimum = 0;
            pb.Maximum = 100;
            pb.Step = 1;
            pb.Visible = false;
            // Opened before the xGetXX calls because each one reads through AccessData.oConnect;
            // it is closed again once all six values are read.
            AccessData.OpenConnect();

            lbl_Version.Text = xGetXX.GetVersion(AccessData.oConnect);
            strDate = xGetXX.GetDate(AccessData.oConnect);
            cDN = xGetXX.CoMaDN(AccessData.oConnect);
            strgioihanxa = xGetXX.GioiHanCuaXa(AccessData.oConnect);
            strMaHuyen = xGetXX.GetMaHuyen(AccessData.oConnect);
            strSoHS = xGetXX.HSTepThua(AccessData.oConnect);
            AccessData.oConnect.Close();
            // Work arrays of fixed size: 69 rows by 16 columns, a 28 by 16 variant, and 69 column
            // totals and row numbers.
            Value = new double[69, 16];
            ArrayData = new object[69, 16];
            ArrayData1 = new object[28, 16];
            gtriTongCot = new double[69];
            arrSH = new int[69];
            
            // Lists the parcels that pass the state filter from TrangThaiThuaHien. Only the row
            // count is used, to build the warning text in lb_kiemtra; with no rows the label is
            // left as designed.
            strSQL = "Select SH_BD , Ma_Thua ,Ma_MDSD ,Ma_LD, HanSuDung, Ma_Xa  from ThuaDat ";
            strSQL = strSQL + " Where " + xGetXX.TrangThaiThuaHien();
            strSQL += " Order by Ma_MDSD, Ma_LD,SH_BD, Ma_Thua ";
            AccessData.ConnectDB(strSQL);
            // ConnectDB may leave the data set without a table, so both the table count and the
            // row count are checked before reading.
            if (AccessData.oDataSet.Tables.Count > 0)
            {
                DataTable tbl = AccessData.oDataSet.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    lb_kiemtra.Text = "Có " + tbl.Rows.Count.ToString(); 
                    lb_kiemtra.Text = lb_kiemtra.Text + " thửa đất cần kiểm tra lại mục đích sử dụng đất, vui lòng vào menu  \"  Kiểm tra thông tin/Thông tin thửa đất sai Mục đích sử dụng  \"   sửa lại thông tin";
                    lb_kiemtra.Text = lb_kiemtra.Text + " để kết quả thống kê, kiểm kê được chính xác ";
                }
            }
            // The commune code is spliced in as a quoted literal: null becomes an empty code, and
            // each single quote is doubled so it cannot end the literal early.
            strSQL = "Select Sum(Dien_Tich) As a from THUADAT Where Ma_Xa = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' ";
            AccessData.ConnectDB(strSQL);
            if (AccessData.oDataSet.Tables.Count > 0)
            {
                DT = AccessData.oDataSet.Tables[0];
                if (DT.Rows.Count > 0)
                {
                    double dientich = 0;
                    // SUM over no matching parcels comes back as DBNull, whose text is empty;
                    // TryParse then fails and leaves dientich at 0.
                    double.TryParse( DT.Rows[0]["a"].ToString(),out dientich);

                    lbl_zTongDT.Text = "Tổng diện tích là: " + System.Math.Round( dientich, 2) + " m2 ";
                    // 10000 square metres make one hectare. Example: a sum of 123456.789 shows as
                    // 123456.79 m2 and then 12.35 ha.
                    dientich = dientich / 10000;
                    dientich = System.Math.Round(dientich, 2);
                    lbl_zTongDT.Text += "  =  " + dientich+" ha";
                }
            }


        }

        /// <summary>
        /// Sets columns 4 to 22 to 0 on every row of the three statistics tables, since none of the
        /// updates has a WHERE clause. The DoSQL results are stored or dropped but never checked.
        /// </summary>
        private void XoaThongKe()
        {

            strSQL = "Update TKDatNongNghiep set [4] = 0, [5] = 0, [6] = 0, [7] = 0, [8] = 0, [9] = 0, [10] = 0, [11] = 0 ";
            strSQL += ", [12] = 0, [13] = 0, [14] = 0, [15] = 0, [16] = 0, [17] = 0,[18] = 0,[19] = 0,[20] = 0,[21]= 0,[22]= 0";
            bool bresult = AccessData.DoSQL(strSQL);
            strSQL = "Update TKDatPhiNongNghiep set [4] = 0, [5] = 0, [6] = 0, [7] = 0, [8] = 0, [9] = 0, [10] = 0, [11] = 0 ";
            strSQL += ", [12] = 0, [13] = 0, [14] = 0, [15] = 0, [16] = 0, [17] = 0,[18] = 0,[19] = 0, [20]  = 0, [21] = 0,[22]= 0";
            bresult = AccessData.DoSQL(strSQL);

            strSQL = "Update TKDatDai set [4] = 0, [5] = 0, [6] = 0, [7] = 0, [8] = 0, [9] = 0, [10] = 0, [11] = 0 ";
            strSQL += ", [12] = 0, [13] = 0, [14] = 0, [15] = 0, [16] = 0, [17] = 0,[18] = 0,[19] = 0, [20]  = 0,[21] = 0,[22]= 0 ";
            AccessData.DoSQL(strSQL);
        }



        private void label6_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// For each of columns 4 to 18 of the given table, sums the LUC, LUN and LUK rows and
        /// writes that sum into the LUA row. Example: column 4 values of 2, 3 and 5 give LUA 10 in
        /// column 4.
        /// </summary>
        private void ThongKeLUA(string tablename)
        {
            // Holds the sum as SQL text; it starts at "0" and is replaced on each pass that
            // returns a row.
            string rrr = "0";

            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'LUC' or MDSuDung = 'LUN' or MDSuDung = 'LUK' ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                // The sum is spliced into the SQL as text: a SUM over no matching rows is written
                // as 0, and a fraction with a decimal point whatever the culture.
                strSQL = "Update " + tablename + "  set [" + i + "] = " + rrr + " Where MDSuDung = 'LUA'";
                AccessData.DoSQL(strSQL);
            }            
        }

        /// <summary>
        /// Writes the per-column sum of the BHK and NHK rows into the HNK row, for columns 4 to 18.
        /// </summary>
        private void ThongKeHNK(string tablename)
        {
            string rrr = "0";

            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'BHK' or MDSuDung = 'NHK'    ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        // Same conversion as in ThongKeLUA: DBNull becomes 0 and the number is
                        // written with invariant culture.
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                strSQL = "Update " + tablename + "  set [" + i + "] = " + rrr + " Where MDSuDung = 'HNK'";
                AccessData.DoSQL(strSQL);
            }
            

        }

        /// <summary>
        /// Writes LUA plus HNK into CHN, column by column; ThongKeLUA and ThongKeHNK must run first
        /// on the same table, or CHN picks up whatever those rows held before.
        /// </summary>
        private void ThongKeCHN(string tablename)
        {
            string rrr = "0";
            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'LUA'  or MDSuDung = 'HNK'    ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "  set [" + i + "] = " + rrr + " Where MDSuDung = 'CHN'";
                AccessData.DoSQL(strSQL);
            }
        }

        /// <summary>
        /// Writes CLN plus CHN into the SXN row, so it depends on ThongKeCHN having already filled
        /// CHN.
        /// </summary>
        private void ThongKeSXN(string tablename)
        {
            string rrr = "0";
            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'CLN' or MDSuDung = 'CHN' ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + " set [" + i + "] = " + rrr + " Where MDSuDung = 'SXN'";
                AccessData.DoSQL(strSQL);
            }
        }

        /// <summary>
        /// Writes the per-column sum of the RSX, RPH and RDD rows into the LNP row, for columns 4
        /// to 18.
        /// </summary>
        private void ThongKeLNP(string tablename)
        {
            string rrr = "0";
            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'RSX' or MDSuDung = 'RPH' or MDSuDung = 'RDD'      ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "  set [" + i + "] = " + rrr + " Where MDSuDung = 'LNP'";
                AccessData.DoSQL(strSQL);
            }
        }

        /// <summary>
        /// Writes SXN, LNP, NTS, LMU and NKH into NNP, so ThongKeSXN and ThongKeLNP must run before
        /// it to give current values.
        /// </summary>
        private void ThongKeNNP(string tablename)
        {
            string rrr = "0";
            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'SXN' or MDSuDung = 'LNP' or MDSuDung = 'NTS'   or MDSuDung = 'LMU'   or MDSuDung = 'NKH'    ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "  set [" + i + "] = " + rrr + " Where MDSuDung = 'NNP'";
                AccessData.DoSQL(strSQL);
            }
        }

        /// <summary>
        /// Fills totals inside each row of TKDatNongNghiep. [4] reads the [5] and [14] just
        /// written, so the three updates must run in this order. Example: 1 in each of columns 6 to
        /// 13 and 2 in each of 15 to 17 give [5] = 8, [14] = 6 and [4] = 14.
        /// </summary>
        private void TongHop()
        {
            strSQL = "Update TKDatNongNghiep Set [5] = [6]+[7] + [8]+[9]+[10]+[11]+[12]+[13]";
            AccessData.DoSQL(strSQL);
            strSQL = "Update TKDatNongNghiep Set [14] = [15]+[16]+[17]";
            AccessData.DoSQL(strSQL);
            strSQL = "Update TKDatNongNghiep Set [4] = [5]+[14]";
            AccessData.DoSQL(strSQL);
        }

        //Tổng hợp chủ sử dụng
        private void TongHopChuSuDung()
        {
            // [4] sums columns 5 to 13 and [14] sums columns 15 to 18 on every row. Neither update
            // reads the other's result, so their order does not matter.
            strSQL = "Update TKChuSuDung2 Set [4] = [5]+[6]+[7]+[8]+[9]+[10]+[11]+[12]+[13]";
             AccessData.DoSQL(strSQL);
            strSQL = "Update TKChuSuDung2 Set [14] = [15]+[16]+[17]+[18]";
            bool result = AccessData.DoSQL(strSQL);

            // The same two row totals applied to TKChuSuDung; the bool results are assigned but
            // never read.
            strSQL = "Update TKChuSuDung Set [4] = [5]+[6]+[7]+[8]+[9]+[10]+[11]+[12]+[13]";
             result = AccessData.DoSQL(strSQL);
            strSQL = "Update TKChuSuDung Set [14] = [15]+[16]+[17]+[18]";
             result = AccessData.DoSQL(strSQL);
        }

        /// <summary>
        /// Writes the per-column sum of the ONT and ODT rows into the OCT row, for columns 4 to 18.
        /// </summary>
        private void ThongKeOCT(string tablename)
        {
            string rrr = "0";
            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'ONT' or MDSuDung = 'ODT' ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "   set [" + i + "] = " + rrr + " Where MDSuDung = 'OCT'";
               AccessData.DoSQL(strSQL);
            }
        }

        // THỐNG KÊ DSN
        private void ThongKeDSN(string tablename)
        {
            string rrr = "0";

            // Unlike the other roll-ups this loop runs over columns 4 to 21, so columns 19 to 21
            // of the DSN row are also filled.
            for (i = 4; i < 22; i++)
            {
                // Nine child codes, DTS, DVH, DXH, DYT, DGD, DTT, DKH, DNG and DSK, are summed
                // into DSN.
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'DTS' or MDSuDung = 'DVH' or MDSuDung = 'DXH' or MDSuDung = 'DYT'";
                strSQL += " or MDSuDung = 'DGD' or MDSuDung = 'DTT' or MDSuDung = 'DKH' or MDSuDung = 'DNG'";
                strSQL += " or MDSuDung = 'DSK' ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "   set [" + i + "] = " + rrr + " Where MDSuDung = 'DSN'";
                AccessData.DoSQL(strSQL);
            }
           
        }

        /// <summary>
        /// Writes the per-column sum of SKK, SKN, SKT, TMD, SKC, SKS and SKX into the CSK row, for
        /// columns 4 to 18.
        /// </summary>
        private void ThongKeCSK(string tablename)
        {
            string rrr = "0";        
            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'SKK' or MDSuDung = 'SKN' or MDSuDung = 'SKT' ";
                strSQL += " or MDSuDung = 'TMD' or MDSuDung = 'SKC' or MDSuDung = 'SKS' or MDSuDung = 'SKX'";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "   set [" + i + "] = " + rrr + " Where MDSuDung = 'CSK'";
                AccessData.DoSQL(strSQL);
            }

        }

        //Thống kê CCC
        private void ThongKeCCC(string tablename)
        {
            // Writes the per-column sum of eleven child codes, from DGT to DCK, into the CCC row,
            // for columns 4 to 18.
            string rrr = "0";

            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where  MDSuDung = 'DGT' or MDSuDung = 'DTL' or MDSuDung = 'DDT'  ";
                strSQL += " or MDSuDung = 'DDL' or MDSuDung = 'DSH' or MDSuDung = 'DKV' ";
                strSQL += " or  MDSuDung = 'DNL' or MDSuDung = 'DBV' or MDSuDung = 'DCH' or MDSuDung = 'DRA' or MDSuDung = 'DCK' ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "   set [" + i + "] = " + rrr + " Where MDSuDung = 'CCC'";
                AccessData.DoSQL(strSQL);
            }

        }

        //CDG

        private void ThongKeCDG(string tablename)
        {
            // Sums TSC, CQP and CAN with the DSN, CSK and CCC parents into CDG. ThongKeDSN,
            // ThongKeCSK and ThongKeCCC must run first on the same table, or stale values for
            // those rows are summed. Only columns 4 to 18 are written, even though DSN also fills
            // columns 19 to 21.
            string rrr = "0";

            for (i = 4; i < 19; i++)
            {
                strSQL = "select sum([" + i + "]) as a from " + tablename + "  where MDSuDung = 'TSC' or MDSuDung = 'CQP' or MDSuDung = 'CAN' ";
                strSQL += " or MDSuDung = 'DSN' or MDSuDung = 'CSK' or MDSuDung = 'CCC' ";
                AccessData.ConnectDB(strSQL);
                if (AccessData.oDataSet.Tables.Count > 0)
                {
                    DataTable tbl = AccessData.oDataSet.Tables[0];
                    if (tbl.Rows.Count > 0)
                    {
                        rrr = Convert.ToString(tbl.Rows[0]["a"] is DBNull ? 0 : tbl.Rows[0]["a"], System.Globalization.CultureInfo.InvariantCulture);

                    }
                }
                strSQL = "Update " + tablename + "   set [" + i + "] = " + rrr + " Where MDSuDung = 'CDG'";
                AccessData.DoSQL(strSQL);
            }

        }


      
    }
}
