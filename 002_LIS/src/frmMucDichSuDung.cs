/*
 * Edits up to five land-use slots of one parcel row in ThuaDat, where each slot holds an area, a
 * purpose code, an origin, a term of use and a detailed purpose. The constructor fills the purpose
 * and origin drop-downs from LoaiDat and NguonGoc. loadDataMDSD finds the row by sheet number,
 * parcel number and the commune code in GlobalDefining.strMaXa, then copies its columns into the
 * controls. The save button writes the controls back to the same row, so loadDataMDSD must run
 * first because it sets the sheet and parcel numbers the save uses. UpdateCauTrucThuaDat adds
 * per-slot columns to ThuaDat and derives slot values from the combined Ma_MDSD code and the
 * parcel area.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LIS
{
    public class frmMucDichSuDung : Form
    {
        /// <summary>
        /// Runs every query of the form. Its oDataSet is read straight after each ConnectDB call,
        /// and its oConnect is opened and closed around the save.
        /// </summary>
        private LIS.Components.ProcessData processData;
        /// <summary>
        /// Holds the text of each lookup query in the constructor and is overwritten before each of
        /// the ten ConnectDB calls.
        /// </summary>
        private String strSQL;
        /// <summary>
        /// Shared by loadDataMDSD and UpdateCauTrucThuaDat. Each statement is rebuilt in full
        /// before use, so no text carries over from one to the next.
        /// </summary>
        private String strQuery;
        private String strSQL2;
        private String strSQL3;
        private LIS.Components.MyXPButton btnLuuThuaDat;
        private GroupBox gbMDSD2;
        private CheckBox chkMucDichChinh3;
        private Label label225;
        private CheckBox chkMucDichChinh2;
        private Label label223;
        private CheckBox chkShow3;
        private TextBox txtMSMucDichSuDung3;
        private TextBox txtMSMucDichSuDung2;
        private LIS.Components.MultiColumnComboBox cboMucDichSuDung3;
        private LIS.Components.MultiColumnComboBox cboMucDichSuDung2;
        private CheckBox chkSuDungChung2;
        private LIS.Components.MultiColumnComboBox cboNguonGoc2;
        private Label label33;
        private TextBox txtDienTich2;
        private TextBox txtHanSuDung2;
        private Label label94;
        private Label label95;
        private Label label191;
        private TextBox txtMucDichSuDungChiTiet2;
        private Label label194;
        private Label label214;
        private LIS.Components.MultiColumnComboBox cboNguonGoc3;
        private Label lbm4;
        private TextBox txtDienTich3;
        private TextBox txtHanSuDung3;
        private Label lbm3;
        private Label lbm2;
        private CheckBox chkSuDungChung3;
        private Label lbm8;
        private TextBox txtMucDichSuDungChiTiet3;
        private Label lbm1;
        private Label lbm7;
        private CheckBox checkBox5;
        private Label label19;
        private LIS.Components.MultiColumnComboBox cboMucDichSuDung5;
        private CheckBox checkBox6;
        private LIS.Components.MultiColumnComboBox cboNguonGoc5;
        private Label label20;
        private TextBox txtDienTich5;
        private TextBox txtHanSuDung5;
        private Label label21;
        private Label label22;
        private Label label23;
        private TextBox txtMucDichSuDungChiTiet5;
        private Label label24;
        private Label label27;
        private CheckBox checkBox3;
        private Label label10;
        private LIS.Components.MultiColumnComboBox cboMucDichSuDung4;
        private CheckBox checkBox4;
        private LIS.Components.MultiColumnComboBox cboNguonGoc4;
        private Label label11;
        private TextBox txtDienTich4;
        private TextBox txtHanSuDung4;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox txtMucDichSuDungChiTiet4;
        private Label label15;
        private Label label18;
        private CheckBox checkBox1;
        private Label label1;
        private LIS.Components.MultiColumnComboBox cboMucDichSuDung1;
        private CheckBox checkBox2;
        private LIS.Components.MultiColumnComboBox cboNguonGoc1;
        private Label label2;
        private TextBox txtDienTich1;
        private TextBox txtHanSuDung1;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox txtMucDichSuDungChiTiet1;
        private Label label6;
        private Label label9;
        private Panel panel15;
        private Label lbToThua;
        /// <summary>
        /// Sheet and parcel numbers of the row on screen, set by loadDataMDSD and read by the save
        /// handler. While they are still null, ToSoSQL turns them into NULL and the update matches
        /// no row.
        /// </summary>
        private String strSoTo = null;
        private String strSoThua = null;
        private bool blnFirst = true;
        private IContainer components = null;

        /// <summary>
        /// Each drop-down is bound to Tables[0] read right after its own ConnectDB call, so a
        /// binding must stay behind the query it belongs to. The five purpose lists show only
        /// LoaiDat rows with ChiTiet = 1 in ThuTu order, and the five origin lists show all
        /// NguonGoc rows in MSNguonGoc order.
        /// </summary>
        public frmMucDichSuDung()
        {
            this.InitializeComponent();

            this.processData = new LIS.Components.ProcessData();

            //MucDichChinh1.0
            this.strSQL = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            this.processData.ConnectDB(this.strSQL);
            this.cboMucDichSuDung1.DataSource = this.processData.oDataSet.Tables[0];

            //MucDichSuDung2.0
            this.strSQL = "Select  MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            this.processData.ConnectDB(this.strSQL);
            this.cboMucDichSuDung2.DataSource = this.processData.oDataSet.Tables[0];

            //MucDichSuDung3.0
            this.strSQL = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            this.processData.ConnectDB(this.strSQL);
            this.cboMucDichSuDung3.DataSource = this.processData.oDataSet.Tables[0];

            //MucDichSuDung4
            this.strSQL = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            this.processData.ConnectDB(this.strSQL);
            this.cboMucDichSuDung4.DataSource = this.processData.oDataSet.Tables[0];

            //MucDichSuDung5
            this.strSQL = "Select MDSuDung, trim(TEN_LD) as Ten  From LoaiDat Where ChiTiet = 1 order by ThuTu ";
            this.processData.ConnectDB(this.strSQL);
            this.cboMucDichSuDung5.DataSource = this.processData.oDataSet.Tables[0];

            //cboNguonGoc2
            this.strSQL = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            this.processData.ConnectDB(this.strSQL);
            this.cboNguonGoc2.DataSource = this.processData.oDataSet.Tables[0];

            //cboNguonGoc3
            this.strSQL = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            this.processData.ConnectDB(this.strSQL);
            this.cboNguonGoc3.DataSource = this.processData.oDataSet.Tables[0];

            //cboNguonGoc1
            this.strSQL = "Select NguonGoctat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            this.processData.ConnectDB(this.strSQL);
            this.cboNguonGoc1.DataSource = this.processData.oDataSet.Tables[0];

            //cboNguonGoc4
            this.strSQL = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            this.processData.ConnectDB(this.strSQL);
            this.cboNguonGoc4.DataSource = this.processData.oDataSet.Tables[0];

            //cboNguonGoc5
            this.strSQL = "Select NguonGocTat, NguonGoc  From NguonGoc order by MSNguonGoc ";
            this.processData.ConnectDB(this.strSQL);
            this.cboNguonGoc5.DataSource = this.processData.oDataSet.Tables[0];

        }

        /// <summary>
        /// Turns text into a numeric SQL literal for splicing into a WHERE clause. Text that parses
        /// as a number in the invariant culture comes back trimmed, and anything else, including
        /// null or empty text, becomes NULL. For " 12 " the result is "12" and for "12a" it is
        /// "NULL"; in SQL a comparison with NULL matches no row.
        /// </summary>
        private static string ToSoSQL(string value)
        {
            double number;
            if (value != null && double.TryParse(value.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                return value.Trim();
            }
            return "NULL";
        }

        /// <summary>
        /// Fills the header label and then the five slots from one ThuaDat row. strDT is only shown
        /// in the header.
        /// </summary>
        public void loadDataMDSD(string strTo, string strThua, string strDT, string strLD, string strNG)
        {
            // Kept for the save handler, which rebuilds its WHERE clause from these two fields.
            strSoTo = strTo;
            strSoThua = strThua;
            lbToThua.Text = "Số thứ tự bản đồ: " + strSoTo + ", thửa đất số: " + strSoThua;
            lbToThua.Text = lbToThua.Text + ", diện tích: " + strDT;
            // Sheet and parcel go through ToSoSQL, so only numeric text or NULL reaches the SQL.
            // The commune code on the next line is put between single quotes as it stands.
            strQuery = "Select * From ThuaDat Where SH_BD = " + ToSoSQL(strTo) + "  and Ma_Thua = " + ToSoSQL(strThua);
            strQuery = strQuery + " and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "' ";
            
            processData.ConnectDB(strQuery);

            // When no table or no row comes back, nothing below runs and the controls keep
            // whatever they showed before.
            if (processData.oDataSet.Tables.Count > 0)
            {
                DataTable dt = processData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is read. Slot 1 takes its area, origin, term and
                    // detail from DienTichTho, NguonGocDatO, HanSuDungDatO and MDSDDatO instead of
                    // numbered columns.
                    DataRow DataRowTemp = dt.Rows[0];

                    //dien luong
                    this.txtDienTich1.Text = DataRowTemp["DienTichTho"].ToString();
                    // Slots 2–5 take their areas from DienTich2–DienTich5.
                    // A database null becomes an empty string through ToString.
                    this.txtDienTich2.Text = DataRowTemp["DienTich2"].ToString();
                    this.txtDienTich3.Text = DataRowTemp["DienTich3"].ToString();
                    this.txtDienTich4.Text = DataRowTemp["DienTich4"].ToString();
                    this.txtDienTich5.Text = DataRowTemp["DienTich5"].ToString();

                    //Muc Dich Su Dung
                    this.cboMucDichSuDung1.Text = DataRowTemp["MDSD1"].ToString();
                    this.cboMucDichSuDung2.Text = DataRowTemp["MDSD2"].ToString();
                    this.cboMucDichSuDung3.Text = DataRowTemp["MDSD3"].ToString();
                    this.cboMucDichSuDung4.Text = DataRowTemp["MDSD4"].ToString();
                    this.cboMucDichSuDung5.Text = DataRowTemp["MDSD5"].ToString();

                    //Nguon Goc
                    this.cboNguonGoc1.Text = DataRowTemp["NguonGocDatO"].ToString();
                    this.cboNguonGoc2.Text = DataRowTemp["NguonGocTat2"].ToString();
                    this.cboNguonGoc3.Text = DataRowTemp["NguonGocTat3"].ToString();
                    this.cboNguonGoc4.Text = DataRowTemp["NguonGocTat4"].ToString();
                    this.cboNguonGoc5.Text = DataRowTemp["NguonGocTat5"].ToString();

                    //Han SD
                    this.txtHanSuDung1.Text = DataRowTemp["HanSuDungDatO"].ToString();
                    this.txtHanSuDung2.Text = DataRowTemp["HanSuDung2"].ToString();
                    this.txtHanSuDung3.Text = DataRowTemp["HanSuDung3"].ToString();
                    this.txtHanSuDung4.Text = DataRowTemp["HanSuDung4"].ToString();
                    this.txtHanSuDung5.Text = DataRowTemp["HanSuDung5"].ToString();

                    //Muc dich su dung chi tiet
                    this.txtMucDichSuDungChiTiet1.Text = DataRowTemp["MDSDDatO"].ToString();
                    this.txtMucDichSuDungChiTiet2.Text = DataRowTemp["MDSDChiTiet2"].ToString();
                    this.txtMucDichSuDungChiTiet3.Text = DataRowTemp["MDSDChiTiet3"].ToString();
                    this.txtMucDichSuDungChiTiet4.Text = DataRowTemp["MDSDChiTiet4"].ToString();
                    this.txtMucDichSuDungChiTiet5.Text = DataRowTemp["MDSDChiTiet5"].ToString();                    


                }
            }
        }

        /// <summary>
        /// Writes the five slots back into the columns loadDataMDSD read them from, for the same
        /// sheet, parcel and commune. An empty or non-numeric area is stored as NULL.
        /// </summary>
        private void btnLuuThuaDat_Click(object sender, EventArgs e)
        {
            // cols and ctls are parallel arrays of 25 entries each, and column i is written from
            // control i. Both must keep the same order and length, and the first five entries are
            // the area fields.
            string[] cols = { "DienTichTho", "DienTich2", "DienTich3", "DienTich4", "DienTich5", "MDSD1", "MDSD2", "MDSD3", "MDSD4", "MDSD5",
                "NguonGocDatO", "NguonGocTat2", "NguonGocTat3", "NguonGocTat4", "NguonGocTat5", "HanSuDungDatO", "HanSuDung2", "HanSuDung3", "HanSuDung4", "HanSuDung5",
                "MDSDDatO", "MDSDChiTiet2", "MDSDChiTiet3", "MDSDChiTiet4", "MDSDChiTiet5" };
            Control[] ctls = { txtDienTich1, txtDienTich2, txtDienTich3, txtDienTich4, txtDienTich5, cboMucDichSuDung1, cboMucDichSuDung2, cboMucDichSuDung3, cboMucDichSuDung4, cboMucDichSuDung5,
                cboNguonGoc1, cboNguonGoc2, cboNguonGoc3, cboNguonGoc4, cboNguonGoc5, txtHanSuDung1, txtHanSuDung2, txtHanSuDung3, txtHanSuDung4, txtHanSuDung5,
                txtMucDichSuDungChiTiet1, txtMucDichSuDungChiTiet2, txtMucDichSuDungChiTiet3, txtMucDichSuDungChiTiet4, txtMucDichSuDungChiTiet5 };
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            for (int i = 0; i < cols.Length; i++)
            {
                string v = ctls[i].Text.Trim();
                double d;
                // OleDb parameters are positional, so they are added in the same order as the SET
                // list. The first five values are parsed with the current culture's number format.
                // All other fields are saved as trimmed text, so an empty box stores an empty
                // string, not NULL.
                cmd.Parameters.AddWithValue("?", i >= 5 ? (object)v : double.TryParse(v, out d) ? (object)d : DBNull.Value);
            }
            // string.Join with " = ?, " plus the closing " = ?" yields "DienTichTho = ?, DienTich2
            // = ?, … MDSDChiTiet5 = ?", 25 placeholders that match the loop's parameters. The
            // commune code is the 26th and last placeholder.
            cmd.CommandText = "Update ThuaDat Set " + string.Join(" = ?, ", cols) + " = ? Where SH_BD = " + ToSoSQL(strSoTo) + " and Ma_Thua = " + ToSoSQL(strSoThua) + " and Ma_Xa = ?";
            // Added after the loop because Ma_Xa is the last placeholder. A null commune code is
            // sent as an empty string.
            cmd.Parameters.AddWithValue("?", Components.GlobalDefining.strMaXa ?? "");
            // The connection is opened for this command only and closed right after
            // ExecuteNonQuery.
            processData.OpenConnect();
            cmd.Connection = processData.oConnect;
            int n = cmd.ExecuteNonQuery();
            processData.oConnect.Close();
            // The affected-row count decides the message; zero means no row matched the sheet,
            // parcel and commune.
            MessageBox.Show(n > 0 ? "Đã lưu thông tin mục đích sử dụng của thửa đất !" : "Không tìm thấy thửa đất để lưu !", Components.GlobalDefining.messCaption);
        }

        /// <summary>
        /// Adds columns to ThuaDat and then fills them from data already in the table. Statements
        /// run one at a time through DoSQL in the order written, and the later fill steps depend on
        /// the clearing steps before them.
        /// </summary>
        private void UpdateCauTrucThuaDat()
        {
            this.strQuery = "ALTER TABLE ThuaDat add MDSD1 Text(250) Null";
            this.processData.DoSQL(this.strQuery);

            this.strQuery = "ALTER TABLE ThuaDat add MDSD2 Text(250) Null";
            this.processData.DoSQL(this.strQuery);


            //MDSD3
            this.strQuery = "ALTER TABLE ThuaDat  add  DienTich3 float Null";
            this.processData.DoSQL(this.strQuery);

            this.strQuery = "ALTER TABLE ThuaDat add MDSD3 Text(250) Null";
            this.processData.DoSQL(this.strQuery);

            this.strQuery = "alter table ThuaDat add HanSuDung3 Text(250) null ";
            this.processData.DoSQL(this.strQuery);

            //`NguonGocTat`
            this.strQuery = "ALTER TABLE ThuaDat add NguonGocTat3 TEXT(250) null ";
            this.processData.DoSQL(this.strQuery);

            //MDSDChiTiet
            this.strQuery = "ALTER TABLE ThuaDat add MDSDChiTiet3 Text(250) Null";
            this.processData.DoSQL(this.strQuery);

            //MDSD4: new add
            //`DienTich4`
            this.strQuery = "ALTER TABLE ThuaDat  add  DienTich4 float Null";
            this.processData.DoSQL(this.strQuery);

            //`MDSD4`
            this.strQuery = "ALTER TABLE ThuaDat add MDSD4 Text(250) Null";
            this.processData.DoSQL(this.strQuery);

            //`HanSuDung4`
            this.strQuery = "alter table ThuaDat add HanSuDung4 Text(250) null ";
            this.processData.DoSQL(this.strQuery);

            //`NguonGocTat`
            this.strQuery = "ALTER TABLE ThuaDat add NguonGocTat4 TEXT(250) null ";
            this.processData.DoSQL(this.strQuery);

            //MDSDChiTiet
            this.strQuery = "ALTER TABLE ThuaDat add MDSDChiTiet4 Text(250) Null";
            this.processData.DoSQL(this.strQuery);

            //MDSD5: new add

            //DienTich5
            this.strQuery = "ALTER TABLE ThuaDat  add  DienTich5 float Null";
            this.processData.DoSQL(this.strQuery);

            //MDSD5
            this.strQuery = "ALTER TABLE ThuaDat add MDSD5 Text(250) Null";
            this.processData.DoSQL(this.strQuery);

            //Han SD
            this.strQuery = "alter table ThuaDat add HanSuDung5 Text(250) null ";
            this.processData.DoSQL(this.strQuery);

            //NguonGocTat
            this.strQuery = "ALTER TABLE ThuaDat add NguonGocTat5 TEXT(250) null ";
            this.processData.DoSQL(this.strQuery);

            this.strQuery = "ALTER TABLE ThuaDat add MDSDChiTiet5 Text(250) Null";
            this.processData.DoSQL(this.strQuery);


            //update lại các trường MDSD
            //MDSD1
            this.strQuery = "Update ThuaDat set MDSD1 = left(Ma_MDSD,3) ";
            this.processData.DoSQL(this.strQuery);


            //MDSD2
            this.strQuery = " Update ThuaDat set MDSD2 = null Where Len(Ma_MDSD) < 6 ";
            this.processData.DoSQL(this.strQuery);

            //MDSD3
            this.strQuery = " Update ThuaDat set MDSD3 = null Where Len(Ma_MDSD) < 9 ";
            this.processData.DoSQL(this.strQuery);

            // For codes longer than 9, MDSD2 takes characters 5–7, the middle code. For
            // "ODT,CLN,LUK" (length 11) it is "CLN".
            this.strQuery = "Update ThuaDat set MDSD2 = MID(Ma_MDSD,5,3) Where Len(Ma_MDSD) > 9 ";
            this.strQuery += " and (MDSD2 = '' or MDSD2 is null ) ";
            this.processData.DoSQL(this.strQuery);

            // For codes of 6 to 8, MDSD2 takes the last three characters. For "ODT,CLN"
            // (length 7) it is "CLN". A code of exactly length 9 matches neither this rule nor the
            // one above.
            this.strQuery = "Update ThuaDat set MDSD2 = right(Ma_MDSD,3) Where Len(Ma_MDSD) < 9 and Len(Ma_MDSD) >= 6 ";
            this.strQuery += " and (MDSD2 = '' or MDSD2 is null ) ";
            this.processData.DoSQL(this.strQuery);

            // For codes longer than 9, MDSD3 takes the last three characters. For
            // "ODT,CLN,LUK" it is "LUK".
            this.strQuery = "Update ThuaDat set MDSD3 = right(Ma_MDSD,3) Where Len(Ma_MDSD) > 9 ";
            this.strQuery += " and (MDSD3 = '' or MDSD3 is null ) ";
            this.processData.DoSQL(this.strQuery);




            //Update Dien tich
            //dien tich thọ
            this.strQuery = "Update ThuaDat set DienTich2 = Dien_Tich - DienTichTho Where DienTichTho > 0  and Len(Ma_MDSD) < 9 ";
            this.processData.DoSQL(this.strQuery);

            // The term and origin are copied into slot 2 only when slot 2 has none yet, and only
            // under the same area and code-length condition as the area step.
            this.strQuery = "Update ThuaDat set HanSuDung2 = HanSuDung Where DienTichTho > 0  and Len(Ma_MDSD) < 9 ";
            this.strQuery += " and (HanSuDung2 = '' or HanSuDung2 is null ) ";
            this.processData.DoSQL(this.strQuery);

            this.strQuery = "Update ThuaDat set NguonGocTat2 = NguonGocTat Where DienTichTho > 0  and Len(Ma_MDSD) < 9 ";
            this.strQuery += " and (NguonGocTat2 = '' or NguonGocTat2 is null ) ";
            this.processData.DoSQL(this.strQuery);

            //dien tich 2
            this.strQuery = "Update ThuaDat set DienTich3 = Dien_Tich - DienTichTho - DienTich2 Where DienTichTho > 0  and Len(Ma_MDSD) > 9  ";
            this.strQuery += " and (DienTich3 = 0 or DienTich3 is null ) ";
            this.processData.DoSQL(this.strQuery);


            // Unlike the area step, this copy and the next one do not require DienTichTho > 0.
            // They fill slot 3 only when it is empty.
            this.strQuery = "Update ThuaDat set NguonGocTat3 = NguonGocTat Where Len(Ma_MDSD) > 9  ";
            this.strQuery += " and (NguonGocTat3 = '' or NguonGocTat3 is null ) ";
            this.processData.DoSQL(this.strQuery);


            this.strQuery = "Update ThuaDat set HanSUDung3 = HanSuDung Where Len(Ma_MDSD) > 9  ";
            this.strQuery += " and (HanSUDung3 = '' or HanSUDung3 is null ) ";
            this.processData.DoSQL(this.strQuery);
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places five rows of slot controls in gbMDSD2 for slots 1 to 5 at y 17, 46, 76, 112 and
        /// 145. Each row has the purpose combo, area, term, origin and detail boxes plus two check
        /// boxes. The purpose combos show MDSuDung and the origin combos show NguonGocTat. Only the
        /// save button gets an event handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMDSD2 = new System.Windows.Forms.GroupBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cboMucDichSuDung5 = new LIS.Components.MultiColumnComboBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.cboNguonGoc5 = new LIS.Components.MultiColumnComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDienTich5 = new System.Windows.Forms.TextBox();
            this.txtHanSuDung5 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtMucDichSuDungChiTiet5 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboMucDichSuDung4 = new LIS.Components.MultiColumnComboBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.cboNguonGoc4 = new LIS.Components.MultiColumnComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDienTich4 = new System.Windows.Forms.TextBox();
            this.txtHanSuDung4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMucDichSuDungChiTiet4 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboMucDichSuDung1 = new LIS.Components.MultiColumnComboBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.cboNguonGoc1 = new LIS.Components.MultiColumnComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDienTich1 = new System.Windows.Forms.TextBox();
            this.txtHanSuDung1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMucDichSuDungChiTiet1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chkMucDichChinh3 = new System.Windows.Forms.CheckBox();
            this.label225 = new System.Windows.Forms.Label();
            this.chkMucDichChinh2 = new System.Windows.Forms.CheckBox();
            this.label223 = new System.Windows.Forms.Label();
            this.chkShow3 = new System.Windows.Forms.CheckBox();
            this.txtMSMucDichSuDung3 = new System.Windows.Forms.TextBox();
            this.txtMSMucDichSuDung2 = new System.Windows.Forms.TextBox();
            this.cboMucDichSuDung3 = new LIS.Components.MultiColumnComboBox();
            this.cboMucDichSuDung2 = new LIS.Components.MultiColumnComboBox();
            this.chkSuDungChung2 = new System.Windows.Forms.CheckBox();
            this.cboNguonGoc2 = new LIS.Components.MultiColumnComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtDienTich2 = new System.Windows.Forms.TextBox();
            this.txtHanSuDung2 = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label191 = new System.Windows.Forms.Label();
            this.txtMucDichSuDungChiTiet2 = new System.Windows.Forms.TextBox();
            this.label194 = new System.Windows.Forms.Label();
            this.label214 = new System.Windows.Forms.Label();
            this.cboNguonGoc3 = new LIS.Components.MultiColumnComboBox();
            this.lbm4 = new System.Windows.Forms.Label();
            this.txtDienTich3 = new System.Windows.Forms.TextBox();
            this.txtHanSuDung3 = new System.Windows.Forms.TextBox();
            this.lbm3 = new System.Windows.Forms.Label();
            this.lbm2 = new System.Windows.Forms.Label();
            this.chkSuDungChung3 = new System.Windows.Forms.CheckBox();
            this.lbm8 = new System.Windows.Forms.Label();
            this.txtMucDichSuDungChiTiet3 = new System.Windows.Forms.TextBox();
            this.lbm1 = new System.Windows.Forms.Label();
            this.lbm7 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.lbToThua = new System.Windows.Forms.Label();
            this.btnLuuThuaDat = new LIS.Components.MyXPButton();
            this.gbMDSD2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMDSD2
            // 
            this.gbMDSD2.Controls.Add(this.checkBox5);
            this.gbMDSD2.Controls.Add(this.label19);
            this.gbMDSD2.Controls.Add(this.cboMucDichSuDung5);
            this.gbMDSD2.Controls.Add(this.checkBox6);
            this.gbMDSD2.Controls.Add(this.cboNguonGoc5);
            this.gbMDSD2.Controls.Add(this.label20);
            this.gbMDSD2.Controls.Add(this.txtDienTich5);
            this.gbMDSD2.Controls.Add(this.txtHanSuDung5);
            this.gbMDSD2.Controls.Add(this.label21);
            this.gbMDSD2.Controls.Add(this.label22);
            this.gbMDSD2.Controls.Add(this.label23);
            this.gbMDSD2.Controls.Add(this.txtMucDichSuDungChiTiet5);
            this.gbMDSD2.Controls.Add(this.label24);
            this.gbMDSD2.Controls.Add(this.label27);
            this.gbMDSD2.Controls.Add(this.checkBox3);
            this.gbMDSD2.Controls.Add(this.label10);
            this.gbMDSD2.Controls.Add(this.cboMucDichSuDung4);
            this.gbMDSD2.Controls.Add(this.checkBox4);
            this.gbMDSD2.Controls.Add(this.cboNguonGoc4);
            this.gbMDSD2.Controls.Add(this.label11);
            this.gbMDSD2.Controls.Add(this.txtDienTich4);
            this.gbMDSD2.Controls.Add(this.txtHanSuDung4);
            this.gbMDSD2.Controls.Add(this.label12);
            this.gbMDSD2.Controls.Add(this.label13);
            this.gbMDSD2.Controls.Add(this.label14);
            this.gbMDSD2.Controls.Add(this.txtMucDichSuDungChiTiet4);
            this.gbMDSD2.Controls.Add(this.label15);
            this.gbMDSD2.Controls.Add(this.label18);
            this.gbMDSD2.Controls.Add(this.checkBox1);
            this.gbMDSD2.Controls.Add(this.label1);
            this.gbMDSD2.Controls.Add(this.cboMucDichSuDung1);
            this.gbMDSD2.Controls.Add(this.checkBox2);
            this.gbMDSD2.Controls.Add(this.cboNguonGoc1);
            this.gbMDSD2.Controls.Add(this.label2);
            this.gbMDSD2.Controls.Add(this.txtDienTich1);
            this.gbMDSD2.Controls.Add(this.txtHanSuDung1);
            this.gbMDSD2.Controls.Add(this.label3);
            this.gbMDSD2.Controls.Add(this.label4);
            this.gbMDSD2.Controls.Add(this.label5);
            this.gbMDSD2.Controls.Add(this.txtMucDichSuDungChiTiet1);
            this.gbMDSD2.Controls.Add(this.label6);
            this.gbMDSD2.Controls.Add(this.label9);
            this.gbMDSD2.Controls.Add(this.chkMucDichChinh3);
            this.gbMDSD2.Controls.Add(this.label225);
            this.gbMDSD2.Controls.Add(this.chkMucDichChinh2);
            this.gbMDSD2.Controls.Add(this.label223);
            this.gbMDSD2.Controls.Add(this.chkShow3);
            this.gbMDSD2.Controls.Add(this.txtMSMucDichSuDung3);
            this.gbMDSD2.Controls.Add(this.txtMSMucDichSuDung2);
            this.gbMDSD2.Controls.Add(this.cboMucDichSuDung3);
            this.gbMDSD2.Controls.Add(this.cboMucDichSuDung2);
            this.gbMDSD2.Controls.Add(this.chkSuDungChung2);
            this.gbMDSD2.Controls.Add(this.cboNguonGoc2);
            this.gbMDSD2.Controls.Add(this.label33);
            this.gbMDSD2.Controls.Add(this.txtDienTich2);
            this.gbMDSD2.Controls.Add(this.txtHanSuDung2);
            this.gbMDSD2.Controls.Add(this.label94);
            this.gbMDSD2.Controls.Add(this.label95);
            this.gbMDSD2.Controls.Add(this.label191);
            this.gbMDSD2.Controls.Add(this.txtMucDichSuDungChiTiet2);
            this.gbMDSD2.Controls.Add(this.label194);
            this.gbMDSD2.Controls.Add(this.label214);
            this.gbMDSD2.Controls.Add(this.cboNguonGoc3);
            this.gbMDSD2.Controls.Add(this.lbm4);
            this.gbMDSD2.Controls.Add(this.txtDienTich3);
            this.gbMDSD2.Controls.Add(this.txtHanSuDung3);
            this.gbMDSD2.Controls.Add(this.lbm3);
            this.gbMDSD2.Controls.Add(this.lbm2);
            this.gbMDSD2.Controls.Add(this.chkSuDungChung3);
            this.gbMDSD2.Controls.Add(this.lbm8);
            this.gbMDSD2.Controls.Add(this.txtMucDichSuDungChiTiet3);
            this.gbMDSD2.Controls.Add(this.lbm1);
            this.gbMDSD2.Controls.Add(this.lbm7);
            this.gbMDSD2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.gbMDSD2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbMDSD2.Location = new System.Drawing.Point(14, 43);
            this.gbMDSD2.Name = "gbMDSD2";
            this.gbMDSD2.Size = new System.Drawing.Size(855, 185);
            this.gbMDSD2.TabIndex = 1095;
            this.gbMDSD2.TabStop = false;
            // 
            // checkBox5
            // 
            this.checkBox5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.checkBox5.Location = new System.Drawing.Point(784, 145);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(16, 23);
            this.checkBox5.TabIndex = 1304;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(748, 148);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 19);
            this.label19.TabIndex = 1303;
            this.label19.Text = "Chính ";
            // 
            // cboMucDichSuDung5
            // 
            this.cboMucDichSuDung5.DisplayMember = "MDSuDung";
            this.cboMucDichSuDung5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboMucDichSuDung5.DropDownHeight = 368;
            this.cboMucDichSuDung5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboMucDichSuDung5.FormattingEnabled = true;
            this.cboMucDichSuDung5.IntegralHeight = false;
            this.cboMucDichSuDung5.Location = new System.Drawing.Point(64, 146);
            this.cboMucDichSuDung5.Name = "cboMucDichSuDung5";
            this.cboMucDichSuDung5.Size = new System.Drawing.Size(68, 23);
            this.cboMucDichSuDung5.TabIndex = 1287;
            this.cboMucDichSuDung5.ValueMember = "Ten_LD";
            // 
            // checkBox6
            // 
            this.checkBox6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.checkBox6.Location = new System.Drawing.Point(829, 145);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(16, 23);
            this.checkBox6.TabIndex = 1294;
            // 
            // cboNguonGoc5
            // 
            this.cboNguonGoc5.DisplayMember = "NguonGocTat";
            this.cboNguonGoc5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboNguonGoc5.DropDownHeight = 666;
            this.cboNguonGoc5.DropDownWidth = 88;
            this.cboNguonGoc5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboNguonGoc5.FormattingEnabled = true;
            this.cboNguonGoc5.IntegralHeight = false;
            this.cboNguonGoc5.Location = new System.Drawing.Point(477, 145);
            this.cboNguonGoc5.Name = "cboNguonGoc5";
            this.cboNguonGoc5.Size = new System.Drawing.Size(112, 23);
            this.cboNguonGoc5.TabIndex = 1290;
            this.cboNguonGoc5.ValueMember = "NguonGoc";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(399, 147);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(82, 18);
            this.label20.TabIndex = 1302;
            this.label20.Text = "Nguồn gốc 5";
            // 
            // txtDienTich5
            // 
            this.txtDienTich5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtDienTich5.ForeColor = System.Drawing.Color.Black;
            this.txtDienTich5.Location = new System.Drawing.Point(161, 145);
            this.txtDienTich5.Name = "txtDienTich5";
            this.txtDienTich5.Size = new System.Drawing.Size(68, 22);
            this.txtDienTich5.TabIndex = 1288;
            this.txtDienTich5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHanSuDung5
            // 
            this.txtHanSuDung5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtHanSuDung5.ForeColor = System.Drawing.Color.Black;
            this.txtHanSuDung5.Location = new System.Drawing.Point(281, 145);
            this.txtHanSuDung5.Name = "txtHanSuDung5";
            this.txtHanSuDung5.Size = new System.Drawing.Size(118, 22);
            this.txtHanSuDung5.TabIndex = 1289;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(227, 147);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 21);
            this.label21.TabIndex = 1301;
            this.label21.Text = "Hạn SD52";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(131, 147);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(38, 23);
            this.label22.TabIndex = 1300;
            this.label22.Text = "DT5";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label23.Location = new System.Drawing.Point(796, 147);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(44, 19);
            this.label23.TabIndex = 1299;
            this.label23.Text = "SDC5";
            // 
            // txtMucDichSuDungChiTiet5
            // 
            this.txtMucDichSuDungChiTiet5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtMucDichSuDungChiTiet5.ForeColor = System.Drawing.Color.Black;
            this.txtMucDichSuDungChiTiet5.Location = new System.Drawing.Point(674, 145);
            this.txtMucDichSuDungChiTiet5.Name = "txtMucDichSuDungChiTiet5";
            this.txtMucDichSuDungChiTiet5.Size = new System.Drawing.Size(74, 22);
            this.txtMucDichSuDungChiTiet5.TabIndex = 1293;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label24.Location = new System.Drawing.Point(5, 147);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 18);
            this.label24.TabIndex = 1296;
            this.label24.Text = "MĐ SD 5";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(598, 147);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 20);
            this.label27.TabIndex = 1295;
            this.label27.Text = "MĐ chi tiết 5";
            // 
            // checkBox3
            // 
            this.checkBox3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.checkBox3.Location = new System.Drawing.Point(784, 112);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(16, 23);
            this.checkBox3.TabIndex = 1286;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(748, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 19);
            this.label10.TabIndex = 1285;
            this.label10.Text = "Chính ";
            // 
            // cboMucDichSuDung4
            // 
            this.cboMucDichSuDung4.DisplayMember = "MDSuDung";
            this.cboMucDichSuDung4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboMucDichSuDung4.DropDownHeight = 368;
            this.cboMucDichSuDung4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboMucDichSuDung4.FormattingEnabled = true;
            this.cboMucDichSuDung4.IntegralHeight = false;
            this.cboMucDichSuDung4.Location = new System.Drawing.Point(64, 113);
            this.cboMucDichSuDung4.Name = "cboMucDichSuDung4";
            this.cboMucDichSuDung4.Size = new System.Drawing.Size(68, 23);
            this.cboMucDichSuDung4.TabIndex = 1269;
            this.cboMucDichSuDung4.ValueMember = "Ten_LD";
            // 
            // checkBox4
            // 
            this.checkBox4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.checkBox4.Location = new System.Drawing.Point(829, 112);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(16, 23);
            this.checkBox4.TabIndex = 1276;
            // 
            // cboNguonGoc4
            // 
            this.cboNguonGoc4.DisplayMember = "NguonGocTat";
            this.cboNguonGoc4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboNguonGoc4.DropDownHeight = 666;
            this.cboNguonGoc4.DropDownWidth = 88;
            this.cboNguonGoc4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboNguonGoc4.FormattingEnabled = true;
            this.cboNguonGoc4.IntegralHeight = false;
            this.cboNguonGoc4.Location = new System.Drawing.Point(477, 112);
            this.cboNguonGoc4.Name = "cboNguonGoc4";
            this.cboNguonGoc4.Size = new System.Drawing.Size(112, 23);
            this.cboNguonGoc4.TabIndex = 1272;
            this.cboNguonGoc4.ValueMember = "NguonGoc";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(399, 114);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 18);
            this.label11.TabIndex = 1284;
            this.label11.Text = "Nguồn gốc 4";
            // 
            // txtDienTich4
            // 
            this.txtDienTich4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtDienTich4.ForeColor = System.Drawing.Color.Black;
            this.txtDienTich4.Location = new System.Drawing.Point(161, 112);
            this.txtDienTich4.Name = "txtDienTich4";
            this.txtDienTich4.Size = new System.Drawing.Size(68, 22);
            this.txtDienTich4.TabIndex = 1270;
            this.txtDienTich4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHanSuDung4
            // 
            this.txtHanSuDung4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtHanSuDung4.ForeColor = System.Drawing.Color.Black;
            this.txtHanSuDung4.Location = new System.Drawing.Point(281, 112);
            this.txtHanSuDung4.Name = "txtHanSuDung4";
            this.txtHanSuDung4.Size = new System.Drawing.Size(118, 22);
            this.txtHanSuDung4.TabIndex = 1271;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(227, 114);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 21);
            this.label12.TabIndex = 1283;
            this.label12.Text = "Hạn SD4";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(131, 114);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 23);
            this.label13.TabIndex = 1282;
            this.label13.Text = "DT4";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(796, 114);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 19);
            this.label14.TabIndex = 1281;
            this.label14.Text = "SDC4";
            // 
            // txtMucDichSuDungChiTiet4
            // 
            this.txtMucDichSuDungChiTiet4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtMucDichSuDungChiTiet4.ForeColor = System.Drawing.Color.Black;
            this.txtMucDichSuDungChiTiet4.Location = new System.Drawing.Point(674, 112);
            this.txtMucDichSuDungChiTiet4.Name = "txtMucDichSuDungChiTiet4";
            this.txtMucDichSuDungChiTiet4.Size = new System.Drawing.Size(74, 22);
            this.txtMucDichSuDungChiTiet4.TabIndex = 1275;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(5, 114);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 18);
            this.label15.TabIndex = 1278;
            this.label15.Text = "MĐ SD 4";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(598, 114);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 20);
            this.label18.TabIndex = 1277;
            this.label18.Text = "MĐ chi tiết 4";
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.checkBox1.Location = new System.Drawing.Point(784, 17);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(16, 23);
            this.checkBox1.TabIndex = 1268;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(748, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 19);
            this.label1.TabIndex = 1267;
            this.label1.Text = "Chính ";
            // 
            // cboMucDichSuDung1
            // 
            this.cboMucDichSuDung1.DisplayMember = "MDSuDung";
            this.cboMucDichSuDung1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboMucDichSuDung1.DropDownHeight = 368;
            this.cboMucDichSuDung1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboMucDichSuDung1.FormattingEnabled = true;
            this.cboMucDichSuDung1.IntegralHeight = false;
            this.cboMucDichSuDung1.Location = new System.Drawing.Point(64, 18);
            this.cboMucDichSuDung1.Name = "cboMucDichSuDung1";
            this.cboMucDichSuDung1.Size = new System.Drawing.Size(68, 23);
            this.cboMucDichSuDung1.TabIndex = 1251;
            this.cboMucDichSuDung1.ValueMember = "Ten_LD";
            // 
            // checkBox2
            // 
            this.checkBox2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.checkBox2.Location = new System.Drawing.Point(829, 17);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(16, 23);
            this.checkBox2.TabIndex = 1258;
            // 
            // cboNguonGoc1
            // 
            this.cboNguonGoc1.DisplayMember = "NguonGocTat";
            this.cboNguonGoc1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboNguonGoc1.DropDownHeight = 666;
            this.cboNguonGoc1.DropDownWidth = 88;
            this.cboNguonGoc1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboNguonGoc1.FormattingEnabled = true;
            this.cboNguonGoc1.IntegralHeight = false;
            this.cboNguonGoc1.Location = new System.Drawing.Point(477, 17);
            this.cboNguonGoc1.Name = "cboNguonGoc1";
            this.cboNguonGoc1.Size = new System.Drawing.Size(112, 23);
            this.cboNguonGoc1.TabIndex = 1254;
            this.cboNguonGoc1.ValueMember = "NguonGoc";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(399, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 18);
            this.label2.TabIndex = 1266;
            this.label2.Text = "Nguồn gốc 1";
            // 
            // txtDienTich1
            // 
            this.txtDienTich1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtDienTich1.ForeColor = System.Drawing.Color.Black;
            this.txtDienTich1.Location = new System.Drawing.Point(161, 17);
            this.txtDienTich1.Name = "txtDienTich1";
            this.txtDienTich1.Size = new System.Drawing.Size(68, 22);
            this.txtDienTich1.TabIndex = 1252;
            this.txtDienTich1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHanSuDung1
            // 
            this.txtHanSuDung1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtHanSuDung1.ForeColor = System.Drawing.Color.Black;
            this.txtHanSuDung1.Location = new System.Drawing.Point(281, 17);
            this.txtHanSuDung1.Name = "txtHanSuDung1";
            this.txtHanSuDung1.Size = new System.Drawing.Size(118, 22);
            this.txtHanSuDung1.TabIndex = 1253;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(227, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 21);
            this.label3.TabIndex = 1265;
            this.label3.Text = "Hạn SD1";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(131, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 23);
            this.label4.TabIndex = 1264;
            this.label4.Text = "DT1";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(796, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 19);
            this.label5.TabIndex = 1263;
            this.label5.Text = "SDC1";
            // 
            // txtMucDichSuDungChiTiet1
            // 
            this.txtMucDichSuDungChiTiet1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtMucDichSuDungChiTiet1.ForeColor = System.Drawing.Color.Black;
            this.txtMucDichSuDungChiTiet1.Location = new System.Drawing.Point(674, 17);
            this.txtMucDichSuDungChiTiet1.Name = "txtMucDichSuDungChiTiet1";
            this.txtMucDichSuDungChiTiet1.Size = new System.Drawing.Size(74, 22);
            this.txtMucDichSuDungChiTiet1.TabIndex = 1257;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(5, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 18);
            this.label6.TabIndex = 1260;
            this.label6.Text = "MĐ SD 1";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(598, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 1259;
            this.label9.Text = "MĐ chi tiết 1";
            // 
            // chkMucDichChinh3
            // 
            this.chkMucDichChinh3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.chkMucDichChinh3.Location = new System.Drawing.Point(784, 75);
            this.chkMucDichChinh3.Name = "chkMucDichChinh3";
            this.chkMucDichChinh3.Size = new System.Drawing.Size(16, 23);
            this.chkMucDichChinh3.TabIndex = 1250;
            // 
            // label225
            // 
            this.label225.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label225.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label225.Location = new System.Drawing.Point(748, 79);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(45, 19);
            this.label225.TabIndex = 1249;
            this.label225.Text = "Chính ";
            // 
            // chkMucDichChinh2
            // 
            this.chkMucDichChinh2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.chkMucDichChinh2.Location = new System.Drawing.Point(784, 46);
            this.chkMucDichChinh2.Name = "chkMucDichChinh2";
            this.chkMucDichChinh2.Size = new System.Drawing.Size(16, 23);
            this.chkMucDichChinh2.TabIndex = 1248;
            // 
            // label223
            // 
            this.label223.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label223.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label223.Location = new System.Drawing.Point(748, 49);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(45, 19);
            this.label223.TabIndex = 1247;
            this.label223.Text = "Chính ";
            // 
            // chkShow3
            // 
            this.chkShow3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.chkShow3.Location = new System.Drawing.Point(829, 75);
            this.chkShow3.Name = "chkShow3";
            this.chkShow3.Size = new System.Drawing.Size(16, 23);
            this.chkShow3.TabIndex = 1124;
            // 
            // txtMSMucDichSuDung3
            // 
            this.txtMSMucDichSuDung3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtMSMucDichSuDung3.ForeColor = System.Drawing.Color.Black;
            this.txtMSMucDichSuDung3.Location = new System.Drawing.Point(387, 76);
            this.txtMSMucDichSuDung3.Name = "txtMSMucDichSuDung3";
            this.txtMSMucDichSuDung3.Size = new System.Drawing.Size(10, 22);
            this.txtMSMucDichSuDung3.TabIndex = 1123;
            this.txtMSMucDichSuDung3.Visible = false;
            // 
            // txtMSMucDichSuDung2
            // 
            this.txtMSMucDichSuDung2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtMSMucDichSuDung2.ForeColor = System.Drawing.Color.Black;
            this.txtMSMucDichSuDung2.Location = new System.Drawing.Point(387, 46);
            this.txtMSMucDichSuDung2.Name = "txtMSMucDichSuDung2";
            this.txtMSMucDichSuDung2.Size = new System.Drawing.Size(10, 22);
            this.txtMSMucDichSuDung2.TabIndex = 1122;
            this.txtMSMucDichSuDung2.Visible = false;
            // 
            // cboMucDichSuDung3
            // 
            this.cboMucDichSuDung3.DisplayMember = "MDSuDung";
            this.cboMucDichSuDung3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboMucDichSuDung3.DropDownHeight = 368;
            this.cboMucDichSuDung3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboMucDichSuDung3.FormattingEnabled = true;
            this.cboMucDichSuDung3.IntegralHeight = false;
            this.cboMucDichSuDung3.Location = new System.Drawing.Point(64, 76);
            this.cboMucDichSuDung3.Name = "cboMucDichSuDung3";
            this.cboMucDichSuDung3.Size = new System.Drawing.Size(68, 23);
            this.cboMucDichSuDung3.TabIndex = 135;
            this.cboMucDichSuDung3.ValueMember = "Ten_LD";
            // 
            // cboMucDichSuDung2
            // 
            this.cboMucDichSuDung2.DisplayMember = "MDSuDung";
            this.cboMucDichSuDung2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboMucDichSuDung2.DropDownHeight = 368;
            this.cboMucDichSuDung2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboMucDichSuDung2.FormattingEnabled = true;
            this.cboMucDichSuDung2.IntegralHeight = false;
            this.cboMucDichSuDung2.Location = new System.Drawing.Point(64, 47);
            this.cboMucDichSuDung2.Name = "cboMucDichSuDung2";
            this.cboMucDichSuDung2.Size = new System.Drawing.Size(68, 23);
            this.cboMucDichSuDung2.TabIndex = 127;
            this.cboMucDichSuDung2.ValueMember = "Ten_LD";
            // 
            // chkSuDungChung2
            // 
            this.chkSuDungChung2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.chkSuDungChung2.Location = new System.Drawing.Point(829, 46);
            this.chkSuDungChung2.Name = "chkSuDungChung2";
            this.chkSuDungChung2.Size = new System.Drawing.Size(16, 23);
            this.chkSuDungChung2.TabIndex = 134;
            // 
            // cboNguonGoc2
            // 
            this.cboNguonGoc2.DisplayMember = "NguonGocTat";
            this.cboNguonGoc2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboNguonGoc2.DropDownHeight = 666;
            this.cboNguonGoc2.DropDownWidth = 88;
            this.cboNguonGoc2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboNguonGoc2.FormattingEnabled = true;
            this.cboNguonGoc2.IntegralHeight = false;
            this.cboNguonGoc2.Location = new System.Drawing.Point(477, 46);
            this.cboNguonGoc2.Name = "cboNguonGoc2";
            this.cboNguonGoc2.Size = new System.Drawing.Size(112, 23);
            this.cboNguonGoc2.TabIndex = 130;
            this.cboNguonGoc2.ValueMember = "NguonGoc";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label33.Location = new System.Drawing.Point(399, 48);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(82, 18);
            this.label33.TabIndex = 1114;
            this.label33.Text = "Nguồn gốc 2";
            // 
            // txtDienTich2
            // 
            this.txtDienTich2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtDienTich2.ForeColor = System.Drawing.Color.Black;
            this.txtDienTich2.Location = new System.Drawing.Point(161, 46);
            this.txtDienTich2.Name = "txtDienTich2";
            this.txtDienTich2.Size = new System.Drawing.Size(68, 22);
            this.txtDienTich2.TabIndex = 128;
            this.txtDienTich2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHanSuDung2
            // 
            this.txtHanSuDung2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtHanSuDung2.ForeColor = System.Drawing.Color.Black;
            this.txtHanSuDung2.Location = new System.Drawing.Point(281, 46);
            this.txtHanSuDung2.Name = "txtHanSuDung2";
            this.txtHanSuDung2.Size = new System.Drawing.Size(118, 22);
            this.txtHanSuDung2.TabIndex = 129;
            // 
            // label94
            // 
            this.label94.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label94.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label94.Location = new System.Drawing.Point(227, 48);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(64, 21);
            this.label94.TabIndex = 1111;
            this.label94.Text = "Hạn SD2";
            // 
            // label95
            // 
            this.label95.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label95.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label95.Location = new System.Drawing.Point(131, 48);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(38, 23);
            this.label95.TabIndex = 1110;
            this.label95.Text = "DT2";
            // 
            // label191
            // 
            this.label191.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label191.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label191.Location = new System.Drawing.Point(796, 48);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(44, 19);
            this.label191.TabIndex = 1109;
            this.label191.Text = "SDC2";
            // 
            // txtMucDichSuDungChiTiet2
            // 
            this.txtMucDichSuDungChiTiet2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtMucDichSuDungChiTiet2.ForeColor = System.Drawing.Color.Black;
            this.txtMucDichSuDungChiTiet2.Location = new System.Drawing.Point(674, 46);
            this.txtMucDichSuDungChiTiet2.Name = "txtMucDichSuDungChiTiet2";
            this.txtMucDichSuDungChiTiet2.Size = new System.Drawing.Size(74, 22);
            this.txtMucDichSuDungChiTiet2.TabIndex = 133;
            // 
            // label194
            // 
            this.label194.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label194.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label194.Location = new System.Drawing.Point(5, 48);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(60, 18);
            this.label194.TabIndex = 1103;
            this.label194.Text = "MĐ SD 2";
            // 
            // label214
            // 
            this.label214.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label214.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label214.Location = new System.Drawing.Point(598, 48);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(79, 20);
            this.label214.TabIndex = 1102;
            this.label214.Text = "MĐ chi tiết 2";
            // 
            // cboNguonGoc3
            // 
            this.cboNguonGoc3.DisplayMember = "NguonGocTat";
            this.cboNguonGoc3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboNguonGoc3.DropDownHeight = 666;
            this.cboNguonGoc3.DropDownWidth = 88;
            this.cboNguonGoc3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cboNguonGoc3.FormattingEnabled = true;
            this.cboNguonGoc3.IntegralHeight = false;
            this.cboNguonGoc3.Location = new System.Drawing.Point(477, 76);
            this.cboNguonGoc3.Name = "cboNguonGoc3";
            this.cboNguonGoc3.Size = new System.Drawing.Size(112, 23);
            this.cboNguonGoc3.TabIndex = 138;
            this.cboNguonGoc3.ValueMember = "NguonGoc";
            // 
            // lbm4
            // 
            this.lbm4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbm4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbm4.Location = new System.Drawing.Point(399, 79);
            this.lbm4.Name = "lbm4";
            this.lbm4.Size = new System.Drawing.Size(82, 18);
            this.lbm4.TabIndex = 1097;
            this.lbm4.Text = "Nguồn gốc 3";
            // 
            // txtDienTich3
            // 
            this.txtDienTich3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtDienTich3.ForeColor = System.Drawing.Color.Black;
            this.txtDienTich3.Location = new System.Drawing.Point(162, 76);
            this.txtDienTich3.Name = "txtDienTich3";
            this.txtDienTich3.Size = new System.Drawing.Size(68, 22);
            this.txtDienTich3.TabIndex = 136;
            this.txtDienTich3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHanSuDung3
            // 
            this.txtHanSuDung3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtHanSuDung3.ForeColor = System.Drawing.Color.Black;
            this.txtHanSuDung3.Location = new System.Drawing.Point(281, 76);
            this.txtHanSuDung3.Name = "txtHanSuDung3";
            this.txtHanSuDung3.Size = new System.Drawing.Size(118, 22);
            this.txtHanSuDung3.TabIndex = 137;
            // 
            // lbm3
            // 
            this.lbm3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbm3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbm3.Location = new System.Drawing.Point(228, 79);
            this.lbm3.Name = "lbm3";
            this.lbm3.Size = new System.Drawing.Size(64, 21);
            this.lbm3.TabIndex = 1085;
            this.lbm3.Text = "Hạn SD3";
            // 
            // lbm2
            // 
            this.lbm2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbm2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbm2.Location = new System.Drawing.Point(132, 79);
            this.lbm2.Name = "lbm2";
            this.lbm2.Size = new System.Drawing.Size(38, 23);
            this.lbm2.TabIndex = 1084;
            this.lbm2.Text = "DT3";
            // 
            // chkSuDungChung3
            // 
            this.chkSuDungChung3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.chkSuDungChung3.Location = new System.Drawing.Point(828, 75);
            this.chkSuDungChung3.Name = "chkSuDungChung3";
            this.chkSuDungChung3.Size = new System.Drawing.Size(16, 23);
            this.chkSuDungChung3.TabIndex = 1083;
            // 
            // lbm8
            // 
            this.lbm8.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbm8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbm8.Location = new System.Drawing.Point(796, 79);
            this.lbm8.Name = "lbm8";
            this.lbm8.Size = new System.Drawing.Size(44, 19);
            this.lbm8.TabIndex = 1082;
            this.lbm8.Text = "SDC3";
            // 
            // txtMucDichSuDungChiTiet3
            // 
            this.txtMucDichSuDungChiTiet3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.txtMucDichSuDungChiTiet3.ForeColor = System.Drawing.Color.Black;
            this.txtMucDichSuDungChiTiet3.Location = new System.Drawing.Point(675, 76);
            this.txtMucDichSuDungChiTiet3.Name = "txtMucDichSuDungChiTiet3";
            this.txtMucDichSuDungChiTiet3.Size = new System.Drawing.Size(73, 22);
            this.txtMucDichSuDungChiTiet3.TabIndex = 141;
            // 
            // lbm1
            // 
            this.lbm1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbm1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbm1.Location = new System.Drawing.Point(5, 79);
            this.lbm1.Name = "lbm1";
            this.lbm1.Size = new System.Drawing.Size(66, 18);
            this.lbm1.TabIndex = 1075;
            this.lbm1.Text = "MĐ SD 3";
            // 
            // lbm7
            // 
            this.lbm7.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lbm7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbm7.Location = new System.Drawing.Point(599, 79);
            this.lbm7.Name = "lbm7";
            this.lbm7.Size = new System.Drawing.Size(79, 20);
            this.lbm7.TabIndex = 1074;
            this.lbm7.Text = "MĐ chi tiết 3";
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.SteelBlue;
            this.panel15.Location = new System.Drawing.Point(1, 276);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(880, 7);
            this.panel15.TabIndex = 50;
            // 
            // lbToThua
            // 
            this.lbToThua.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.lbToThua.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbToThua.Location = new System.Drawing.Point(14, 9);
            this.lbToThua.Name = "lbToThua";
            this.lbToThua.Size = new System.Drawing.Size(853, 23);
            this.lbToThua.TabIndex = 1096;
            this.lbToThua.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnLuuThuaDat
            // 
            this.btnLuuThuaDat.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnLuuThuaDat.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnLuuThuaDat.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnLuuThuaDat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnLuuThuaDat.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnLuuThuaDat.Location = new System.Drawing.Point(790, 234);
            this.btnLuuThuaDat.Name = "btnLuuThuaDat";
            this.btnLuuThuaDat.Size = new System.Drawing.Size(77, 30);
            this.btnLuuThuaDat.TabIndex = 172;
            this.btnLuuThuaDat.Text = "Lưu";
            this.btnLuuThuaDat.UseVisualStyleBackColor = true;
            this.btnLuuThuaDat.Click += new System.EventHandler(this.btnLuuThuaDat_Click);
            // 
            // frmMucDichSuDung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 283);
            this.Controls.Add(this.lbToThua);
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.gbMDSD2);
            this.Controls.Add(this.btnLuuThuaDat);
            this.MaximizeBox = false;
            this.Name = "frmMucDichSuDung";
            this.Text = "Mục đích sử dụng";
            this.gbMDSD2.ResumeLayout(false);
            this.gbMDSD2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
