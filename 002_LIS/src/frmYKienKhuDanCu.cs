/*
 * Builds a neighbourhood-opinion form for one land parcel. It looks up the owners of parcels on
 * the same map sheet whose numbers lie within three of it, and lets the user edit those names with
 * the representatives and the dispute text. It then fills a Word template, saves it as a .doc and
 * opens it. The expected sequence is: the constructor loads defaults and shared strings, then
 * yKienKhuDanCu stores the sheet and parcel numbers in sTitle and sLine4 and fills the rows
 * through docThuaLanCan, then the button handler saves the representatives and calls yKienKhuPho.
 * Both methods share one OleDb connection held by ProcessData. The text boxes are the hand-off
 * between lookup and printing: whatever they hold at click time goes into the document.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using System.IO;
using LIS.Components;
using A;

namespace LIS
{
    /// <summary>
    /// Create the form, then call yKienKhuDanCu before showing it, because sTitle and sLine4 are
    /// set only there. Every query and the output file name depend on them. Without that call both
    /// parse to zero.
    /// </summary>
    public class frmYKienKhuDanCu : Form
    {
        private const string mTitleCaption = " m²";
        /// <summary>
        /// Owns the OleDb connection used by every query here. The constructor opens and closes it,
        /// docThuaLanCan lets the data adapter open it, and yKienKhuPho opens and closes it around
        /// its main reader.
        /// </summary>
        private ProcessData oPData;
        /// <summary>
        /// Filled once in the constructor from CommonProcess.getBuilding and typed into the tenxa
        /// field of the document.
        /// </summary>
        private string sBuilding;
        /// <summary>
        /// Holds the HoTen argument of yKienKhuDanCu, which is shown at the start of the lbOngBa
        /// heading.
        /// </summary>
        private string sFormName;
        /// <summary>
        /// Parcel number text passed as ThuaDat. It is parsed to int for the neighbour offsets and
        /// to double for the main query, and text that does not parse becomes 0 in both.
        /// </summary>
        private string sLine4;
        /// <summary>
        /// Filled in the constructor and appended after a comma to both the owner's address and the
        /// parcel's address in the printed form.
        /// </summary>
        private string sPrating;
        /// <summary>
        /// Shared SQL buffer. Each query rebuilds it with a fresh assignment before use, so no text
        /// from an earlier query carries over.
        /// </summary>
        private string sQuery;
        private string sStreet;
        /// <summary>
        /// Map sheet text passed as ToBanDo. It prefixes the row labels, is typed into the tobando
        /// field, and is parsed to double as the SH_BD parameter of every query.
        /// </summary>
        private string sTitle;
        private OleDbCommand oCmd;
        /// <summary>
        /// Reader over the main parcel row in yKienKhuPho. It is closed before the shared
        /// connection is closed.
        /// </summary>
        private OleDbDataReader oRead;
        private A.Common CommonProcess;
        /// <summary>
        /// Holds Type.Missing, passed by ref for every optional Word argument that should keep its
        /// default.
        /// </summary>
        private object iNull;
        /// <summary>
        /// Booleans boxed as object so they can be passed by ref to the Word interop methods.
        /// </summary>
        private object iTrue;
        private object iFalse;
        /// <summary>
        /// A new Word instance is created on each print run, then quit and released at the end of
        /// yKienKhuPho.
        /// </summary>
        private Word.Application wApp;
        private Word.Document wDoc;
        private GroupBox groupBox1;
        private Label label5;
        private Label lb1;
        private TextBox txtNguoi2;
        private TextBox txtNguoi5;
        private TextBox txtNguoi4;
        private TextBox txtNguoi3;
        private TextBox txtNguoi1;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label lbTieuDe;
        private GroupBox groupBox2;
        private TextBox txtChucVuDaiDienKhuPho;
        private Label label15;
        private TextBox txtChucVuDaiDienUBND;
        private Label label14;
        private TextBox txtDaiDienUBND;
        private Label label6;
        private TextBox txtDaiDienKhuPho;
        private GroupBox groupBox3;
        private Label label13;
        private TextBox txtTranhChap;
        private MyXPButton btnPhieuYKienKhuDanCu;
        private TextBox txtDiaChi1;
        private TextBox txtDiaChi2;
        private TextBox txtDiaChi3;
        private TextBox txtDiaChi4;
        private TextBox txtDiaChi5;
        private Label lb3;
        private Label lb2;
        private Label lb4;
        private Label lb5;
        private Label lbOngBa;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private System.ComponentModel.IContainer components = null;

        //Phương thức khởi tạo của lớp
        public frmYKienKhuDanCu()
        {
            this.InitializeComponent();
            this.CenterToScreen();
            // The COM argument placeholders must exist before any Word call, so they are set once
            // here.
            iNull = Type.Missing;
            iTrue = true;
            iFalse = false;
            oPData = new LIS.Components.ProcessData();
            oCmd = new OleDbCommand();
            CommonProcess = new A.Common();
           
            // Representative names and titles start from what the last print run stored in
            // GlobalDefining. They therefore carry over between instances of this form in the same
            // process.
            txtDaiDienKhuPho.Text = GlobalDefining.strDaiDienKhuPho;
            txtChucVuDaiDienKhuPho.Text = GlobalDefining.strChucVuDaiDienKhuPho;
            txtDaiDienUBND.Text = GlobalDefining.strDaiDienUBND;
            txtChucVuDaiDienUBND.Text = GlobalDefining.strChucVuDaiDienUBND;
            // The three shared strings are read while the connection is open, and it is closed
            // straight after. OleDbConnection.Open throws if the connection is already open, and
            // yKienKhuPho calls Open on this same connection.
            oPData.OpenConnect();
            this.sPrating = CommonProcess.getPractu(oPData.oConnect);
            this.sStreet = CommonProcess.getStreet(oPData.oConnect);
            this.sBuilding = CommonProcess.getBuilding(oPData.oConnect);
            oPData.oConnect.Close();
        }

        /// <summary>
        /// Shows the parcel heading and fills the five neighbour rows. It probes parcel n-1, then
        /// n+1, n-2, n+2, and finally n+3 or n-3 together. Each later probe checks just one row:
        /// probe k goes into row k-1 if that row is still empty, otherwise into row k. Example for
        /// parcel 10: if 9 has no owner, 11 takes row 1, 8 row 2, 12 row 3, and 13 or 7 row 4,
        /// leaving row 5 empty. If both 9 and 11 are missing, 8 takes row 2 and row 1 stays blank.
        /// </summary>
        public void yKienKhuDanCu(string HoTen,string ToBanDo, string ThuaDat)
        {
            this.sTitle = ToBanDo;
            this.sLine4 = ThuaDat;
            this.sFormName = HoTen;
            
            // Example: HoTen "N", sheet "5" and parcel "120" show "N   (tờ bản đồ: 5, thửa số:
            // 120)".
            lbOngBa.Text = sFormName + "   (tờ bản đồ: "+ ToBanDo + ", thửa số: " + ThuaDat + ")";
            int iThua = 0;
            int iThua2 = 0;
            // A parcel number that does not parse leaves iThua at 0, so the probes become -1, 1,
            // -2, 2, and 3 or -3.
            int.TryParse(sLine4, out iThua);
            iThua2 = iThua - 1;
            // The label shows the sheet and the probed parcel, so sheet 5 and parcel 10 give
            // "5-9". It is set whether or not an owner is found for that parcel.
            lb1.Text = sTitle + "-" + iThua2;
            // Joins the owner to the parcel on Ma_CSD and builds the full name as Ho_CSD, a space
            // and Ten_CSD using Access's & concatenation. The three ? placeholders are bound by
            // position in docThuaLanCan: commune code, sheet, parcel.
            sQuery =  "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery+= " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            DataSet oDsThua = docThuaLanCan(sQuery, iThua2);
            string sDaNhan = "";
            // The result may hold no table, or a table with no rows. Either way row 1 stays empty,
            // and the n+1 probe can take it.
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    txtNguoi1.Text = oReader.Rows[0]["HoTen"].ToString();
                    sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                    // When the trimmed Dia_DanhO equals one of the listed spellings of "Xâm canh",
                    // the owner's Dia_Chi column is shown instead. Any other value, including an
                    // empty one, is shown as it is.
                    if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                    {
                        txtDiaChi1.Text = sDaNhan;
                    }
                    else
                    {
                        txtDiaChi1.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                    }
                }
            }

            iThua2 = iThua + 1;
            lb2.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            oDsThua = docThuaLanCan(sQuery, iThua2);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    // If the n-1 probe found nobody, this owner moves up into row 1; otherwise it
                    // takes row 2.
                    if (txtNguoi1.Text == "")
                    {
                        txtNguoi1.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi1.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi1.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi2.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi2.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi2.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }

            iThua2 = iThua - 2;
            lb3.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            oDsThua = docThuaLanCan(sQuery, iThua2);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    // Row 2 is still empty only when n-1 filled row 1 and n+1 found nobody, or
                    // when both found nobody.
                    if (txtNguoi2.Text == "")
                    {
                        txtNguoi2.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi2.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi2.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi3.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi3.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi3.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }
            iThua2 = iThua + 2;
            lb4.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            oDsThua = docThuaLanCan(sQuery, iThua2);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    // Row 3 is taken only if the earlier probes left it free; otherwise this owner
                    // goes to row 4.
                    if (txtNguoi3.Text == "")
                    {
                        txtNguoi3.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi3.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi3.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi4.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi4.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi4.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }

            // The parcel number in iThua is overwritten with n-3 here, so it no longer holds the
            // original number after this point.
            iThua2 = iThua + 3;
            iThua = iThua - 3;
            // Only n+3 is shown in the label, although n-3 is searched in the same query.
            lb5.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            // With two parcels matched and no ORDER BY, which owner becomes Rows[0] depends on the
            // order the database returns the rows in.
            sQuery += " and SH_BD = ? and ( Ma_Thua = ? or Ma_Thua = ?)";
            oDsThua = docThuaLanCan(sQuery, iThua2, iThua);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    // Row 5 is filled only when rows 1 to 4 already hold names, which needs all
                    // four earlier probes to have found an owner.
                    if (txtNguoi4.Text == "")
                    {
                        txtNguoi4.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi4.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi4.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi5.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi5.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi5.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a parcel-owner query for the current sheet and returns the filled DataSet. OleDb
        /// binds ? placeholders by position, not by name. The parameters are therefore added as
        /// commune code, sheet, then each number in dsMaThua, and the query must have exactly two
        /// placeholders plus one per parcel number. The shared connection may be closed:
        /// DataAdapter.Fill opens it for the call and closes it afterwards, which leaves it closed
        /// as yKienKhuPho expects.
        /// </summary>
        private DataSet docThuaLanCan(string query, params int[] dsMaThua)
        {
            double dSoTo = 0;
            // The sheet text is parsed to double for SH_BD; text that is not numeric is sent as 0.
            double.TryParse(sTitle, out dSoTo);
            DataSet ds = new DataSet();
            using (OleDbCommand cmd = new OleDbCommand(query, oPData.oConnect))
            {
                // A null commune code is sent as an empty string rather than as a null parameter.
                cmd.Parameters.AddWithValue("@MaXa", GlobalDefining.strMaXa ?? "");
                cmd.Parameters.AddWithValue("@SoTo", dSoTo);
                // Passing two numbers is how the last probe fills both placeholders of its OR
                // clause.
                foreach (int maThua in dsMaThua)
                {
                    cmd.Parameters.AddWithValue("@MaThua", maThua);
                }
                // The using blocks dispose the adapter and then the command, while the DataSet
                // stays with the caller.
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
            }
            return ds;
        }

        //Phương thức khi chọn vào nút Button In
        private void mnuIn02_Click(object sender, EventArgs e)
        {
            // Stores the four representative fields back into GlobalDefining before printing, so
            // the next form built in this process starts with these values (see the constructor).
            GlobalDefining.strDaiDienKhuPho = txtDaiDienKhuPho.Text;
            GlobalDefining.strChucVuDaiDienKhuPho = txtChucVuDaiDienKhuPho.Text;
            GlobalDefining.strDaiDienUBND = txtDaiDienUBND.Text;
            GlobalDefining.strChucVuDaiDienUBND = txtChucVuDaiDienUBND.Text;
            // Printing reads the text boxes as they stand, including any edits the user made to
            // the looked-up rows.
            this.yKienKhuPho();
        }

        //Phương thức in Phiếu lấy ý kiến khu dân cư
        private void yKienKhuPho()
        {
            // The parcel number is taken from sLine4 again, so the block below uses the same
            // offsets as yKienKhuDanCu.
            int iThua = 0;
            int iThua2 = 0;
            int.TryParse(sLine4, out iThua);
            int n=0;
            // n counts the rows whose name is non-blank after trimming, from 0 to 5.
            if (txtNguoi1.Text.Trim() != "")
                n++;
            if (txtNguoi2.Text.Trim() != "")
                n++;
            if (txtNguoi3.Text.Trim() != "")
                n++;
            if (txtNguoi4.Text.Trim() != "")
                n++;
            if (txtNguoi5.Text.Trim() != "")
                n++;
            // s goes into the songuoi field: the count as digits when at least one name is
            // present, and a dotted blank line otherwise. For example, names in rows 1, 2 and 4
            // give "3".
            string s = " . . . . . ";
            if (n > 0)
                s = n.ToString();
            // The neighbour lookups below fill the rows only when the staff left them all empty.
            if (n == 0)
            {
            // Same probe order and row placement as in yKienKhuDanCu, run against text boxes that
            // are all empty at this point.
            iThua2 = iThua - 1;
            lb1.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            // Each lookup goes through docThuaLanCan, which leaves the connection closed, so the
            // Open call after this block does not meet an open connection.
            DataSet oDsThua = docThuaLanCan(sQuery, iThua2);
            string sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    txtNguoi1.Text = oReader.Rows[0]["HoTen"].ToString();
                    sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                    if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                    {
                        txtDiaChi1.Text = sDaNhan;
                    }
                    else
                    {
                        txtDiaChi1.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                    }
                }
            }

            iThua2 = iThua + 1;
            lb2.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            oDsThua = docThuaLanCan(sQuery, iThua2);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    if (txtNguoi1.Text == "")
                    {
                        txtNguoi1.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi1.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi1.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi2.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi2.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi2.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }

            iThua2 = iThua - 2;
            lb3.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            oDsThua = docThuaLanCan(sQuery, iThua2);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    if (txtNguoi2.Text == "")
                    {
                        txtNguoi2.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi2.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi2.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi3.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi3.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi3.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }
            iThua2 = iThua + 2;
            lb4.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and Ma_Thua = ?";
            oDsThua = docThuaLanCan(sQuery, iThua2);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    if (txtNguoi3.Text == "")
                    {
                        txtNguoi3.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi3.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi3.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi4.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi4.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi4.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }


            iThua2 = iThua + 3;
            // iThua is replaced by n-3 for the combined query. The main query below uses dSoThua
            // parsed from sLine4, not iThua.
            iThua = iThua - 3;
            lb5.Text = sTitle + "-" + iThua2;
            sQuery = "Select Ho_CSD & \" \" & Ten_CSD as HoTen, Dia_DanhO, Dia_Chi From ChuSd a, ThuaDat b ";
            sQuery += " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = ?";
            sQuery += " and SH_BD = ? and ( Ma_Thua = ? or Ma_Thua = ?)";
            oDsThua = docThuaLanCan(sQuery, iThua2, iThua);
            sDaNhan = "";
            if (oDsThua.Tables.Count > 0)
            {
                DataTable oReader = oDsThua.Tables[0];
                if (oReader.Rows.Count > 0)
                {
                    if (txtNguoi4.Text == "")
                    {
                        txtNguoi4.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi4.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi4.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                    else
                    {
                        txtNguoi5.Text = oReader.Rows[0]["HoTen"].ToString();
                        sDaNhan = oReader.Rows[0]["Dia_DanhO"].ToString().Trim();
                        if (sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh" && sDaNhan != "Xâm canh")
                        {
                            txtDiaChi5.Text = sDaNhan;
                        }
                        else
                        {
                            txtDiaChi5.Text = oReader.Rows[0]["Dia_Chi"].ToString();
                        }
                    }
                }
            }
            }
            //In các thông tin chủ sử dụng và đất ở ra word
            oCmd = new OleDbCommand();
            //Mở kết nối
            oPData.oConnect.Open();

            // The dotted placeholders stay in place when the main parcel has no owner row, so the
            // printed form shows blank lines to fill in by hand.
            string sHoTen = " . . . . . . . . . . . . ";
            string sGender = "";
            string sDiaChiCSD = " . . . . . . . . . . . . . . . . . . ";
            string sDiaChiThua = ". . . . . . . . . . . . . . . . . . . . . . . . . . ";
            string sPhuong = ". . . . . . ";
            string sSoThua = "";
            string sMaThua = "";
            double mDienTich = 0;
            string sHinhThuc = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
            string sNguongoc = " . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
            // b.* brings every ThuaDat column, which supplies Dia_Danh, Dien_Tich, Ma_MDSD,
            // NguonGoc, SH_BD and Ma_Thua read below. The owner columns come from ChuSD through
            // the Ma_CSD join.
            sQuery = " Select b.*,  Ho_CSD, Ten_CSD, Gioi_Tinh, Nam_Sinh, SoNha, Dia_DanhO,  Dia_Chi, CHUHO, Gioi_Tinh  ";
            sQuery += " From ChuSD a, Thuadat b ";
            sQuery += "           Where a.Ma_CSD = b.Ma_CSD  and a.Ma_Xa = ? ";
            sQuery += "  and SH_BD = ? and Ma_Thua = ?";
            //tao command
            oCmd = new OleDbCommand(sQuery, oPData.oConnect);
            // The sheet and parcel are bound as doubles in placeholder order. Text that does not
            // parse is sent as 0.
            double dSoTo = 0;
            double dSoThua = 0;
            double.TryParse(sTitle, out dSoTo);
            double.TryParse(sLine4, out dSoThua);
            oCmd.Parameters.AddWithValue("@MaXa", GlobalDefining.strMaXa ?? "");
            oCmd.Parameters.AddWithValue("@SoTo", dSoTo);
            oCmd.Parameters.AddWithValue("@SoThua", dSoThua);

            //Tạo datareader
            oRead = oCmd.ExecuteReader();
            // Only the first matching row is read. With no row, every placeholder above and the
            // empty file-name parts remain.
            if (oRead.Read())
            {
                // Convert.ToBoolean on the column text accepts only "True" or "False" in any case,
                // and an empty string from a null column throws FormatException. CHUHO true gives
                // the household form "hộ ông" or "hộ bà", otherwise "ông" or "bà"; Gioi_Tinh true
                // picks the ông variant.
                if (System.Convert.ToBoolean(oRead["CHUHO"].ToString()))
                {
                    if (System.Convert.ToBoolean(oRead["Gioi_Tinh"].ToString()))
                    {
                        sGender = "hộ ông";
                    }
                    else
                    {
                        sGender = "hộ bà";
                    }
                }
                else
                {
                    if (System.Convert.ToBoolean(oRead["Gioi_Tinh"].ToString()))
                    {
                        sGender = "ông";
                    }
                    else
                    {
                        sGender = "bà";
                    }
                }
                // An empty SH_BD or Ma_Thua keeps the empty default, and that default then shapes
                // the output file name.
                if (oRead["SH_BD"].ToString() != "")
                {
                    sSoThua = oRead["SH_BD"].ToString();
                }
                if (oRead["Ma_Thua"].ToString() != "")
                {
                    sMaThua = oRead["Ma_Thua"].ToString();
                }
                sHoTen = oRead["Ho_CSD"].ToString() + " " + oRead["Ten_CSD"].ToString();
                sDiaChiCSD = oRead["Dia_DanhO"].ToString();
                // This check is not trimmed and uses its own set of spellings. A match replaces
                // the address with Dia_Chi and adds neither the house number nor sPrating.
                if (sDiaChiCSD == "Xâm Canh" || sDiaChiCSD == "Xâm canh" || sDiaChiCSD == "xâm canh")
                {
                    sDiaChiCSD = oRead["Dia_Chi"].ToString();
                }
                else
                {
                    // Example: SoNha "12" and Dia_DanhO "X" give "12 X, " followed by sPrating. An
                    // empty SoNha drops both the number and its space.
                    if (oRead["SoNha"].ToString() != "")
                        sDiaChiCSD = oRead["SoNha"].ToString() + " " + sDiaChiCSD;
                    sDiaChiCSD = sDiaChiCSD + ", " + sPrating;
                }
                // Dia_Danh is trimmed and used twice: followed by sPrating as the parcel address,
                // and alone for the diadanhdat field.
                sDiaChiThua = oRead["Dia_Danh"].ToString().Trim() + ", " + sPrating;
                sPhuong = oRead["Dia_Danh"].ToString().Trim();
                if (oRead["Dien_Tich"].ToString() != "")
                {
                    double.TryParse(oRead["Dien_Tich"].ToString(), out mDienTich);
                }
                if (oRead["Ma_MDSD"].ToString() != "")
                {
                    sHinhThuc = oRead["Ma_MDSD"].ToString();
                }
                // Only a non-empty NguonGoc replaces the dotted placeholder that goes into the
                // nguongoc field.
                if(oRead["NguonGoc"].ToString()!="")
                {
                    sNguongoc=oRead["NguonGoc"].ToString();
                }
                

            }
            // Command and reader are released before the connection is closed. The connection is
            // left closed, which is what the next print run's Open needs.
            oCmd.Dispose();
            oRead.Close();

            oPData.oConnect.Close();
            // A hidden Word instance is started for this run and quit once the file is saved.
            wApp = new Word.Application();
            wDoc = null;
            wApp.Visible = false;
            //Lấy biểu mẫu để lập mẫu mà load vào wdoc
            wDoc = wApp.Documents.Add(ref iNull, ref iNull, ref iNull, ref iNull);
            // The template is read from the Template folder beside the executable. The document
            // created from it is the one wDoc refers to for filling and saving.
            object wTemp = System.Windows.Forms.Application.StartupPath + "\\Template\\ykkdc.dot";
            wDoc = wApp.Documents.Add(ref wTemp, ref iNull, ref iNull, ref iNull);
            int i;
            i = 0;
            // Each field whose code starts with " MERGEFIELD" is matched by name. Selecting the
            // field and typing text replaces it in the document with plain text.
            foreach (Word.Field field in wDoc.Fields)
            {
                i++;
                Word.Range range = field.Code;
                String fieldText = range.Text;

                if (fieldText.StartsWith(" MERGEFIELD"))
                {
                    // A MERGEFIELD code reads " MERGEFIELD name \* MERGEFORMAT", and " MERGEFIELD"
                    // is 11 characters long, so the name lies between index 11 and the first
                    // backslash. Example: " MERGEFIELD hoten \* MERGEFORMAT" gives "hoten". A
                    // field with no switch has its name run to the end of the code text.
                    Int32 endMerge = fieldText.IndexOf("\\");
                    if (endMerge < 0) endMerge = fieldText.Length;
                    String fieldName = fieldText.Substring(11, endMerge - 11);

                    fieldName = fieldName.Trim();
                    // Names are compared case-sensitively, so a template field "HoTen" would not
                    // match "hoten" and would be left as a field.
                    if (fieldName == "hoten")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sHoTen);
                    }
                    if (fieldName == "ongba")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sGender);
                    }
                    if (fieldName == "diachi")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sDiaChiCSD);
                    }
                    if (fieldName == "diachidat")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sDiaChiThua);
                    }
                    if (fieldName == "diadanhdat")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sPhuong);
                    }
                    if (fieldName == "tobando")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sTitle);
                    }
                    if (fieldName == "thuadat")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sLine4);
                    }
                    if (fieldName == "nguongoc")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sNguongoc);
                    }
                    // Text-box fields type a single space when the box is blank, so some text
                    // always replaces the selected field.
                    if (fieldName == "tranhchap")
                    {
                        field.Select();
                        if (txtTranhChap.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtTranhChap.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    // songuoi receives s as fixed at the top of this method.
                    if (fieldName == "songuoi")
                    {
                        field.Select();
                        wApp.Selection.TypeText(s);
                    }
                    // ChuTich receives the UBND representative's name and DaiDienUBND that
                    // person's title. TruongThon and DaiDienKhuPho do the same for the
                    // neighbourhood representative.
                    if (fieldName == "ChuTich")
                    {
                        field.Select();
                        if (txtDaiDienUBND.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtDaiDienUBND.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "DaiDienUBND")
                    {
                        field.Select();
                        if (txtChucVuDaiDienUBND.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtChucVuDaiDienUBND.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "TruongThon")
                    {
                        field.Select();
                        if (txtDaiDienKhuPho.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtDaiDienKhuPho.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "DaiDienKhuPho")
                    {
                        field.Select();
                        if (txtChucVuDaiDienKhuPho.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtChucVuDaiDienKhuPho.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    // NguoiK and DiaChiK take the trimmed text of row K, whether it came from a
                    // lookup or was typed by the user.
                    if (fieldName == "Nguoi1")
                    {
                        field.Select();
                        if (txtNguoi1.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtNguoi1.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "DiaChi1")
                    {
                        field.Select();
                        if (txtDiaChi1.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtDiaChi1.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }

                    if (fieldName == "Nguoi2")
                    {
                        field.Select();
                        if (txtNguoi2.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtNguoi2.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "DiaChi2")
                    {
                        field.Select();
                        if (txtDiaChi2.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtDiaChi2.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "Nguoi3")
                    {
                        field.Select();
                        if (txtNguoi3.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtNguoi3.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "DiaChi3")
                    {
                        field.Select();
                        if (txtDiaChi3.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtDiaChi3.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }

                    if (fieldName == "Nguoi4")
                    {
                        field.Select();
                        if (txtNguoi4.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtNguoi4.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "DiaChi4")
                    {
                        field.Select();
                        if (txtDiaChi4.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtDiaChi4.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }

                    if (fieldName == "Nguoi5")
                    {
                        field.Select();
                        if (txtNguoi5.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtNguoi5.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    if (fieldName == "DiaChi5")
                    {
                        field.Select();
                        if (txtDiaChi5.Text.Trim() != "")
                        {
                            wApp.Selection.TypeText(txtDiaChi5.Text.Trim());
                        }
                        else
                        {
                            wApp.Selection.TypeText(" ");
                        }
                    }
                    // tenxa gets the string read by getBuilding in the constructor.
                    if (fieldName == "tenxa")
                    {
                        field.Select();
                        wApp.Selection.TypeText(sBuilding);
                    }
                    // nam is the current year from the local clock at print time.
                    if (fieldName == "nam")
                    {
                        field.Select();
                        wApp.Selection.TypeText(System.DateTime.Now.Year.ToString());
                    }
                }
            }
           
            // Example: SH_BD 5 and Ma_Thua 120 give "5-120-YKienKDC.doc". With no main row found,
            // both parts are empty and the name becomes "--YKienKDC.doc".
            string sFileName = sSoThua + "-" + sMaThua;
            // Output goes to StartupPath\<commune code>\YKienKDC. Directory.CreateDirectory also
            // creates the commune folder if it is missing.
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\YKienKDC"))
            {
                DirectoryInfo myfolder = System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\YKienKDC");
            }
            
            string filepath = System.Windows.Forms.Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\YKienKDC";
            object myFile = filepath + "\\" + sFileName + "-YKienKDC.doc";
            // SaveAs is given only the path; every other option is left to Word's defaults through
            // iNull.
            wDoc.SaveAs(ref myFile, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull, ref iNull);
            // iFalse tells Close not to save again, since SaveAs has just written the file.
            wDoc.Close(ref iFalse, ref iNull, ref iNull);
            wApp.Visible = false;
            wApp.Quit(ref iNull, ref iNull, ref iNull);
            int relCom;
            // Releasing both COM references lets the Word process go away after Quit. The saved
            // file is then opened through the shell in whatever program is registered for .doc.
            relCom = System.Runtime.InteropServices.Marshal.ReleaseComObject(wApp);
            relCom = System.Runtime.InteropServices.Marshal.ReleaseComObject(wDoc);
            // Hiển thị bảng biểu đã điền ra theo File doc
            System.Diagnostics.Process.Start(filepath + "\\" + sFileName + "-YKienKDC.doc");
        }

        /// <summary>
        /// Disposes the designer container when it is present, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the representatives group at the top, the five name and address rows
        /// with their initially empty lb1 to lb5 labels in the middle, and the dispute box with the
        /// print button below. The button's Click is wired to mnuIn02_Click here. txtTranhChap
        /// starts as "Không", so the tranhchap field gets that text unless the user changes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDiaChi5 = new System.Windows.Forms.TextBox();
            this.txtDiaChi4 = new System.Windows.Forms.TextBox();
            this.txtDiaChi3 = new System.Windows.Forms.TextBox();
            this.txtDiaChi2 = new System.Windows.Forms.TextBox();
            this.txtDiaChi1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lb4 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.lb5 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.txtNguoi2 = new System.Windows.Forms.TextBox();
            this.txtNguoi5 = new System.Windows.Forms.TextBox();
            this.txtNguoi4 = new System.Windows.Forms.TextBox();
            this.txtNguoi3 = new System.Windows.Forms.TextBox();
            this.txtNguoi1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbTieuDe = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtChucVuDaiDienKhuPho = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtChucVuDaiDienUBND = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDaiDienUBND = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDaiDienKhuPho = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTranhChap = new System.Windows.Forms.TextBox();
            this.btnPhieuYKienKhuDanCu = new LIS.Components.MyXPButton();
            this.lbOngBa = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDiaChi5);
            this.groupBox1.Controls.Add(this.txtDiaChi4);
            this.groupBox1.Controls.Add(this.txtDiaChi3);
            this.groupBox1.Controls.Add(this.txtDiaChi2);
            this.groupBox1.Controls.Add(this.txtDiaChi1);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.lb4);
            this.groupBox1.Controls.Add(this.lb3);
            this.groupBox1.Controls.Add(this.lb5);
            this.groupBox1.Controls.Add(this.lb2);
            this.groupBox1.Controls.Add(this.lb1);
            this.groupBox1.Controls.Add(this.txtNguoi2);
            this.groupBox1.Controls.Add(this.txtNguoi5);
            this.groupBox1.Controls.Add(this.txtNguoi4);
            this.groupBox1.Controls.Add(this.txtNguoi3);
            this.groupBox1.Controls.Add(this.txtNguoi1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 133);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(598, 164);
            this.groupBox1.TabIndex = 336;
            this.groupBox1.TabStop = false;
            // 
            // txtDiaChi5
            // 
            this.txtDiaChi5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi5.ForeColor = System.Drawing.Color.Black;
            this.txtDiaChi5.Location = new System.Drawing.Point(353, 131);
            this.txtDiaChi5.Name = "txtDiaChi5";
            this.txtDiaChi5.Size = new System.Drawing.Size(239, 22);
            this.txtDiaChi5.TabIndex = 551;
            // 
            // txtDiaChi4
            // 
            this.txtDiaChi4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi4.ForeColor = System.Drawing.Color.Black;
            this.txtDiaChi4.Location = new System.Drawing.Point(353, 103);
            this.txtDiaChi4.Name = "txtDiaChi4";
            this.txtDiaChi4.Size = new System.Drawing.Size(239, 22);
            this.txtDiaChi4.TabIndex = 550;
            // 
            // txtDiaChi3
            // 
            this.txtDiaChi3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi3.ForeColor = System.Drawing.Color.Black;
            this.txtDiaChi3.Location = new System.Drawing.Point(353, 76);
            this.txtDiaChi3.Name = "txtDiaChi3";
            this.txtDiaChi3.Size = new System.Drawing.Size(239, 22);
            this.txtDiaChi3.TabIndex = 549;
            // 
            // txtDiaChi2
            // 
            this.txtDiaChi2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi2.ForeColor = System.Drawing.Color.Black;
            this.txtDiaChi2.Location = new System.Drawing.Point(353, 48);
            this.txtDiaChi2.Name = "txtDiaChi2";
            this.txtDiaChi2.Size = new System.Drawing.Size(239, 22);
            this.txtDiaChi2.TabIndex = 548;
            // 
            // txtDiaChi1
            // 
            this.txtDiaChi1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi1.ForeColor = System.Drawing.Color.Black;
            this.txtDiaChi1.Location = new System.Drawing.Point(353, 21);
            this.txtDiaChi1.Name = "txtDiaChi1";
            this.txtDiaChi1.Size = new System.Drawing.Size(239, 22);
            this.txtDiaChi1.TabIndex = 547;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(308, 107);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 20);
            this.label16.TabIndex = 546;
            this.label16.Text = "Địa chỉ";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(308, 78);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 20);
            this.label17.TabIndex = 545;
            this.label17.Text = "Địa chỉ";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(308, 136);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 20);
            this.label18.TabIndex = 544;
            this.label18.Text = "Địa chỉ";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(308, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 20);
            this.label19.TabIndex = 543;
            this.label19.Text = "Địa chỉ";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(308, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 20);
            this.label20.TabIndex = 542;
            this.label20.Text = "Địa chỉ";
            // 
            // lb4
            // 
            this.lb4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb4.Location = new System.Drawing.Point(267, 106);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(49, 20);
            this.lb4.TabIndex = 541;
            // 
            // lb3
            // 
            this.lb3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb3.Location = new System.Drawing.Point(267, 77);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(49, 20);
            this.lb3.TabIndex = 540;
            // 
            // lb5
            // 
            this.lb5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb5.Location = new System.Drawing.Point(267, 135);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(49, 20);
            this.lb5.TabIndex = 539;
            // 
            // lb2
            // 
            this.lb2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb2.Location = new System.Drawing.Point(267, 49);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(49, 20);
            this.lb2.TabIndex = 536;
            // 
            // lb1
            // 
            this.lb1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb1.Location = new System.Drawing.Point(267, 23);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(49, 20);
            this.lb1.TabIndex = 534;
            // 
            // txtNguoi2
            // 
            this.txtNguoi2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoi2.ForeColor = System.Drawing.Color.Black;
            this.txtNguoi2.Location = new System.Drawing.Point(118, 48);
            this.txtNguoi2.Name = "txtNguoi2";
            this.txtNguoi2.Size = new System.Drawing.Size(147, 22);
            this.txtNguoi2.TabIndex = 7;
            // 
            // txtNguoi5
            // 
            this.txtNguoi5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoi5.ForeColor = System.Drawing.Color.Black;
            this.txtNguoi5.Location = new System.Drawing.Point(118, 131);
            this.txtNguoi5.Name = "txtNguoi5";
            this.txtNguoi5.Size = new System.Drawing.Size(147, 22);
            this.txtNguoi5.TabIndex = 13;
            // 
            // txtNguoi4
            // 
            this.txtNguoi4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoi4.ForeColor = System.Drawing.Color.Black;
            this.txtNguoi4.Location = new System.Drawing.Point(118, 103);
            this.txtNguoi4.Name = "txtNguoi4";
            this.txtNguoi4.Size = new System.Drawing.Size(147, 22);
            this.txtNguoi4.TabIndex = 11;
            // 
            // txtNguoi3
            // 
            this.txtNguoi3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoi3.ForeColor = System.Drawing.Color.Black;
            this.txtNguoi3.Location = new System.Drawing.Point(118, 76);
            this.txtNguoi3.Name = "txtNguoi3";
            this.txtNguoi3.Size = new System.Drawing.Size(147, 22);
            this.txtNguoi3.TabIndex = 9;
            // 
            // txtNguoi1
            // 
            this.txtNguoi1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoi1.ForeColor = System.Drawing.Color.Black;
            this.txtNguoi1.Location = new System.Drawing.Point(118, 21);
            this.txtNguoi1.Name = "txtNguoi1";
            this.txtNguoi1.Size = new System.Drawing.Size(147, 22);
            this.txtNguoi1.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(7, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 20);
            this.label11.TabIndex = 527;
            this.label11.Text = "Họ tên người thứ 5";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 20);
            this.label10.TabIndex = 526;
            this.label10.Text = "Họ tên người thứ 4";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(7, 77);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 20);
            this.label9.TabIndex = 525;
            this.label9.Text = "Họ tên người thứ 3";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(7, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 20);
            this.label8.TabIndex = 524;
            this.label8.Text = "Họ tên người thứ 2";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(7, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 20);
            this.label7.TabIndex = 523;
            this.label7.Text = "Họ tên người thứ 1";
            // 
            // lbTieuDe
            // 
            this.lbTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTieuDe.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbTieuDe.Location = new System.Drawing.Point(202, 12);
            this.lbTieuDe.Name = "lbTieuDe";
            this.lbTieuDe.Size = new System.Drawing.Size(233, 26);
            this.lbTieuDe.TabIndex = 339;
            this.lbTieuDe.Text = "LẤY Ý KIẾN KHU DĂN CƯ ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtChucVuDaiDienKhuPho);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.txtChucVuDaiDienUBND);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtDaiDienUBND);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtDaiDienKhuPho);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(5, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(598, 78);
            this.groupBox2.TabIndex = 340;
            this.groupBox2.TabStop = false;
            // 
            // txtChucVuDaiDienKhuPho
            // 
            this.txtChucVuDaiDienKhuPho.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChucVuDaiDienKhuPho.ForeColor = System.Drawing.Color.Black;
            this.txtChucVuDaiDienKhuPho.Location = new System.Drawing.Point(376, 12);
            this.txtChucVuDaiDienKhuPho.Name = "txtChucVuDaiDienKhuPho";
            this.txtChucVuDaiDienKhuPho.Size = new System.Drawing.Size(216, 22);
            this.txtChucVuDaiDienKhuPho.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(324, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 20);
            this.label15.TabIndex = 537;
            this.label15.Text = "Chức vụ";
            // 
            // txtChucVuDaiDienUBND
            // 
            this.txtChucVuDaiDienUBND.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChucVuDaiDienUBND.ForeColor = System.Drawing.Color.Black;
            this.txtChucVuDaiDienUBND.Location = new System.Drawing.Point(376, 46);
            this.txtChucVuDaiDienUBND.Name = "txtChucVuDaiDienUBND";
            this.txtChucVuDaiDienUBND.Size = new System.Drawing.Size(216, 22);
            this.txtChucVuDaiDienUBND.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(324, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 20);
            this.label14.TabIndex = 535;
            this.label14.Text = "Chức vụ";
            // 
            // txtDaiDienUBND
            // 
            this.txtDaiDienUBND.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDaiDienUBND.ForeColor = System.Drawing.Color.Black;
            this.txtDaiDienUBND.Location = new System.Drawing.Point(146, 46);
            this.txtDaiDienUBND.Name = "txtDaiDienUBND";
            this.txtDaiDienUBND.Size = new System.Drawing.Size(172, 22);
            this.txtDaiDienUBND.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(141, 20);
            this.label6.TabIndex = 531;
            this.label6.Text = "Họ tên đại diện UBND";
            // 
            // txtDaiDienKhuPho
            // 
            this.txtDaiDienKhuPho.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDaiDienKhuPho.ForeColor = System.Drawing.Color.Black;
            this.txtDaiDienKhuPho.Location = new System.Drawing.Point(146, 12);
            this.txtDaiDienKhuPho.Name = "txtDaiDienKhuPho";
            this.txtDaiDienKhuPho.Size = new System.Drawing.Size(172, 22);
            this.txtDaiDienKhuPho.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 36);
            this.label5.TabIndex = 529;
            this.label5.Text = "Họ tên đại diện khu phố (thôn, xóm, ấp,  bản, ...)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtTranhChap);
            this.groupBox3.Controls.Add(this.btnPhieuYKienKhuDanCu);
            this.groupBox3.Location = new System.Drawing.Point(5, 303);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(592, 94);
            this.groupBox3.TabIndex = 341;
            this.groupBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(30, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 20);
            this.label13.TabIndex = 545;
            this.label13.Text = "Tranh chấp";
            // 
            // txtTranhChap
            // 
            this.txtTranhChap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTranhChap.ForeColor = System.Drawing.Color.Black;
            this.txtTranhChap.Location = new System.Drawing.Point(118, 15);
            this.txtTranhChap.Multiline = true;
            this.txtTranhChap.Name = "txtTranhChap";
            this.txtTranhChap.Size = new System.Drawing.Size(472, 47);
            this.txtTranhChap.TabIndex = 15;
            this.txtTranhChap.Text = "Không";
            // 
            // btnPhieuYKienKhuDanCu
            // 
            this.btnPhieuYKienKhuDanCu.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnPhieuYKienKhuDanCu.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnPhieuYKienKhuDanCu.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnPhieuYKienKhuDanCu.Location = new System.Drawing.Point(353, 68);
            this.btnPhieuYKienKhuDanCu.Name = "btnPhieuYKienKhuDanCu";
            this.btnPhieuYKienKhuDanCu.Size = new System.Drawing.Size(237, 23);
            this.btnPhieuYKienKhuDanCu.TabIndex = 16;
            this.btnPhieuYKienKhuDanCu.Text = "Phiếu ý kiến khu dân cư";
            this.btnPhieuYKienKhuDanCu.UseVisualStyleBackColor = true;
            this.btnPhieuYKienKhuDanCu.Click += new System.EventHandler(this.mnuIn02_Click);
            // 
            // lbOngBa
            // 
            this.lbOngBa.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOngBa.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbOngBa.Location = new System.Drawing.Point(5, 37);
            this.lbOngBa.Name = "lbOngBa";
            this.lbOngBa.Size = new System.Drawing.Size(592, 20);
            this.lbOngBa.TabIndex = 524;
            this.lbOngBa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmYKienKhuDanCu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 401);
            this.Controls.Add(this.lbOngBa);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lbTieuDe);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmYKienKhuDanCu";
            this.Text = "Phieu y kien khu dan cu";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
