/*
 * Edits the HopThua rows attached to one ToBanDo/ThuaSo pair, kept in todc and thuadc, and turns
 * them into ThuaDat updates, copies and Word documents. A caller must first run
 * loadDataParaTachHop, which sets that pair and fills the list; selecting a list row then loads it
 * into the text boxes. The save, add and delete buttons change one HopThua row and reload the
 * list, btnUpdate_Click folds all rows into one ThuaDat row, and btnCapNhatBDMoi_Click copies them
 * to another pair. PrintLyDoTachHop merges ChuSD, ThuaDat and HopThua values into a Word template
 * and opens the saved file. Every statement passes through the shared strSQL field and
 * oProcessData.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using Word = Microsoft.Office.Interop.Word;

namespace LIS
{
    /// <summary>
    /// Form state is split between the text boxes, which mirror one HopThua row, and a few fields:
    /// todc/thuadc name the target pair, toc/thuac the selected row, and isInsert decides whether a
    /// save updates or inserts. Methods pass data mostly through these fields rather than
    /// parameters, so the calls that set them (load, select, add) must come before the ones that
    /// read them (save, delete, copy, print).
    /// </summary>
    public class frmTachHopThua : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every query here follows one pattern: set strSQL, then either call ConnectDB and read
        /// oDataSet.Tables[0] straight away, or call DoSQL and test its bool. The next ConnectDB
        /// call is what a following read sees, so a result must be used before another query runs.
        /// </summary>
        private LIS.Components.ProcessData oProcessData;
        private string madvhc;
        /// <summary>
        /// diachi is appended after the Dia_danh/Dia_danhO text when PrintLyDoTachHop builds
        /// addresses, and tenxa goes into the KinhGui and TenXa merge fields; these values are read
        /// once in the constructor.
        /// </summary>
        private string diachi;
        private string tenxa;
        private string huyen;
        private string tinh;
        /// <summary>
        /// Shared by all methods for the statement being built; PrintLyDoTachHop also uses it as
        /// scratch for the Cap_Tai and CapTaiVC text, so its content only means something right
        /// after it is assigned.
        /// </summary>
        private string strSQL;
        /// <summary>
        /// todc and thuadc are assigned only inside loadDataParaTachHop, and only when its query
        /// returns a table; every later query puts them into a WHERE clause or VALUES list without
        /// quotes, so they are expected to hold numbers.
        /// </summary>
        private string todc = null;//To ban do can cap nhat
        private string thuadc = null;//Thua dat can cap nhat
        /// <summary>
        /// toc/thuac hold the ToCu and ThuaCu of the list row last selected; the selection handler
        /// and loadDataAfterSave() set them, and PrintLyDoTachHop types them into the ToCu and
        /// ThuaCu merge fields.
        /// </summary>
        private string toc;//To ban do cu
        private string thuac;//Thua dat cu

        /// <summary>
        /// oMissing carries System.Reflection.Missing.Value for every optional Word argument;
        /// oEndOfDoc is false and is passed as the SaveChanges argument of Close, since the
        /// document has already been written by SaveAs.
        /// </summary>
        private object oMissing;
        private object missing;
        private object oEndOfDoc;
        /// <summary>
        /// Both Word objects are created anew in each PrintLyDoTachHop call and released through
        /// Marshal.ReleaseComObject at its end.
        /// </summary>
        private Word.Application oWord;
        private Word.Document oWordDoc;

        private System.Windows.Forms.GroupBox panel7;
        /// <summary>
        /// The list has two columns: the item Text holds ToCu and SubItems[1] holds ThuaCu; the
        /// selection handler and loadDataAfterSave() read these positions to rebuild a row's key.
        /// </summary>
        private System.Windows.Forms.ListView lvwThuaDat;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtToCu;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtThuaCu;
        private System.Windows.Forms.TextBox txtMucDichSDCu;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDienTichCu;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtHanSuDungCu;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtDiaChiCu;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtSoPhatHanhCu;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox txtSoVaoSoCu;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox txtCoQuanCapCu;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox txtNgayCapCu;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Panel panel13;
        private LIS.Components.MyXPButton btnXoaThuaDat;
        private LIS.Components.MyXPButton btnLuuThuaDat;
        private LIS.Components.MyXPButton btnThemThuaDat;
        private LIS.Components.MyXPButton btnHopThua;
        private LIS.Components.MyXPButton btnTachThua;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbToThua;
        /// <summary>
        /// Hidden box holding the MSHopThua of the row on screen; UpdateParcel uses it as the only
        /// key of its UPDATE, and ClearTextboxDisplay empties it.
        /// </summary>
        private System.Windows.Forms.TextBox txtMSHopThua;
        private LIS.Components.MyXPButton btnUpdate;
        private System.Windows.Forms.TextBox txtNamThanhLapBDCu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDienTichThoCu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNoiO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtChuSDCu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMaVachCu;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// txtToBanMoi and txtThuaSoMoi name the destination pair for btnCapNhatBDMoi_Click; both
        /// take only digits and control keys through NumericOnly1.
        /// </summary>
        private System.Windows.Forms.TextBox txtToBanMoi;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtThuaSoMoi;
        private LIS.Components.MyXPButton btnCapNhatBDMoi;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;

        //Khoi tao tham bien
        bool isInsert = true;
        /// <summary>
        /// isInsert, declared just above, picks the branch in UpdateParcel: true runs an UPDATE of
        /// the row on screen, false runs an INSERT under todc/thuadc. The add button sets it false;
        /// a list selection and a finished insert set it back to true. mode is set to "save" or
        /// "update" alongside it.
        /// </summary>
        string mode = "update";//add, update, delete
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Reads four place-name values up front so later code uses them without further queries.
        /// The connection is opened before the A.AccessData getters because they take
        /// oProcessData.oConnect as an argument, and it is closed once the four values are in.
        /// </summary>
        public frmTachHopThua()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            oProcessData = new LIS.Components.ProcessData();
            A.AccessData oAccessData = new A.AccessData();
            toc = "";
            thuac = "";
            mode = "update";
            oMissing = System.Reflection.Missing.Value;
            missing = true;
            oEndOfDoc = false;

            oProcessData.OpenConnect();
            tenxa = oAccessData.GetTenXa(oProcessData.oConnect);
            tinh = oAccessData.GetTenTinhFromSQLite(oProcessData.oConnect);
            huyen = oAccessData.GetTenHuyenFromSQLite(oProcessData.oConnect);
            diachi = oAccessData.GetDiaChiFromSQLite(oProcessData.oConnect);
            oProcessData.oConnect.Close();
        }

        /// <summary>
        /// Issues five ALTER TABLE statements adding DienTichThoCu, NamThanhLapBDCu, MaVachCu,
        /// NguoiSDCu and DiaChiChuCu, which UpdateParcel, LoadDataFromDBIndisplay and
        /// btnUpdate_Click read by name. It runs on every load and the DoSQL return values are not
        /// checked, so a statement that fails because the column already exists does not change
        /// what follows.
        /// </summary>
        private void AddHopThuaColumns()
        {
            strSQL = "ALTER TABLE HopThua  add  DienTichThoCu float Null";
            oProcessData.DoSQL(strSQL);
            strSQL = "alter table HopThua add NamThanhLapBDCu Text(250) null ";
            oProcessData.DoSQL(strSQL);
            strSQL = "ALTER TABLE HopThua add COLUMN MaVachCu TEXT(50) null ";
            oProcessData.DoSQL(strSQL);
            strSQL = "ALTER TABLE HopThua add  NguoiSDCu Text(250) Null";
            oProcessData.DoSQL(strSQL);
            strSQL = "ALTER TABLE HopThua add  DiaChiChuCu Text(255) Null";
            oProcessData.DoSQL(strSQL);
        }

        /// <summary>
        /// Entry point run before the form is used. It fills the list with the ToCu/ThuaCu of every
        /// HopThua row under strTo/strThua, records that pair in todc/thuadc and enables the edit
        /// buttons when at least one row came back; if the query yields no table it clears the
        /// boxes and disables those buttons, leaving only add.
        /// </summary>
        public void loadDataParaTachHop(string strTo, string strThua)
        {
            AddHopThuaColumns();
            strSQL = "Select ToCu, ThuaCu From HopThua Where ToBanDo = " + strTo + "  and ThuaSo = " + strThua;
            // val() makes the sort numeric, so ToCu "10" comes after "9"; a plain text sort would
            // place it between "1" and "2".
            strSQL = strSQL + " order by val(ToCu),val(ThuaCu)";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                lvwThuaDat.Items.Clear();
                A.CommonFunction oListviewData = new A.CommonFunction();
                oListviewData.fillDataGrid(lvwThuaDat, oProcessData.oDataSet.Tables[0]);
                // This is the only place todc and thuadc are assigned; save, delete, copy and
                // print all read them.
                todc = strTo;
                thuadc = strThua;
                lbToThua.Text = "Số thứ tự bản đồ: " + todc + ", thửa đất số: " + thuadc;
                if (lvwThuaDat.Items.Count > 0)
                {
                    // Setting Selected raises SelectedIndexChanged, whose handler loads this first
                    // row into the text boxes and sets isInsert back to true.
                    lvwThuaDat.Items[0].Selected = true;
                    btnUpdate.Enabled = true;
                    btnLuuThuaDat.Enabled = true;
                    btnXoaThuaDat.Enabled = true;
                    btnCapNhatBDMoi.Enabled = true;
                }
            }
            else//Too ban do khong co thua va thua dat khong ton tai -> chi co the them moi
            {
                ClearTextboxDisplay();
                btnUpdate.Enabled = false;
                btnLuuThuaDat.Enabled = false;
                btnXoaThuaDat.Enabled = false;
                btnCapNhatBDMoi.Enabled = false;
            }
        }

        #region For create new parcel
        /// <summary>
        /// Puts the form into add mode: isInsert false makes the next save INSERT a new HopThua row
        /// under todc/thuadc. Only ToCu, ThuaCu and DienTich are emptied; the other certificate
        /// boxes keep the values of the row last shown, trimmed, so they act as defaults for the
        /// new row. The MSHopThua box is left as it is, but the INSERT branch does not read it.
        /// </summary>
        private void btnThemThuaDat_Click(object sender, EventArgs e)
        {
            isInsert = false;
            btnLuuThuaDat.Enabled = true;
            txtToCu.Focus();    
            txtToCu.Text = "";
            txtThuaCu.Text = "";
            txtDienTichCu.Text = "";
            // Each of these if/else pairs only trims the box; a box holding only spaces ends up
            // empty either way.
            if (txtDiaChiCu.Text.Trim() != "")
                txtDiaChiCu.Text = txtDiaChiCu.Text.Trim();
            else
                txtDiaChiCu.Text = "";
            if (txtSoPhatHanhCu.Text.Trim() != "")
                txtSoPhatHanhCu.Text = txtSoPhatHanhCu.Text.Trim();
            else
                txtSoPhatHanhCu.Text = "";
            if (txtSoVaoSoCu.Text.Trim() != "")
                txtSoVaoSoCu.Text = txtSoVaoSoCu.Text.Trim();
            else
                txtSoVaoSoCu.Text = "";
            if (txtNgayCapCu.Text.Trim() != "")
                txtNgayCapCu.Text = txtNgayCapCu.Text.Trim();
            else
                txtNgayCapCu.Text = "";

            if (txtMucDichSDCu.Text.Trim() != "")
                txtMucDichSDCu.Text = txtMucDichSDCu.Text.Trim();
            else
                txtMucDichSDCu.Text = "";

            if (txtHanSuDungCu.Text.Trim() != "")
                txtHanSuDungCu.Text = txtHanSuDungCu.Text.Trim();
            else
                txtHanSuDungCu.Text = "";

            if (txtCoQuanCapCu.Text.Trim() != "")
                txtCoQuanCapCu.Text = txtCoQuanCapCu.Text.Trim();
            else
                txtCoQuanCapCu.Text = "";

            mode = "save";
        }

        /// <summary>
        /// Empties all sixteen data boxes, including the hidden MSHopThua key; used when a load
        /// yields no table and after a delete leaves the list empty.
        /// </summary>
        private void ClearTextboxDisplay()
        {
            txtMSHopThua.Text = "";
            txtToCu.Text = "";
            txtThuaCu.Text = "";
            txtDienTichCu.Text = "";
            txtDiaChiCu.Text = "";
            txtSoPhatHanhCu.Text = "";
            txtNgayCapCu.Text = "";
            txtHanSuDungCu.Text = "";
            txtMucDichSDCu.Text = "";
            txtCoQuanCapCu.Text = "";
            txtSoVaoSoCu.Text = "";
            txtDienTichThoCu.Text = "";
            txtNamThanhLapBDCu.Text = "";
            txtMaVachCu.Text = "";
            txtNoiO.Text = "";
            txtChuSDCu.Text = "";
        }

        /// <summary>
        /// Validates before UpdateParcel: the target pair must be set, DienTich must be non-empty
        /// and not the exact text "0", and MDSDCu must be non-empty. The DienTich test compares
        /// strings, so "0.0" or "00" pass while "0" is refused. When the pair is missing, the
        /// message shown depends on isInsert.
        /// </summary>
        private void btnLuuThuaDat_Click(object sender, System.EventArgs e)
        {
            if (todc != string.Empty && thuadc != string.Empty)
            {
                if (txtDienTichCu.Text.Trim() != "" && txtDienTichCu.Text.Trim() != "0")
                {
                    if (txtMucDichSDCu.Text.Trim() != "")
                        UpdateParcel(isInsert);
                    else
                    {
                        DialogResult rs = MessageBox.Show("Ban vui long xem lai muc dich su dung ! ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    DialogResult rs = MessageBox.Show("Ban vui long xem lại dien tich ! ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if(isInsert)
                {
                    MessageBox.Show("Ban vui long hay chon Thua dat can cap nhat ! ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Ban vui long nhap to ban can hop, thua dat can hop ! ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the boxes to HopThua. The isInsert parameter, passed from the field of the same
        /// name, chooses between an UPDATE of the row keyed by the hidden MSHopThua box and an
        /// INSERT under todc/thuadc. Text values go through SqlText or an inline Replace so a quote
        /// inside the text is doubled rather than ending the literal.
        /// </summary>
        private void UpdateParcel(bool isInsert)
        {
            if (isInsert)
            {
                // ToCu and ThuaCu are written from the boxes, so an update can give the row a
                // different ToCu/ThuaCu within the same target pair.
                strSQL = "Update HopThua set  ToCu ='" + SqlText(txtToCu.Text) + "'";
                strSQL = strSQL + ", ThuaCu = '" + SqlText(txtThuaCu.Text) + "'";
                // DienTich is written as quoted text and an empty box writes 0; DienTichThoCu
                // below follows the same rule, tested after trimming.
                if (txtDienTichCu.Text != "")
                {
                    strSQL = strSQL + ", DienTich = '" + SqlText(txtDienTichCu.Text) + "'";
                }
                else
                    strSQL += ", DienTich = 0 ";
                strSQL = strSQL + ", DiaChi = '" + SqlText(txtDiaChiCu.Text) + "', SoPhatHanh = '" + SqlText(txtSoPhatHanhCu.Text) + "'";
                strSQL = strSQL + ", NgayCap = '" + SqlText(txtNgayCapCu.Text) + "', SoVaoSo = '" + SqlText(txtSoVaoSoCu.Text) + "'";
                strSQL = strSQL + ", HanSuDungCu = '" + SqlText(txtHanSuDungCu.Text) + "', MDSDCu = '" + SqlText(txtMucDichSDCu.Text) + "', CoQuanCapCu = '" + SqlText(txtCoQuanCapCu.Text) + "'";
                if (txtDienTichThoCu.Text.Trim() != "")
                    strSQL = strSQL +", DienTichThoCu = '" + SqlText(txtDienTichThoCu.Text.Trim()) + "'";
                else
                    strSQL += ", DienTichThoCu = 0";
                if (txtMaVachCu.Text.Trim() != "")
                {
                    // MaVachCu is stored only when its trimmed text parses as a nonzero long:
                    // "123" is kept, while "0", "abc" or a number beyond long's range leave value
                    // at 0 and write null. What is stored is the trimmed text, not the parsed
                    // number, so "0123" is saved as "0123".
                    long value = 0;
                    bool ok = long.TryParse(txtMaVachCu.Text.Trim(),out value);
                    if (value != 0)
                        strSQL = strSQL + ", MaVachCu = '" + txtMaVachCu.Text.Trim() + "'";
                    else
                        strSQL += ", MaVachCu = null";
                }
                else
                    strSQL += ", MaVachCu = null";

                // NguoiSDCu, NamThanhLapBDCu and DiaChiChuCu write null when their trimmed box is
                // empty, whereas the quoted text columns above write an empty string in that case.
                if (txtChuSDCu.Text.Trim() != "")
                    strSQL = strSQL + ", NguoiSDCu = '" + txtChuSDCu.Text.Trim().Replace("'", "''") + "'";
                else
                    strSQL += ", NguoiSDCu = null";

                if (txtNamThanhLapBDCu.Text.Trim() != "")
                    strSQL = strSQL + ", NamThanhLapBDCu = '" + txtNamThanhLapBDCu.Text.Trim().Replace("'", "''") + "'";
                else
                    strSQL += ", NamThanhLapBDCu = null";

                if (txtNoiO.Text.Trim() != "")
                    strSQL = strSQL + ", DiaChiChuCu = '" + txtNoiO.Text.Trim().Replace("'", "''") + "'";
                else
                    strSQL += ", DiaChiChuCu = null";
                // The key comes from the hidden box filled by LoadDataFromDBIndisplay, so only the
                // row last loaded is changed, whatever ToCu/ThuaCu the boxes now hold.
                strSQL = strSQL + " Where MSHopThua = " + txtMSHopThua.Text;
                bool ok1 = oProcessData.DoSQL(strSQL);
                if (ok1)
                {
                    DialogResult r = MessageBox.Show("Da cap nhat thong tin Thua dat nay!", LIS.Components.GlobalDefining.messCaption);
                    // Reloads the list and passes the new ToCu/ThuaCu on so the edited row can be
                    // found again after its key values changed.
                    loadDataAfterSave(txtToCu.Text.Trim(), txtThuaCu.Text.Trim());
                }
                else
                {
                    DialogResult r = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
                }
            }

            else//Add new parcel
            {
                // Exceptions while building or running the INSERT, or during the reload that
                // follows, all end in the same failure message.
                try
                {
                    // The seventeen column names and the values appended after them are in the
                    // same order; adding a column means adding its value at the matching place.
                    // ToBanDo and ThuaSo take todc and thuadc unquoted.
                    strSQL = "Insert into HopThua(ToBanDo,ThuaSo,ToCu, ThuaCu,DienTich, DiaChi, SoPhatHanh, NgayCap,HanSuDungCu,MDSDCu,CoQuanCapCu,SoVaoSo,DienTichThoCu,NamThanhLapBDCu,MaVachCu,NguoiSDCu,DiaChiChuCu )";
                    strSQL = strSQL + " Values (" + todc;
                    strSQL = strSQL + ", " + thuadc;
                    strSQL = strSQL + ", '" + SqlText(txtToCu.Text)+ "'";
                    strSQL = strSQL + ", '" + SqlText(txtThuaCu.Text)+ "'";
                    if (txtDienTichCu.Text != "")
                        strSQL = strSQL + " ,'" + SqlText(txtDienTichCu.Text) + "'";
                    else
                        strSQL += ",0 ";
                    strSQL = strSQL + ", '" + SqlText(txtDiaChiCu.Text) + "'";
                    strSQL = strSQL + ", '" + SqlText(txtSoPhatHanhCu.Text)+ "'";
                    strSQL = strSQL + ", '" + SqlText(txtNgayCapCu.Text) + "'";
                    strSQL = strSQL + ", '" + SqlText(txtHanSuDungCu.Text) + "'";
                    strSQL = strSQL + ", '" + SqlText(txtMucDichSDCu.Text) + "'";
                    strSQL = strSQL + ", '" + SqlText(txtCoQuanCapCu.Text) + "'";
                    strSQL = strSQL + ", '" + SqlText(txtSoVaoSoCu.Text)+ "'";
                    if (txtDienTichThoCu.Text.Trim() != "")
                        strSQL = strSQL + " ,'" + SqlText(txtDienTichThoCu.Text.Trim()) + "'";
                    else
                        strSQL += ",0";
                    if(txtNamThanhLapBDCu.Text.Trim() != string.Empty)
                        strSQL = strSQL + ",'" + SqlText(txtNamThanhLapBDCu.Text.Trim()) + "'";
                    else
                        strSQL += ", null ";

                    // Same MaVachCu rule as the UPDATE branch: only a nonzero long keeps the text,
                    // anything else writes null.
                    if (txtMaVachCu.Text.Trim() != string.Empty)
                    {
                        long value = 0;
                        long.TryParse(txtMaVachCu.Text.Trim(), out value);
                        if(value !=0)
                            strSQL = strSQL + " ,'" + txtMaVachCu.Text.Trim() + "'";
                        else
                            strSQL+=",null";
                    }
                    else
                        strSQL+=",null";
                   
                    if (txtChuSDCu.Text.Trim() != string.Empty)
                        strSQL = strSQL + ", '" + txtChuSDCu.Text.Trim().Replace("'", "''") + "'";
                    else
                        strSQL += ", null ";

                    // The closing parenthesis of the VALUES list is appended in both branches of
                    // this last value.
                    if (txtNoiO.Text.Trim() != string.Empty)
                        strSQL = strSQL + " ,'" + SqlText(txtNoiO.Text.Trim()) + "')";
                    else
                        strSQL += ",null)";
                    
                    bool ok = oProcessData.DoSQL(strSQL);

                    // isInsert returns to true whether or not the insert worked, so the next save
                    // updates instead of inserting again.
                    this.isInsert = true;

                    if (ok)
                    {
                        DialogResult r = MessageBox.Show("Đã lưu Thêm thông tin thửa đất mới này!", LIS.Components.GlobalDefining.messCaption);
                    }
                    else
                    {
                        DialogResult r = MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", LIS.Components.GlobalDefining.messCaption);
                    }
                    // Closes the shared connection directly before the reload query runs.
                    oProcessData.oConnect.Close();
                    // Refills the list from todc/thuadc and passes the ToCu/ThuaCu just entered;
                    // the buttons are enabled again only when the list is non-empty.
                    loadDataAfterSave(txtToCu.Text.Trim(), txtThuaCu.Text.Trim());
                    if (lvwThuaDat.Items.Count > 0)
                    {
                        btnUpdate.Enabled = true;
                        btnXoaThuaDat.Enabled = true;
                        btnLuuThuaDat.Enabled = true;
                        btnCapNhatBDMoi.Enabled = true;
                    }
                }
                catch
                {
                    MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", LIS.Components.GlobalDefining.messCaption);
                }
            }
        }
        #endregion
        #region For delete the old parcel
        /// <summary>
        /// Asks for confirmation, then deletes from HopThua by todc/thuadc together with the
        /// ToCu/ThuaCu in the text boxes rather than by MSHopThua, so every row under the target
        /// that shares that ToCu/ThuaCu is removed in one statement.
        /// </summary>
        private void btnXoaThuaDat_Click(object sender, System.EventArgs e)
        {
            if (todc == string.Empty || thuadc == string.Empty)
            {
                MessageBox.Show("Vui long chon thua dat muon xoa !", LIS.Components.GlobalDefining.messCaption);
                return;
            }

            DialogResult result;
            result = MessageBox.Show("Ban muon xoa thua dat nay khong? Neu ban xoa thi thua dat nay se mat. ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (result == DialogResult.Yes)
            {
                strSQL = "Delete from HopThua Where ";
                strSQL = strSQL + " ToBanDo = " + todc + " and ThuaSo = " + thuadc;
                strSQL = strSQL + " and ToCu = '" + SqlText(txtToCu.Text) + "' and ThuaCu = '" + SqlText(txtThuaCu.Text) + "'";
                bool ok = oProcessData.DoSQL(strSQL);
                if (ok)
                {
                    MessageBox.Show("Da xoa thua dat nay!", LIS.Components.GlobalDefining.messCaption);
                    if (lvwThuaDat.Items.Count <= 0)
                    {
                        btnUpdate.Enabled = false;
                        btnXoaThuaDat.Enabled = false;
                        btnLuuThuaDat.Enabled = false;
                        btnCapNhatBDMoi.Enabled = false;
                        ClearTextboxDisplay();
                    }
                    else//Load lai du thua dat
                    {
                        // Refills the list, selects the first remaining row and loads it into the
                        // boxes.
                        loadDataAfterSave();
                        btnUpdate.Enabled = true;
                        btnLuuThuaDat.Enabled = true;
                        btnXoaThuaDat.Enabled = true;
                        btnCapNhatBDMoi.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show("Chua xoa duoc, vui long lam lai !", LIS.Components.GlobalDefining.messCaption);
                }
            }
            return;
        }
        #endregion
        #region Load lai cac thua dat lien quan den thua dat bien dong
        /// <summary>
        /// Requeries the list for todc/thuadc, selects the first row, stores its ToCu/ThuaCu in
        /// toc/thuac and loads it into the boxes. When no rows come back the list stays empty and
        /// neither the boxes nor the buttons are touched.
        /// </summary>
        private void loadDataAfterSave()
        {
            strSQL = "Select ToCu, ThuaCu From HopThua Where ToBanDo = " + todc + "  and ThuaSo = " + thuadc;
            strSQL = strSQL + " order by val(ToCu),val(ThuaCu)";
            oProcessData.ConnectDB(strSQL);
            lvwThuaDat.Items.Clear();
            A.CommonFunction oListviewData = new A.CommonFunction();
            oListviewData.fillDataGrid(lvwThuaDat, oProcessData.oDataSet.Tables[0]);
            A.AccessData oAccessData = new A.AccessData();
            if (lvwThuaDat.Items.Count > 0)
            {
                // Selecting raises SelectedIndexChanged, which loads the same row; the explicit
                // load below repeats that with the same key.
                lvwThuaDat.Items[0].Selected = true;
                toc = lvwThuaDat.Items[0].Text;
                thuac = lvwThuaDat.Items[0].SubItems[1].Text;
                LoadDataFromDBIndisplay(toc, thuac);
                btnUpdate.Enabled = true;
                btnXoaThuaDat.Enabled = true;
                btnCapNhatBDMoi.Enabled = true;
            }
        }
        /// <summary>
        /// Same query as the overload above, still filtered by todc/thuadc; strTo and strThua are
        /// used only when the list has rows, being passed with the list to findInListView instead
        /// of selecting the first row.
        /// </summary>
        private void loadDataAfterSave(string strTo, string strThua)
        {
            strSQL = "Select ToCu, ThuaCu From HopThua Where ToBanDo = " + todc + "  and ThuaSo = " + thuadc;
            strSQL = strSQL + " order by val(ToCu),val(ThuaCu)";
            oProcessData.ConnectDB(strSQL);
            lvwThuaDat.Items.Clear();
            A.CommonFunction oListviewData = new A.CommonFunction();
            oListviewData.fillDataGrid(lvwThuaDat, oProcessData.oDataSet.Tables[0]);

            if (lvwThuaDat.Items.Count > 0)
            {
                oListviewData.findInListView(lvwThuaDat, strTo, strThua);
                btnUpdate.Enabled = true;
                btnXoaThuaDat.Enabled = true;
                btnCapNhatBDMoi.Enabled = true;
            }
        }
        #endregion
        #region Load ThuaDat from La Don duoc chuyen sang
        /// <summary>
        /// Loads one HopThua row into the boxes, matching the quoted ToCu/ThuaCu text plus the
        /// target pair. If several rows match, the first in ToCu, ThuaCu text order is shown; if
        /// none match, the boxes keep their previous contents.
        /// </summary>
        private void LoadDataFromDBIndisplay(string stra, string strb)
        {
            strSQL = "Select * from HopThua ";
            // The quote that closes the ThuaCu literal opens the string on the next line; keep the
            // two lines together when editing.
            strSQL = strSQL + " Where ToCu = '" + SqlText(stra) + "' and ThuaCu = '" + SqlText(strb);
            strSQL = strSQL + "' and ToBanDo = " + todc + " and ThuaSo = " + thuadc;
            strSQL += " Order by ToCu, ThuaCu ";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = oProcessData.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    System.Data.DataRow rRow = dtb.Rows[0];
                        // A null column gives an empty string through ToString, so nulls show as
                        // empty boxes; MSHopThua lands in the hidden box that UpdateParcel uses as
                        // its key.
                        txtMSHopThua.Text = rRow["MSHopThua"].ToString();
                        txtToCu.Text = rRow["ToCu"].ToString();
                        txtThuaCu.Text = rRow["ThuaCu"].ToString();
                        txtDienTichCu.Text = rRow["DienTich"].ToString();
                        txtDiaChiCu.Text = rRow["DiaChi"].ToString();
                        txtSoPhatHanhCu.Text = rRow["SoPhatHanh"].ToString();
                        txtSoVaoSoCu.Text = rRow["SoVaoSo"].ToString();
                        txtNgayCapCu.Text = rRow["NgayCap"].ToString();
                        txtHanSuDungCu.Text = rRow["HanSuDungCu"].ToString();
                        txtMucDichSDCu.Text = rRow["MDSDCu"].ToString();
                        txtCoQuanCapCu.Text = rRow["CoQuanCapCu"].ToString();
                        txtDienTichThoCu.Text = rRow["DienTichThoCu"].ToString();
                        txtNamThanhLapBDCu.Text = rRow["NamThanhLapBDCu"].ToString();
                        txtMaVachCu.Text = rRow["MaVachCu"].ToString();
                        txtChuSDCu.Text = rRow["NguoiSDCu"].ToString();
                        txtNoiO.Text = rRow["DiaChiChuCu"].ToString();
                   
                }
            }
        }
        #endregion
        #region UpdateCacThuaCu
        /// <summary>
        /// After a Yes, reads every HopThua row under todc/thuadc in numeric ToCu, ThuaCu order and
        /// folds them into one UPDATE of the ThuaDat row whose SH_BD/Ma_Thua match that pair. Rows
        /// with the same ToCu as the row before join their ThuaCu with ","; a change of ToCu starts
        /// a group, adding the ToCu with "," and the ThuaCu with ";". Areas are rounded to one
        /// decimal per row and summed; other text fields are joined into lists, and three keep the
        /// first non-empty value.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Ban co chac chan muon cap nhat toan bo TT thua dat cu vao bang Thua dat khong. ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                string strToCuList = "";
                string strThuaCuList = "";
                string strDiaChiCuList = "";
                string strPhatHanhCuList = "";
                string strVaoSoCuList = "";
                string strNgayCapCuList = "";
                string strHanSuDungCuList = "";
                string strMDSDCuList = "";
                string strMaVachCuList="";
                string strNguoiSdCu="";
                string strDonViCapCu="";
                string strNamBDLapCu="";
                // strToCu and the other strings without "List" below hold the previous row's
                // values, upper-cased, for the comparisons in the loop; strNguoiSdCuNew plays that
                // role for NguoiSDCu, while strDonViCapCuNew instead collects DiaChiChuCu.
                string strToCu = "";
                string strDiaChiCu = "";
                string strPhatHanhCu = "";
                string strVaoSoCu = "";
                string strNgayCapCu = "";
                string strHanSuDungCu = "";
                string strMDSDCu = "";
                string strMaVachCu="";
                string strNguoiSdCuNew="";
                string strDonViCapCuNew="";
                // dblTong sums DienTich and dblDienTich sums DienTichThoCu; dblDienTichCu and
                // dblDienTichTho hold one row's parsed value.
                double dblDienTichCu = 0;
                double dblDienTichTho = 0;
                double dblDienTich = 0;
                double dblTong = 0;
                int dem = 0;
                strSQL = "Select * from HopThua Where ToBanDo = " + todc + "  and ThuaSo = " + thuadc;
                strSQL = strSQL + " order by val(ToCu),val(ThuaCu)";
                oProcessData.ConnectDB(strSQL);
                if (oProcessData.oDataSet.Tables.Count > 0)
                {
                    DataTable dt = oProcessData.oDataSet.Tables[0];
                    int cot = dt.Rows.Count;
                    foreach (System.Data.DataRow r in dt.Rows)
                    {
                        dem++;
                        // The first row sets every accumulator directly. Example rows (ToCu,
                        // ThuaCu, DienTich) = (1, 5, 100.04), (1, 7, 50), (2, 3, 20.06): after row
                        // one the ToCu list is "1", ThuaCu list "5", dblTong 100.0; row two has
                        // the same ToCu, giving "5,7" and 150.0; row three changes ToCu, giving
                        // ToCu list "1,2", ThuaCu list "5,7;3" and dblTong 170.1.
                        if (dem == 1)
                        {
                            strToCuList = r["ToCu"].ToString().Trim();
                            strThuaCuList = r["ThuaCu"].ToString().Trim();
                            if (r["DienTich"].ToString().Trim() != "")
                            {
                                // A value that does not parse leaves 0 in the output variable, so
                                // it adds nothing to the total.
                                bool ok1 = double.TryParse(r["DienTich"].ToString().Trim(), out dblTong);
                                dblTong = Math.Round(dblTong, 1);
                            }
                            else
                                dblTong = 0;

                            if (r["DienTichThoCu"].ToString().Trim() != "")
                            {
                                bool ok1 = double.TryParse(r["DienTichThoCu"].ToString().Trim(), out dblDienTichTho);
                                dblDienTich = Math.Round(dblDienTichTho, 1);
                            }
                            else
                                dblDienTich = 0;

                            if (r["DiaChi"].ToString().Trim() != "")
                                strDiaChiCuList = r["DiaChi"].ToString().Trim();
                            else
                                strDiaChiCuList = "";
                            if (r["SoPhatHanh"].ToString().Trim() != "")
                                strPhatHanhCuList = r["SoPhatHanh"].ToString().Trim();
                            else
                                strPhatHanhCuList = "";
                            if (r["SoVaoSo"].ToString().Trim() != "")
                                strVaoSoCuList = r["SoVaoSo"].ToString().Trim();
                            else
                                strVaoSoCuList = "";
                            if (r["NgayCap"].ToString().Trim() != "")
                                strNgayCapCuList = r["NgayCap"].ToString().Trim();
                            else
                                strNgayCapCuList = "";
                            if (r["HanSuDungCu"].ToString().Trim() != "")
                                strHanSuDungCuList = r["HanSuDungCu"].ToString().Trim();
                            else
                                strHanSuDungCuList = "";
                            if (r["MDSDCu"].ToString().Trim() != "")
                                strMDSDCuList = r["MDSDCu"].ToString().Trim();
                            else
                                strMDSDCuList = "";

                            // strDonViCapCu collects CoQuanCapCu and strDonViCapCuNew collects
                            // DiaChiChuCu; these two and strNamBDLapCu keep the first non-empty
                            // value met across all rows rather than building a list.
                            if (r["CoQuanCapCu"].ToString().Trim() != "")
                                strDonViCapCu = r["CoQuanCapCu"].ToString().Trim();
                            else
                                strDonViCapCu = "";

                            if (r["NamThanhLapBDCu"].ToString().Trim() != "")
                                strNamBDLapCu = r["NamThanhLapBDCu"].ToString().Trim();
                            else
                                strNamBDLapCu = "";

                            if (r["MaVachCu"].ToString().Trim() != "")
                                strMaVachCuList = r["MaVachCu"].ToString().Trim();
                            else
                                strMaVachCuList = "";

                            if (r["NguoiSDCu"].ToString().Trim() != "")
                                strNguoiSdCu = r["NguoiSDCu"].ToString().Trim();
                            else
                                strNguoiSdCu = "";
                            if (r["DiaChiChuCu"].ToString().Trim() != "")
                                strDonViCapCuNew = r["DiaChiChuCu"].ToString().Trim();
                            else
                                strDonViCapCuNew = "";
                        }
                        else
                        {
                            // A change of ToCu is detected against the previous row's upper-cased
                            // ToCu; in this branch each non-empty text field is appended with ";"
                            // without comparing it to the previous row.
                            if (strToCu != r["ToCu"].ToString().Trim().ToUpper())
                            {
                                strToCuList = strToCuList + "," + r["ToCu"].ToString().Trim();
                                strThuaCuList = strThuaCuList + ";" + r["ThuaCu"].ToString().Trim();
                                if (r["DienTich"].ToString().Trim() != "")
                                {
                                    double.TryParse(r["DienTich"].ToString().Trim(), out dblDienTichCu);
                                    dblDienTichCu = Math.Round(dblDienTichCu, 1);
                                    dblTong = dblTong + dblDienTichCu;
                                }
                                if (r["DienTichThoCu"].ToString().Trim() != "")
                                {
                                    bool ok1 = double.TryParse(r["DienTichThoCu"].ToString().Trim(), out dblDienTichTho);
                                    dblDienTichTho = Math.Round(dblDienTichTho, 1);
                                    dblDienTich = dblDienTich + dblDienTichTho;
                                }
                                if (r["SoPhatHanh"].ToString().Trim() != "")
                                    strPhatHanhCuList = strPhatHanhCuList + ";" + r["SoPhatHanh"].ToString().Trim();
                                if (r["SoVaoSo"].ToString().Trim() != "")
                                    strVaoSoCuList = strVaoSoCuList + ";" + r["SoVaoSo"].ToString().Trim();
                                if (r["NgayCap"].ToString().Trim() != "")
                                    strNgayCapCuList = strNgayCapCuList + ";" + r["NgayCap"].ToString().Trim();
                                if (r["HanSuDungCu"].ToString().Trim() != "")
                                    strHanSuDungCuList = strHanSuDungCuList + ";" + r["HanSuDungCu"].ToString().Trim();
                                if (r["MDSDCu"].ToString().Trim() != "")
                                    strMDSDCuList = strMDSDCuList + ";" + r["MDSDCu"].ToString().Trim();
                                if (r["DiaChi"].ToString().Trim() != "")
                                    strDiaChiCuList = strDiaChiCuList + ";" + r["DiaChi"].ToString().Trim();

                                // Fills CoQuanCapCu only while it is still empty, so an earlier
                                // row's value wins; the DiaChiChuCu and NamThanhLapBDCu checks
                                // below follow the same rule.
                                if (strDonViCapCu == "")
                                    if (r["CoQuanCapCu"].ToString().Trim() != "")
                                        strDonViCapCu = r["CoQuanCapCu"].ToString().Trim();
                                    else
                                        strDonViCapCu = "";

                                if (strDonViCapCuNew == "")
                                    if (r["DiaChiChuCu"].ToString().Trim() != "")
                                        strDonViCapCuNew = r["DiaChiChuCu"].ToString().Trim();
                                    else
                                        strDonViCapCuNew = "";

                                if (strNamBDLapCu == "")
                                    if (r["NamThanhLapBDCu"].ToString().Trim() != "")
                                        strNamBDLapCu = r["NamThanhLapBDCu"].ToString().Trim();
                                    else
                                        strNamBDLapCu = "";
                                if (r["MaVachCu"].ToString().Trim() != "")
                                    strMaVachCuList = strMaVachCuList + ";" + r["MaVachCu"].ToString().Trim();

                                if (r["NguoiSDCu"].ToString().Trim() != "")
                                    strNguoiSdCu = strNguoiSdCu + ";" + r["NguoiSDCu"].ToString().Trim();
                            }
                            else
                            {
                                // Same ToCu as the row before: ThuaCu is joined with ",".
                                strThuaCuList = strThuaCuList + "," + r["ThuaCu"].ToString().Trim();
                                if (r["DienTich"].ToString().Trim() != "")
                                {
                                    double.TryParse(r["DienTich"].ToString().Trim(), out dblDienTichCu);
                                    dblDienTichCu = Math.Round(dblDienTichCu, 1);
                                    dblTong = dblTong + dblDienTichCu;
                                }
                                if (r["DienTichThoCu"].ToString().Trim() != "")
                                {
                                    bool ok1= double.TryParse(r["DienTichThoCu"].ToString().Trim(), out dblDienTichTho);
                                    dblDienTichTho = Math.Round(dblDienTichTho, 1);
                                    dblDienTich = dblDienTich + dblDienTichTho;
                                }
                                if (r["SoPhatHanh"].ToString().Trim() != "")
                                {
                                    // Within a ToCu group a value is appended with "," only when
                                    // it differs, ignoring case, from the previous row's value, so
                                    // only adjacent repeats collapse: SoPhatHanh A, A, B, A gives
                                    // "A,B,A". When the list is still empty the value becomes the
                                    // whole list.
                                    if (strPhatHanhCuList != "")
                                    {
                                        if (strPhatHanhCu != r["SoPhatHanh"].ToString().Trim().ToUpper())
                                            strPhatHanhCuList = strPhatHanhCuList + "," + r["SoPhatHanh"].ToString().Trim();
                                    }
                                    else
                                        strPhatHanhCuList = r["SoPhatHanh"].ToString().Trim();
                                }
                                if (r["SoVaoSo"].ToString().Trim() != "")
                                {
                                    if (strVaoSoCuList != "")
                                    {
                                        if (strVaoSoCu != r["SoVaoSo"].ToString().Trim().ToUpper())
                                            strVaoSoCuList = strVaoSoCuList + "," + r["SoVaoSo"].ToString().Trim();
                                    }
                                    else
                                        strVaoSoCuList = r["SoVaoSo"].ToString().Trim();
                                }
                                if (r["NgayCap"].ToString().Trim() != "")
                                {
                                    if (strNgayCapCuList != "")
                                    {
                                        if (strNgayCapCu != r["NgayCap"].ToString().Trim().ToUpper())
                                            strNgayCapCuList = strNgayCapCuList + "," + r["NgayCap"].ToString().Trim();
                                    }
                                    else
                                        strNgayCapCuList = r["NgayCap"].ToString().Trim();
                                }
                                if (r["HanSuDungCu"].ToString().Trim() != "")
                                {
                                    if (strHanSuDungCuList != "")
                                    {
                                        if (strHanSuDungCu != r["HanSuDungCu"].ToString().Trim().ToUpper())
                                            strHanSuDungCuList = strHanSuDungCuList + "," + r["HanSuDungCu"].ToString().Trim();
                                    }
                                    else
                                        strHanSuDungCuList = r["HanSuDungCu"].ToString().Trim();
                                }
                                if (r["MDSDCu"].ToString().Trim() != "")
                                {
                                    if (strMDSDCuList != "")
                                    {
                                        if (strMDSDCu != r["MDSDCu"].ToString().Trim().ToUpper())
                                            strMDSDCuList = strMDSDCuList + "," + r["MDSDCu"].ToString().Trim();
                                    }
                                    else
                                        strMDSDCuList = r["MDSDCu"].ToString().Trim();
                                }
                                if (r["DiaChi"].ToString().Trim() != "")
                                {
                                    if (strDiaChiCuList != "")
                                    {
                                        if (strDiaChiCu != r["DiaChi"].ToString().Trim().ToUpper())
                                            strDiaChiCuList = strDiaChiCuList + "," + r["DiaChi"].ToString().Trim();
                                    }
                                    else
                                        strDiaChiCuList = r["DiaChi"].ToString().Trim();
                                }

                                // First-non-empty rule again, as in the new-group branch.
                                if (strDonViCapCu == "")
                                    if (r["CoQuanCapCu"].ToString().Trim() != "")
                                        strDonViCapCu = r["CoQuanCapCu"].ToString().Trim();
                                    else
                                        strDonViCapCu = "";

                                if (strDonViCapCuNew == "")
                                    if (r["DiaChiChuCu"].ToString().Trim() != "")
                                        strDonViCapCuNew = r["DiaChiChuCu"].ToString().Trim();
                                    else
                                        strDonViCapCuNew = "";
                                if (strNamBDLapCu == "")
                                    if (r["NamThanhLapBDCu"].ToString().Trim() != "")
                                        strNamBDLapCu = r["NamThanhLapBDCu"].ToString().Trim();
                                    else
                                        strNamBDLapCu = "";
                                if (r["MaVachCu"].ToString().Trim() != "")
                                {
                                    if (strMaVachCuList != "")
                                    {
                                        if (strMaVachCu != r["MaVachCu"].ToString().Trim().ToUpper())
                                            strMaVachCuList = strMaVachCuList + "," + r["MaVachCu"].ToString().Trim();
                                    }
                                    else
                                        strMaVachCuList = r["MaVachCu"].ToString().Trim();
                                }
                                if (r["NguoiSDCu"].ToString().Trim() != "")
                                {
                                    if (strNguoiSdCu != "")
                                    {
                                        if (strNguoiSdCuNew != r["NguoiSDCu"].ToString().Trim().ToUpper())
                                            strNguoiSdCu = strNguoiSdCu + "," + r["NguoiSDCu"].ToString().Trim();
                                    }
                                    else
                                        strNguoiSdCu = r["NguoiSDCu"].ToString().Trim();
                                }
                            }
                        }
                        // Stores this row's values, upper-cased, as the previous values for the
                        // next row's comparisons.
                        strToCu = r["ToCu"].ToString().ToUpper();
                        strPhatHanhCu = r["SoPhatHanh"].ToString().ToUpper();
                        strVaoSoCu = r["SoVaoSo"].ToString().ToUpper();
                        strNgayCapCu = r["NgayCap"].ToString().ToUpper();
                        strMDSDCu = r["MDSDCu"].ToString().ToUpper();
                        strDiaChiCu = r["DiaChi"].ToString().ToUpper();
                        strHanSuDungCu = r["HanSuDungCu"].ToString().ToUpper();
                        strMaVachCu = r["MaVachCu"].ToString().ToUpper();
                        strNguoiSdCuNew = r["NguoiSDCu"].ToString().ToUpper();
                    }
                    dt.Dispose();
                    oProcessData.oDataSet.Dispose();
                }
                strSQL = "";
                // ThuaDat is written only when at least one row was read; the completion message
                // below is shown either way.
                if (strThuaCuList != "")
                {
                    strSQL = "Update ThuaDat set ThuaCu = '" + SqlText(strThuaCuList) + "'";
                    if (strToCuList != "")
                        strSQL = strSQL + ", ToCu = '" + SqlText(strToCuList) + "'";
                    else
                        strSQL += ", ToCu = null ";
                    // A zero total writes null. A nonzero total is turned into text by the default
                    // double conversion, which follows the current culture's decimal separator,
                    // and is written quoted.
                    if (dblTong != 0)
                        strSQL = strSQL + ", DienTichCu = '" + dblTong + "'";
                    else
                        strSQL += ", DienTichCu = null ";
                    if (dblDienTich != 0)
                        strSQL = strSQL + ", DienTichThoCu = '" + dblDienTich + "'";
                    else
                        strSQL += ", DienTichThoCu = null ";
                    if (strVaoSoCuList != "")
                        strSQL = strSQL + ", SoVaoSoGCNCu= '" + SqlText(strVaoSoCuList) + "'";
                    else
                        strSQL += ", SoVaoSoGCNCu = null ";
                    if (strPhatHanhCuList != "")
                        strSQL = strSQL + ", SoPhatHanhCu = '" + SqlText(strPhatHanhCuList) + "'";
                    else
                        strSQL += ", SoPhatHanhCu = null ";
                    if (strMDSDCuList != "")
                        strSQL = strSQL + ", MDSDCu = '" + SqlText(strMDSDCuList) + "'";
                    else
                        strSQL += ", MDSDCu = null ";
                    if (strDiaChiCuList != "")
                        strSQL = strSQL + ", DiaChiCu = '" + SqlText(strDiaChiCuList) + "'";
                    else
                        strSQL += ", DiaChiCu = null ";
                    if (strDonViCapCuNew != "")
                        strSQL = strSQL + ", DiaChiChuCu = '" + SqlText(strDonViCapCuNew) + "'";
                    else
                        strSQL += ", DiaChiChuCu = null ";
                    if (strNguoiSdCu != "")
                        strSQL = strSQL + ", NguoiSDCu= '" + SqlText(strNguoiSdCu) + "'";
                    else
                        strSQL += ", NguoiSDCu = null ";
                    if (strNgayCapCuList != "")
                        strSQL = strSQL + ", NgayCapCu= '" + SqlText(strNgayCapCuList) + "'";
                    else
                        strSQL += ", NgayCapCu = null ";
                    if (strHanSuDungCuList != "")
                        strSQL = strSQL + ", HanSuDungCu= '" + SqlText(strHanSuDungCuList) + "'";
                    else
                        strSQL += ", HanSuDungCu = null ";
                    if (strDonViCapCu != "")
                        strSQL = strSQL + ", CoQuanCapCu= '" + SqlText(strDonViCapCu) + "'";
                    else
                        strSQL += ", CoQuanCapCu = null ";
                    if (strMaVachCuList != "")
                        strSQL = strSQL + ", MaVachCu= '" + SqlText(strMaVachCuList) + "'";
                    else
                        strSQL += ", MaVachCu = null ";
                    if (strNamBDLapCu != "")
                        strSQL = strSQL + ", NamThanhLapBDCu= '" + SqlText(strNamBDLapCu) + "'";
                    else
                        strSQL += ", NamThanhLapBDCu = null ";
                        // The ThuaDat row is found by SH_BD/Ma_Thua equal to todc/thuadc.
                        strSQL = strSQL + " Where SH_BD  = " + todc + "  and Ma_Thua = " + thuadc;
                    oProcessData.DoSQL(strSQL);
                }
                MessageBox.Show("Da luu cap nhat tat ca cac thua cu ! ", LIS.Components.GlobalDefining.messCaption);
            }
            else
            {
                // Shown when the user answers No to the confirmation.
                MessageBox.Show("Khong co thong tin thua cu de cap nhat!", LIS.Components.GlobalDefining.messCaption);
            }
        }
        #endregion

        /// <summary>
        /// Runs PrintLyDoTachHop in mode 1; btnHopThua_Click uses mode 0.
        /// </summary>
        private void btnTachThua_Click(object sender, EventArgs e)
        {
            PrintLyDoTachHop(1);
        }

        /// <summary>
        /// Builds a Word document from Template\tachthua.dot for the target pair and opens it. It
        /// gathers owner and certificate text from the first ChuSD/ThuaDat join row and per-row
        /// lines from HopThua, then blanks one set by inttytPrint: 1 blanks the HopThua lines and
        /// names the file "-TachThua-"; 0 blanks ThuaCuTach, SoPhatHanh, LyDo, SoVaoSo, NgayCapCu
        /// and the SoTo/SoThua values and names it "-HopThua-". Remaining empty values become
        /// spaces before the merge fields are filled.
        /// </summary>
        private void PrintLyDoTachHop(int inttytPrint)
        {
            string strTenChuSD2 = "số định danh cá nhân";
            string strTenChuSD = "";
            string strDiaChiCSD = "";
            string strTenNguoiSD2 = "";
            string strTenCBDC = "";
            string strSoNhanKhau = "";
            string strGiayToKemTheo = "";
            string strDiaChiThua = "";
            string strTenChuHo = "";
            string strTenNguoiSD = "";
            string strTuaDe = "";
            string strLyDo = "";
            string strSoPhatHanh = "";
            string strSoVaoSo = "";
            string strNgayCapCu = "";
            string strTenTosChiNganhVP = "";
            string strThuaCuTach = "";
            #region Thong tin ba co quan
            // KinhGui text is a fixed line, then a newline and indent, then tenxa.
            strTenTosChiNganhVP = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + tenxa;
            if ((huyen == "66") || (huyen == "67") || (huyen == "68"))
            {
                strTenTosChiNganhVP = "Chi nhánh Văn phòng Đăng ký đất đai\n         " + tenxa;
            }
            #endregion
            string strSoToBanDo = "";
            string strSoThuaDat = "";
            string strDiaChiCu = "";
            string strSoPhatHanhGCN = "";
            string strSoVaoSoGCN = "";
            string strThuaCu = "";
            string strToCu = "";
            // Joins ChuSD and ThuaDat on Ma_CSD for the target pair within GlobalDefining.strMaXa;
            // only the first returned row is used, and with no row the owner and ThuaDat values
            // stay empty and later become spaces.
            strSQL = "Select * ";
            strSQL += "  from CHuSD a,  ThuaDat b ";
            strSQL += " Where a.Ma_CSD = b.Ma_CSD   ";
            strSQL = strSQL + " and SH_BD = " + todc + " and Ma_Thua = " + thuadc;
			strSQL = strSQL + " and b.Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'  ";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable dt = oProcessData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    System.Data.DataRow csdrow = dt.Rows[0];
                    strTenChuHo = csdrow["Ho_CSD"].ToString() + " " + csdrow["Ten_CSD"].ToString();
                    strTenNguoiSD = csdrow["HO_TEN(V/C)"].ToString().Trim();
                    // Convert.ToBoolean on text accepts only "True" or "False" in any case; an
                    // empty string from a null column throws FormatException, which this method
                    // does not catch.
                    bool chuho =  Convert.ToBoolean(csdrow["ChuHo"].ToString());
                    bool gioitinh = Convert.ToBoolean(csdrow["Gioi_Tinh"].ToString());
                    bool dongchusudung = Convert.ToBoolean(csdrow["DongChuSuDung"].ToString());
                    bool vochong = Convert.ToBoolean(csdrow["VoChong"].ToString());
                    strThuaCuTach = csdrow["ThuaCuTach"].ToString();

                    // Honorifics follow the flags: ChuHo with Gioi_Tinh true gives OngBa "Hộ ông"
                    // and OngBa2 "Bà"; without ChuHo, Gioi_Tinh true gives "Ông", and OngBa2
                    // becomes "Bà" when DongChuSuDung is true or "Họ tên vợ: Bà" otherwise.
                    // Gioi_Tinh false swaps each to the opposite form.
                    if (chuho)
                    {
                        if (gioitinh)
                        {
                            strTenChuSD = "Hộ ông";
                            strTenCBDC = "Bà";
                        }
                        else
                        {
                            strTenChuSD = "Hộ bà";
                            strTenCBDC = "Ông";
                        }
                    }
                    else
                    {
                        if (gioitinh)
                            strTenChuSD = "Ông";
                        else
                            strTenChuSD = "Bà";

                        if (dongchusudung)
                        {
                            if (System.Convert.ToBoolean(csdrow["Gioi_Tinh"].ToString()))
                                strTenCBDC = "Bà";
                            else
                                strTenCBDC = "Ông";
                        }
                        else
                        {
                            if (gioitinh)
                                strTenCBDC = "Họ tên vợ: Bà";
                            else
                                strTenCBDC = "Họ tên chồng: Ông";
                        }
                    }

                    // Ma_DTSD other than "1" blanks the honorifics and strTenNguoiSD2, but
                    // strTenNguoiSD2 is rebuilt whenever HO_TEN(V/C) is filled, and strTenCBDC can
                    // be set again in the next block.
                    if (csdrow["Ma_DTSD"].ToString() != "1")
                    {
                        strTenChuSD = "";
                        strTenCBDC = "";
                        strTenNguoiSD2 = "";
                    }

                    // With a second name present and DongChuSuDung false, a ChuHo owner gets the
                    // spouse wording for OngBa2, replacing the plain "Bà"/"Ông" chosen above.
                    if (strTenNguoiSD != "")
                    {
                        if (!dongchusudung)
                        {
                            if (System.Convert.ToBoolean(csdrow["ChuHo"].ToString()))
                            {
                                if (gioitinh)
                                    strTenCBDC = "Họ tên vợ: Bà";
                                else
                                    strTenCBDC = "Họ tên chồng: Ông";
                            }
                        }
                    }
                    
                    //cmnd
                    strTenChuSD2 = "Sinh năm: ";
                    // NamSinh text is "Sinh năm: " plus Nam_Sinh, or twelve spaces when blank,
                    // followed by the document type, number, issue date and issuer when So_CMND is
                    // present.
                    if (csdrow["Nam_Sinh"].ToString().Trim() != "")
                        strTenChuSD2 += csdrow["Nam_Sinh"].ToString();
                    else
                        strTenChuSD2 += "            ";
                    if (csdrow["So_CMND"].ToString().Trim() != "")
                    {
                        strTenChuSD2 = strTenChuSD2+ "     " + csdrow["LoaiGiayTo1"].ToString().Trim() + " số: " + csdrow["So_CMND"].ToString().Trim();
                        if (csdrow["Ngay_Cap"].ToString().Trim() != "")
                        {
                            strTenChuSD2 = strTenChuSD2 + ", cấp ngày " + csdrow["Ngay_Cap"].ToString().Trim();
                        }
                        if (csdrow["Cap_Tai"].ToString().Trim() != "")
                        {
                            // strSQL is used here only to hold the Cap_Tai text while the issuer
                            // phrase is built.
                            strSQL = csdrow["Cap_Tai"].ToString().Trim();
                            // For type "CMND" the issuer phrase depends on the upper-cased
                            // Cap_Tai: the two spellings of TP. HỒ CHÍ MINH get " nơi cấp: Công an
                            // ", the other four listed city names get " nơi cấp: Công an thành phố
                            // ", and any other text gets " nơi cấp: Công an tỉnh ". Example: "Hà
                            // Nội" upper-cases to "HÀ NỘI" and yields " nơi cấp: Công an thành phố
                            // Hà Nội".
                            if (csdrow["LoaiGiayTo1"].ToString().Trim() == "CMND")
                            {
                                if (strSQL.ToUpper() != "TP.HỒ CHÍ MINH" && strSQL.ToUpper() != "TP. HỒ CHÍ MINH" && strSQL.ToUpper() != "HÀ NỘI" && strSQL.ToUpper() != "HẢI PHÒNG" && strSQL.ToUpper() != "ĐÀ NẴNG" && strSQL.ToUpper() != "CẦN THƠ")
                                {
                                    strSQL = " nơi cấp: Công an tỉnh " + strSQL;
                                }
                                else
                                {
                                    if (strSQL.ToUpper() != "TP.HỒ CHÍ MINH" && strSQL.ToUpper() != "TP. HỒ CHÍ MINH")
                                    {
                                        strSQL = " nơi cấp: Công an thành phố " + strSQL;
                                    }
                                    else
                                    {
                                        strSQL = " nơi cấp: Công an " + strSQL;
                                    }
                                }
                            }
                            else
                            {
                                strSQL = ", nơi cấp: " + strSQL;
                            }
                            strTenChuSD2 = strTenChuSD2 + ", " + strSQL;
                        }
                    }
                    // The second-person block runs only when HO_TEN(V/C) is filled, building
                    // NamSinh2 from NamSinhVC, LoaiGiayTo2, CMNDVC, NgayCapVC and CapTaiVC;
                    // otherwise OngBa2 and NamSinh2 are emptied.
                    if (strTenNguoiSD != "")
                    {
                        strTenNguoiSD2 = "Sinh năm: ";
                        if (csdrow["NamSinhVC"].ToString().Trim() != "")
                            strTenNguoiSD2 += csdrow["NamSinhVC"].ToString().Trim();
                        else
                            strTenNguoiSD2 += "            ";
                        if (csdrow["CMNDVC"].ToString().Trim() != "")
                        {
                            if (csdrow["CMNDVC"].ToString().Trim() != "")
                            {
                                strTenNguoiSD2 = strTenNguoiSD2+ "     " + csdrow["LoaiGiayTo2"].ToString().Trim() + " số: " + csdrow["CMNDVC"].ToString().Trim();
                                if (csdrow["NgayCapVC"].ToString().Trim() != "")
                                {
                                    strTenNguoiSD2 = strTenNguoiSD2 + ", cấp ngày " + csdrow["NgayCapVC"].ToString().Trim();
                                }
                                if (csdrow["CapTaiVC"].ToString().Trim() != "")
                                {
                                    // Same issuer rules as for Cap_Tai, applied to CapTaiVC and
                                    // LoaiGiayTo2.
                                    strSQL = csdrow["CapTaiVC"].ToString().Trim();
                                        if (csdrow["LoaiGiayTo2"].ToString().Trim() == "CMND")
                                        {
                                            if (strSQL.ToUpper() != "TP.HỒ CHÍ MINH" && strSQL.ToUpper() != "TP. HỒ CHÍ MINH" && strSQL.ToUpper() != "HÀ NỘI" && strSQL.ToUpper() != "HẢI PHÒNG" && strSQL.ToUpper() != "ĐÀ NẴNG" && strSQL.ToUpper() != "CẦN THƠ")
                                            {
                                                strSQL = " nơi cấp: Công an tỉnh " + strSQL;
                                            }
                                            else
                                            {
                                                if (strSQL.ToUpper() != "TP.HỒ CHÍ MINH" && strSQL.ToUpper() != "TP. HỒ CHÍ MINH")
                                                {
                                                    strSQL = " nơi cấp: Công an thành phố " + strSQL;
                                                }
                                                else
                                                {
                                                    strSQL = " nơi cấp: Công an " + strSQL;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            strSQL = " nơi cấp: " + strSQL;
                                        }
                                        strTenNguoiSD2 = strTenNguoiSD2 + ", " + strSQL;
                                }
                            }
                            else
                            {
                                strTenNguoiSD2 = strTenNguoiSD2+ "     " + csdrow["LoaiGiayTo2"].ToString().Trim() + " số: ";
                            }
                        }
                        else
                        {
                            strTenNguoiSD2 = strTenNguoiSD2+ "     " + csdrow["LoaiGiayTo2"].ToString().Trim() + " số: ";
                        }
                        if (csdrow["NamSinhVC"].ToString().Trim() != "")
                        {
                            if (!dongchusudung)
                            {
                                if (gioitinh)
                                    strSoNhanKhau = "Vợ: ";
                                else
                                    strSoNhanKhau = "Chồng: ";
                            }
                            else
                                strSoNhanKhau = "Địa chỉ đồng chủ sử dụng: ";
                        }

                        if (csdrow["DiaChiVC"].ToString() != csdrow["Dia_Chi"].ToString())
                            strSoNhanKhau += csdrow["DiaChiVC"].ToString();
                    }
                    else
                    {
                        // No second person: OngBa2 and NamSinh2 are emptied here and so are later
                        // filled with spaces.
                        strTenCBDC = "";
                        strSoNhanKhau = "";
                        strTenNguoiSD2 = "";
                    }

                    // Owner address uses Dia_danhO when usable, prefixed by SoNha and followed by
                    // diachi; a blank value or "xâm canh" (compared lower-cased) falls back to
                    // Dia_Chi as stored. Example: SoNha "12" and Dia_danhO "X" give "12, X, "
                    // followed by diachi.
                    string strDiaDanh;
					strDiaDanh = csdrow["Dia_danhO"].ToString();
					if (strDiaDanh.ToLower() == "xâm canh" || strDiaDanh.Trim() == "")
						strDiaDanh = csdrow["Dia_Chi"].ToString();
					else
					{
						if (csdrow["SoNha"].ToString() != "")
							strDiaDanh = csdrow["SoNha"].ToString() + ", " + strDiaDanh;

						strDiaDanh = strDiaDanh + ", " + diachi;
					}

					strDiaChiCSD = strDiaDanh;
					// A non-empty DiaChiVC is appended only when HO_TEN(V/C) is filled, on a new
					// line when it differs from the owner address, labelled for DongChuSuDung or
					// else by Gioi_Tinh.
					if (csdrow["DiaChiVC"].ToString().Trim() != "")
					{
						strDiaDanh = csdrow["DiaChiVC"].ToString().Trim();
						if (strTenNguoiSD.Trim() != "")
						{
                            if (strDiaChiCSD != strDiaDanh)
                            {
                                strDiaChiCSD += "\n";
                            }
							if (dongchusudung)
								strDiaChiCSD = strDiaChiCSD + "        Địa chỉ đồng chủ sử dụng: " + strDiaDanh;
							else
							{
								if (gioitinh)
									strDiaChiCSD = strDiaChiCSD + "        Địa chỉ vợ: " + strDiaDanh;
								else
									strDiaChiCSD = strDiaChiCSD + "        Địa chỉ chồng: " + strDiaDanh;
							}
						}
					}
                    //Thua dat
                    if (csdrow["Dia_danh"].ToString() != "")
                        strDiaChiThua = csdrow["Dia_danh"].ToString().Trim() + ", " + diachi;
                    else
                        strDiaChiThua = diachi;

                    // ToCu, ThuaCu and the certificate values come from the joined ChuSD/ThuaDat
                    // row; ToCu and ThuaCu fill SoTo and SoThua in mode 1.
                    strToCu = csdrow["ToCu"].ToString().Trim();
					strThuaCu = csdrow["ThuaCu"].ToString().Trim();
					strLyDo = csdrow["LyDo"].ToString().Trim();
					strSoPhatHanh = csdrow["SoPhatHanhCu"].ToString().Trim();
					strSoVaoSo = csdrow["SoVaoSoGCNCu"].ToString().Trim();
					strNgayCapCu = csdrow["NgayCapCu"].ToString().Trim();
					strGiayToKemTheo = csdrow["GiayToKemTheo"].ToString().Trim();
                }
            }

            #region Thong tin thua dat can hop
            // HopThua rows for the target, sorted as text rather than with val(), so ToCu "10"
            // comes before "9" in the document.
            strSQL = "Select * from HopThua Where ";
            strSQL = strSQL + " ToBanDo = " + todc + " and ThuaSo = " + thuadc;
            strSQL += " order by ToCu, ThuaCu ";
            oProcessData.ConnectDB(strSQL);

            int demt = 0;
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable dt = oProcessData.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in dt.Rows)
                    {
                        if (demt == 0)
                        {
                            strSoToBanDo = r["ToCu"].ToString().Trim();
                            strSoThuaDat = r["ThuaCu"].ToString().Trim();
                            strDiaChiCu = r["DiaChi"].ToString().Trim();
                            strSoPhatHanhGCN = r["SoPhatHanh"].ToString().Trim();
                            strSoVaoSoGCN = r["SoVaoSo"].ToString().Trim();
                        }
                        else
                        {
                            strSoToBanDo = strSoToBanDo + "\n" + r["ToCu"].ToString().Trim();
                            strSoThuaDat = strSoThuaDat + "\n" + r["ThuaCu"].ToString().Trim();
                            strDiaChiCu = strDiaChiCu + "\n" + r["DiaChi"].ToString().Trim();
                            strSoPhatHanhGCN = strSoPhatHanhGCN + "\n" + r["SoPhatHanh"].ToString().Trim();
                            strSoVaoSoGCN = strSoVaoSoGCN + "\n" + r["SoVaoSo"].ToString().Trim();
                        }
                        demt++;
                    }
                }
            }
            #endregion
            
			// The file name is strMaXa, the mode word, todc and thuadc joined with "-".
			if (inttytPrint == 1)
			{
				strTuaDe = LIS.Components.GlobalDefining.strMaXa + "-TachThua-" + todc + "-" + thuadc;
			}
			else
			{
				strTuaDe = LIS.Components.GlobalDefining.strMaXa + "-HopThua-" + todc + "-" + thuadc;
			}

			// Output folder is the startup folder, then strMaXa, then strMaXa + "DonDangKy", then
			// strMaXa + "-" + todc; CreateDirectory below also makes any missing parent folders.
			string strDienDiaChinh = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "DonDangKy\\" + LIS.Components.GlobalDefining.strMaXa + "-" + todc;

			if (!(System.IO.Directory.Exists(strDienDiaChinh)))
			{
			    System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(strDienDiaChinh);
			}
			string strMaKinh1 = todc;
			string strMaThua1 = thuadc;
			// Mode 1 blanks the HopThua lines; mode 0 blanks strMaKinh1/strMaThua1, which fill
			// SoTo/SoThua in that mode, and the ThuaDat certificate values.
			if (inttytPrint == 1)
			{
				strSoToBanDo = "  ";
				strSoThuaDat = "  ";
				strDiaChiCu = "  ";
				strSoPhatHanhGCN = "   ";
				strSoVaoSoGCN = "  ";
			}
			else
			{
				strMaKinh1 = "    ";
				strMaThua1 = "     ";
				strThuaCuTach = "          ";
				strSoPhatHanh = "              ";
				strLyDo = "             ";
				strSoVaoSo = "                       ";
                strNgayCapCu = "              ";
			}
			#region Doi tat kich thuoc
			// Every value still empty is replaced with spaces, so the text typed over each merge
			// field is never empty.
			if (strTenCBDC == "")
				strTenCBDC = "          ";
			if (strSoPhatHanh == "")
				strSoPhatHanh = "                            ";
			if (strSoVaoSo == "")
				strSoVaoSo = "              ";
			if (strTenNguoiSD == "")
				strTenNguoiSD = "        ";
			if (strThuaCuTach == "")
				strThuaCuTach = "          ";
			if (strGiayToKemTheo == "")
				strGiayToKemTheo = "  ";
			if (strTenNguoiSD2 == "")
				strTenNguoiSD2 = "   ";
			if (strLyDo == "")
				strLyDo = "   ";
			if (strNgayCapCu == "")
				strNgayCapCu = "              ";
			if (strSoToBanDo == "")
				strSoToBanDo = "        ";
			if (strSoThuaDat == "")
				strSoThuaDat = "        ";
			if (strToCu == "")
				strToCu = "        ";
			if (strThuaCu == "")
				strThuaCu = "        ";
			if (strDiaChiCu == "")
				strDiaChiCu = "       ";
			if (strSoPhatHanhGCN == "")
				strSoPhatHanhGCN = "       ";
			if (strSoVaoSoGCN == "")
				strSoVaoSoGCN = "        ";
			if (strMaKinh1 == "")
				strMaKinh1 = "        ";
			if (strMaThua1 == "")
				strMaThua1 = "        ";
            #endregion

            #region Xu ly thong tin tai file mau
			// Word runs hidden; Documents.Add with the template path below makes a new document
			// based on it, so the .dot file itself is not changed.
			oWord = new Word.Application();
			oWordDoc = new Word.Document();

			oWord.Visible = false;
			oWordDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
			// Both modes use this one template; they differ only in the values typed into its
			// fields.
			object strFileName = System.Windows.Forms.Application.StartupPath + "\\Template\\tachthua.dot";
			oWordDoc = oWord.Documents.Add(ref strFileName, ref oMissing, ref oMissing, ref oMissing);
			// Each recognised merge field is selected and typed over with its value, which
			// replaces the field in the document; a field name with no matching branch stays in
			// place.
			foreach (Word.Field myMergeField in oWordDoc.Fields)
			{
				// rngFieldCode.Text is the field code, not its displayed result, which is why the
				// MERGEFIELD prefix can be tested.
				Word.Range rngFieldCode = myMergeField.Code;
				String fieldText = rngFieldCode.Text;
				// ONLY GETTING THE MAILMERGE FIELDS
				if (fieldText.StartsWith(" MERGEFIELD"))
				{
					// The field name starts at the 11th character and ends before the first switch
					Int32 endMerge = fieldText.IndexOf("\\");
					// Worked example: the code " MERGEFIELD HoTen \* MERGEFORMAT " has a
					// backslash, so the name is the text from index 11 up to it, " HoTen ",
					// trimmed to "HoTen"; the code " MERGEFIELD nam " has none, so everything from
					// index 11 on is taken and trimmed to "nam".
					Int32 fieldNameLength = fieldText.Length - 11;
                    String fieldName;
					if (endMerge == -1)
					{
						fieldName = fieldText.Substring(11, fieldNameLength);
					}
						// FOUND SWITCHES
					else
					{
						fieldNameLength = endMerge - 11;
						fieldName = fieldText.Substring(11, fieldNameLength);
					}
					// THE FIELDNAME IS ACTUALLY THE TEXT OF THE MAILMERGE FIELD
					fieldName = fieldName.Trim();
					// THE PROGRAM LOOKS FOR FIELD WITH THE SPECIFIC NAME
					// AND REPLACES IT WITH THE TEXT FROM THE CONTROL
					if (fieldName == "KinhGui")
					{
						// Select followed by Selection.TypeText replaces the selected field with
						// the text.
						myMergeField.Select();
						oWord.Selection.TypeText(strTenTosChiNganhVP);
					}
					if (fieldName == "OngBa")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strTenChuSD);
					}
					if (fieldName == "HoTen")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strTenChuHo.ToUpper());
					}
					if (fieldName == "NamSinh")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strTenChuSD2);
					}
					if (fieldName == "DiaChiCSD")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strDiaChiCSD);
					}
					if (fieldName == "OngBa2")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strTenCBDC);
					}
					if (fieldName == "HoTen2")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strTenNguoiSD.ToUpper());
					}
					if (fieldName == "NamSinh2")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strTenNguoiSD2);
					}
					// SoThua and SoTo take different values per mode: strMaThua1/strMaKinh1 in
					// mode 0, the ThuaDat ThuaCu/ToCu in mode 1.
					if (inttytPrint == 0)
					{
						if (fieldName == "SoThua")
						{
							myMergeField.Select();
							oWord.Selection.TypeText(strMaThua1);
						}
						if (fieldName == "SoTo")
						{
							myMergeField.Select();
							oWord.Selection.TypeText(strMaKinh1);
						}
					}
					else
					{
						if (fieldName == "SoThua")
						{
							myMergeField.Select();
							oWord.Selection.TypeText(strThuaCu);
						}
						if (fieldName == "SoTo")
						{
							myMergeField.Select();
							oWord.Selection.TypeText(strToCu);
						}
					}
					if (fieldName == "DiaChiDat")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strDiaChiThua);
					}
					// The ToCu and ThuaCu fields use toc/thuac, the list row last selected, not
					// the ThuaDat values.
					if (fieldName == "ToCu")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(toc);
					}
					if (fieldName == "ThuaCu")
					{
						myMergeField.Select();
                        oWord.Selection.TypeText(thuac);
					}
					if (fieldName == "GiayToKemTheo")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strGiayToKemTheo);
					}
					if (fieldName == "LyDo")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strLyDo);
					}
					if (fieldName == "SoPhatHanh")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strSoPhatHanh);
					}
					if (fieldName == "SoVaoSo")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strSoVaoSo);
					}
					if (fieldName == "NgayCapGCN")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strNgayCapCu);
					}
					if (fieldName == "SoThuaTach")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strThuaCuTach);
					}
					if (fieldName == "TenXa")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(tenxa);
					}
					if (fieldName == "ToBanDo")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strSoToBanDo);
					}
					if (fieldName == "ThuaDat")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strSoThuaDat);
					}
					if (fieldName == "DiaChi")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strDiaChiCu);
					}
					if (fieldName == "SoPhatHanhGCN")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strSoPhatHanhGCN);
					}
					if (fieldName == "SoVaoSoGCN")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(strSoVaoSoGCN);
					}
					// The "nam" field receives the current year from the local clock.
					if (fieldName == "nam")
					{
						myMergeField.Select();
						oWord.Selection.TypeText(System.DateTime.Now.Year.ToString());
					}
				}
			}
           
			object saveFileFormat;
			object destFile;
			// saveFileFormat and destFile both hold the full .doc path built from the folder and
			// the title.
			saveFileFormat = strDienDiaChinh + "\\" + strTuaDe + ".doc";
			destFile = saveFileFormat;
			// A failed SaveAs is ignored, and closing, quitting and opening the file still run.
			try
			{
				oWordDoc.SaveAs(ref destFile, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
			}
			catch
			{
			}

			((Word._Document)oWordDoc).Close(ref oEndOfDoc, ref oMissing, ref oMissing);

		    oWord.Visible = false;
		    ((Word._Application)oWord).Quit(ref oMissing, ref oMissing, ref oMissing);
		    // Releases both COM references after Word has been told to quit.
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(oWord);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(oWordDoc);
            // Opens the saved file with the program the shell associates with .doc.
            Process pf = System.Diagnostics.Process.Start(strDienDiaChinh + "\\" + strTuaDe + ".doc");
            #endregion
        }

        /// <summary>
        /// Loads the selected row's ToCu/ThuaCu into toc/thuac and the boxes, and leaves add mode
        /// by setting isInsert true. The list has HoverSelection on, so resting the mouse on a row
        /// also selects it and runs this handler, replacing whatever was typed in add mode.
        /// </summary>
        private void lvwThuaDat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwThuaDat.SelectedItems.Count > 0)
            {
                toc = lvwThuaDat.Items[lvwThuaDat.SelectedIndices[0]].Text;
                thuac = lvwThuaDat.Items[lvwThuaDat.SelectedIndices[0]].SubItems[1].Text;
                LoadDataFromDBIndisplay(toc, thuac);
                mode = "update";
                isInsert = true;
            }
        }
        
        #region Dinhnghiakey
        /// <summary>
        /// Enter moves focus along a fixed chain matching TabIndex 1 to 15: ToCu, ThuaCu,
        /// DienTichCu, DienTichThoCu, MucDichSDCu, HanSuDungCu, DiaChiCu, NamThanhLapBDCu,
        /// SoPhatHanhCu, SoVaoSoCu, NgayCapCu, CoQuanCapCu, MaVachCu, ChuSDCu, NoiO, then the save
        /// button; for the copy target it goes ToBanMoi, ThuaSoMoi, then the copy button.
        /// </summary>
        private void txtToCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
               txtThuaCu.Focus();
        }

        private void txtThuaCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDienTichCu.Focus();
        }

        private void txtDienTichCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDienTichThoCu.Focus();
        }

        private void txtDienTichThoCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtMucDichSDCu.Focus();
        }

        private void txtHanSuDungCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDiaChiCu.Focus();
        }

        private void txtDiaChiCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNamThanhLapBDCu.Focus();
        }

        private void txtNgayCapCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtCoQuanCapCu.Focus();
        }
     
        private void txtNamThanhLapBDCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtSoPhatHanhCu.Focus();
        }

        private void txtCoQuanCapCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtMaVachCu.Focus();
        }

        private void txtSoPhatHanhCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtSoVaoSoCu.Focus();
        }

        private void txtSoVaoSoCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNgayCapCu.Focus();
        }

        private void txtMucDichSDCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtHanSuDungCu.Focus();
        }

        private void txtMaVachCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtChuSDCu.Focus();
        }

        private void txtChuSDCu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtNoiO.Focus();
        }

        private void txtNoiO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnLuuThuaDat.Focus();
        }

        private void txtToBanMoi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtThuaSoMoi.Focus();
        }

        private void txtThuaSoMoi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnCapNhatBDMoi.Focus();
        }
        #endregion
       
        /// <summary>
        /// Runs PrintLyDoTachHop in mode 0, which names the file "-HopThua-".
        /// </summary>
        private void btnHopThua_Click(object sender, EventArgs e)
        {
            PrintLyDoTachHop(0);
        }

        /// <summary>
        /// Cancels any key that is not a control key, a digit or ".", and also a "." when the box
        /// already holds one: with "12.5" typed, another "." is dropped. Only typed keys pass
        /// through here, so pasted text is not filtered.
        /// </summary>
        private void NumericOnly(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || (char.IsDigit(e.KeyChar))) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && ((System.Windows.Forms.TextBox)sender).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits and control keys only, with no decimal point; used for txtToBanMoi and
        /// txtThuaSoMoi.
        /// </summary>
        private void NumericOnly1(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || (char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal and turns null into an
        /// empty string: a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// True when every char is a digit, so an empty string also returns true and callers test
        /// for non-empty text first. char.IsDigit accepts any Unicode decimal digit, not only 0 to
        /// 9.
        /// </summary>
        private static bool IsDigitsOnly(string value)
        {
            foreach (char c in value)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// DienTichCu and DienTichThoCu allow one decimal point; the two target boxes below allow
        /// digits only.
        /// </summary>
        private void txtDienTichCu_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericOnly(sender, e);
        }

        private void txtDienTichThoCu_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericOnly(sender, e);
        }

        private void txtToBanMoi_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericOnly1(sender, e);
        }

        private void txtThuaSoMoi_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericOnly1(sender, e);
        }

        #region Check thua tach xem ton tai hay chua
        /// <summary>
        /// True when ThuaDat has a row for the pair within GlobalDefining.strMaXa; no table or no
        /// rows gives false. The pair goes in unquoted, so callers check it is all digits first.
        /// </summary>
        private bool CheckIfExist(string strToThua, string strThua)
        {
            bool result = false;
            strSQL = "select * From ThuaDat Where SH_BD = " + strToThua + " and Ma_Thua = " + strThua;
            strSQL = strSQL + " and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
            oProcessData.ConnectDB(strSQL);
            if (oProcessData.oDataSet.Tables.Count > 0)
            {
                System.Data.DataTable dtb = oProcessData.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                    result = true;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Copies every HopThua row of todc/thuadc into new HopThua rows under the pair typed in
        /// txtToBanMoi/txtThuaSoMoi, which must be digits and must already have a ThuaDat row.
        /// Unlike btnUpdate_Click nothing is merged: each loop pass resets the locals from one row
        /// and inserts it. Running it twice inserts each row twice, since existing rows under the
        /// new pair are not checked.
        /// </summary>
        private void btnCapNhatBDMoi_Click(object sender, EventArgs e)
        {
            string strToCuList = "";
            string strThuaCuList = "";
            string strDiaChiCuList = "";
            string strPhatHanhCuList = "";
            string strVaoSoCuList = "";
            string strNgayCapCuList = "";
            string strHanSuDungCuList = "";
            string strMDSDCuList = "";
            string strDonViCapCu = "";
            string strNamBDLapCu = "";
            string strMaVachCuList = "";
            string strNguoiSdCu = "";
            string strDiaChiChuCu = "";
            double dblDienTichCu = 0;
            double dblDienTich = 0;
            if (todc == string.Empty || thuadc == string.Empty)
            {
                DialogResult r = MessageBox.Show("Vui long chon thua dat muon Cap nhat cho thua dat moi khac !", LIS.Components.GlobalDefining.messCaption);
                return;
            }
            else
            {
                // IsDigitsOnly repeats the check made by NumericOnly1 because that handler only
                // sees typed keys; the pair is written unquoted into both CheckIfExist and the
                // INSERT.
                if (txtToBanMoi.Text.Trim() != "" && txtThuaSoMoi.Text.Trim() != "" && IsDigitsOnly(txtToBanMoi.Text.Trim()) && IsDigitsOnly(txtThuaSoMoi.Text.Trim()))
                {
                    if (CheckIfExist(txtToBanMoi.Text.Trim(), txtThuaSoMoi.Text.Trim()))
                    {
                        strSQL = "Select * from HopThua Where ToBanDo = " + todc + "  and ThuaSo = " + thuadc;
                        strSQL = strSQL + " order by val(ToCu),val(ThuaCu)";
                        oProcessData.ConnectDB(strSQL);
                        if (oProcessData.oDataSet.Tables.Count > 0)
                        {
                            System.Data.DataTable dt = oProcessData.oDataSet.Tables[0];
                            int cot = dt.Rows.Count;
                            foreach (System.Data.DataRow r in dt.Rows)
                            {
                                strToCuList = r["ToCu"].ToString().Trim();
                                strThuaCuList = r["ThuaCu"].ToString().Trim();
                                // Areas are parsed and rounded to one decimal, so a stored "20.06"
                                // is copied as 20.1; an empty or unparsable value is copied as 0.
                                if (r["DienTich"].ToString().Trim() != "")
                                {
                                    bool ok1 = double.TryParse(r["DienTich"].ToString().Trim(), out dblDienTichCu);
                                    dblDienTichCu = Math.Round(dblDienTichCu, 1);
                                }
                                else
                                    dblDienTichCu = 0;
                                if (r["DienTichThoCu"].ToString().Trim() != "")
                                {
                                    double.TryParse(r["DienTichThoCu"].ToString().Trim(), out dblDienTich);
                                    dblDienTich = Math.Round(dblDienTich, 1);
                                }
                                else
                                    dblDienTich = 0;
                                if (r["DiaChi"].ToString().Trim() != "")
                                    strDiaChiCuList = r["DiaChi"].ToString().Trim();
                                else
                                    strDiaChiCuList = "";
                                if (r["SoPhatHanh"].ToString().Trim() != "")
                                    strPhatHanhCuList = r["SoPhatHanh"].ToString().Trim();
                                else
                                    strPhatHanhCuList = "";
                                if (r["SoVaoSo"].ToString().Trim() != "")
                                    strVaoSoCuList = r["SoVaoSo"].ToString().Trim();
                                else
                                    strVaoSoCuList = "";
                                if (r["NgayCap"].ToString().Trim() != "")
                                    strNgayCapCuList = r["NgayCap"].ToString().Trim();
                                else
                                    strNgayCapCuList = "";
                                if (r["HanSuDungCu"].ToString().Trim() != "")
                                    strHanSuDungCuList = r["HanSuDungCu"].ToString().Trim();
                                else
                                    strHanSuDungCuList = "";
                                if (r["MDSDCu"].ToString().Trim() != "")
                                    strMDSDCuList = r["MDSDCu"].ToString().Trim();
                                else
                                    strMDSDCuList = "";
                                if (r["CoQuanCapCu"].ToString().Trim() != "")
                                    strDonViCapCu = r["CoQuanCapCu"].ToString().Trim();
                                else
                                    strDonViCapCu = "";
                                if (r["NamThanhLapBDCu"].ToString().Trim() != "")
                                    strNamBDLapCu = r["NamThanhLapBDCu"].ToString().Trim();
                                else
                                    strNamBDLapCu = "";
                                if (r["MaVachCu"].ToString().Trim() != "")
                                    strMaVachCuList = r["MaVachCu"].ToString().Trim();
                                else
                                    strMaVachCuList = "";
                                if (r["NguoiSDCu"].ToString().Trim() != "")
                                    strNguoiSdCu = r["NguoiSDCu"].ToString().Trim();
                                else
                                    strNguoiSdCu = "";
                                if (r["DiaChiChuCu"].ToString().Trim() != "")
                                    strDiaChiChuCu = r["DiaChiChuCu"].ToString().Trim();
                                else
                                    strDiaChiChuCu = "";

                                // Each row is inserted inside its own try, so a row that throws
                                // shows a message and the loop goes on with the next row.
                                try
                                {
                                    strSQL = "Insert into HopThua(ToBanDo,ThuaSo,ToCu, ThuaCu,DienTich, DiaChi, SoPhatHanh, NgayCap,HanSuDungCu,MDSDCu,CoQuanCapCu,SoVaoSo,DienTichThoCu,NamThanhLapBDCu,MaVachCu,NguoiSDCu,DiaChiChuCu )";
                                    strSQL = strSQL + " Values (" + txtToBanMoi.Text.Trim();
                                    strSQL = strSQL + ", " + txtThuaSoMoi.Text.Trim();
                                    strSQL = strSQL + ", '" + SqlText(strToCuList) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strThuaCuList) + "'";
                                    // Both areas are written through the default double-to-text
                                    // conversion, following the current culture, and quoted.
                                    strSQL = strSQL + " ,'" + dblDienTichCu + "'";
                                    strSQL = strSQL + ", '" + SqlText(strDiaChiCuList) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strPhatHanhCuList) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strNgayCapCuList) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strHanSuDungCuList) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strMDSDCuList) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strDonViCapCu) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strVaoSoCuList) + "'";
                                    strSQL = strSQL + " ,'" + dblDienTich + "'";
                                    strSQL = strSQL + ",'" + SqlText(strNamBDLapCu) + "'";
                                    strSQL = strSQL + " ,'" + SqlText(strMaVachCuList) + "'";
                                    strSQL = strSQL + ", '" + SqlText(strNguoiSdCu) + "'";
                                    strSQL = strSQL + " ,'" + SqlText(strDiaChiChuCu) + "')";
                                    bool ok = oProcessData.DoSQL(strSQL);
                                }
                                catch
                                {
                                    MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", LIS.Components.GlobalDefining.messCaption);
                                }

                            }
                            dt.Dispose();
                            oProcessData.oDataSet.Dispose();
                            // Shown after the loop whenever the query returned a table, including
                            // when it held no rows.
                            MessageBox.Show("Da cap nhat tat ca thong tin thua dat cu nay sang cho To ban do = " + txtToBanMoi.Text.Trim() + " va thua dat = " + txtThuaSoMoi.Text.Trim() + " moi!", LIS.Components.GlobalDefining.messCaption);
                        }
                        else
                        {
                            DialogResult r = MessageBox.Show("Khong co thong tin thua dat cu de cap nhat sang cho to-thua dat moi khac! ", LIS.Components.GlobalDefining.messCaption);
                        }
                    }
                    else
                    {
                        DialogResult r = MessageBox.Show("To ban do = " + txtToBanMoi.Text.Trim() + " va thua dat = " + txtThuaSoMoi.Text.Trim() + " can cap nhat khong ton tai trong co so du lieu.", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    MessageBox.Show("Ban vui Nhap to ban do va thua dat moi can chuyen thong tin thua dat cu sang! ", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only; the Word objects are released inside
            // PrintLyDoTachHop.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. It starts btnUpdate, btnLuuThuaDat, btnXoaThuaDat and btnCapNhatBDMoi
        /// disabled until a load finds rows, hides txtMSHopThua, turns on HoverSelection for the
        /// list and wires each box's KeyDown and the numeric KeyPress handlers. Several Name values
        /// differ from the field names, such as txtNoiO named "txtDiaChiChuCu", which matters only
        /// to code that finds controls by Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel7 = new System.Windows.Forms.GroupBox();
            this.lvwThuaDat = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNoiO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtChuSDCu = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMaVachCu = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNamThanhLapBDCu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDienTichThoCu = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNgayCapCu = new System.Windows.Forms.TextBox();
            this.label126 = new System.Windows.Forms.Label();
            this.txtCoQuanCapCu = new System.Windows.Forms.TextBox();
            this.label127 = new System.Windows.Forms.Label();
            this.txtSoVaoSoCu = new System.Windows.Forms.TextBox();
            this.label121 = new System.Windows.Forms.Label();
            this.txtSoPhatHanhCu = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.txtDiaChiCu = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtHanSuDungCu = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtMucDichSDCu = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDienTichCu = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtToCu = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtThuaCu = new System.Windows.Forms.TextBox();
            this.txtMSHopThua = new System.Windows.Forms.TextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnUpdate = new LIS.Components.MyXPButton();
            this.btnHopThua = new LIS.Components.MyXPButton();
            this.btnXoaThuaDat = new LIS.Components.MyXPButton();
            this.btnLuuThuaDat = new LIS.Components.MyXPButton();
            this.btnThemThuaDat = new LIS.Components.MyXPButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbToThua = new System.Windows.Forms.Label();
            this.txtToBanMoi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtThuaSoMoi = new System.Windows.Forms.TextBox();
            this.btnCapNhatBDMoi = new LIS.Components.MyXPButton();
            this.btnTachThua = new LIS.Components.MyXPButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lvwThuaDat);
            this.panel7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.panel7.Location = new System.Drawing.Point(9, 98);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(140, 357);
            this.panel7.TabIndex = 334;
            this.panel7.TabStop = false;
            this.panel7.Tag = "";
            this.panel7.Text = "DS các thửa hợp";
            // 
            // lvwThuaDat
            // 
            this.lvwThuaDat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwThuaDat.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwThuaDat.FullRowSelect = true;
            this.lvwThuaDat.GridLines = true;
            this.lvwThuaDat.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwThuaDat.HideSelection = false;
            this.lvwThuaDat.HoverSelection = true;
            this.lvwThuaDat.Location = new System.Drawing.Point(6, 16);
            this.lvwThuaDat.MultiSelect = false;
            this.lvwThuaDat.Name = "lvwThuaDat";
            this.lvwThuaDat.Size = new System.Drawing.Size(128, 341);
            this.lvwThuaDat.TabIndex = 22;
            this.lvwThuaDat.UseCompatibleStateImageBehavior = false;
            this.lvwThuaDat.View = System.Windows.Forms.View.Details;
            this.lvwThuaDat.SelectedIndexChanged += new System.EventHandler(this.lvwThuaDat_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Bản đồ";
            this.columnHeader1.Width = 56;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Thửa số";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 72;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNoiO);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtChuSDCu);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtMaVachCu);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtNamThanhLapBDCu);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDienTichThoCu);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtNgayCapCu);
            this.groupBox1.Controls.Add(this.label126);
            this.groupBox1.Controls.Add(this.txtCoQuanCapCu);
            this.groupBox1.Controls.Add(this.label127);
            this.groupBox1.Controls.Add(this.txtSoVaoSoCu);
            this.groupBox1.Controls.Add(this.label121);
            this.groupBox1.Controls.Add(this.txtSoPhatHanhCu);
            this.groupBox1.Controls.Add(this.label120);
            this.groupBox1.Controls.Add(this.txtDiaChiCu);
            this.groupBox1.Controls.Add(this.label49);
            this.groupBox1.Controls.Add(this.txtHanSuDungCu);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.txtMucDichSDCu);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtDienTichCu);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.txtToCu);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.txtThuaCu);
            this.groupBox1.Location = new System.Drawing.Point(156, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 360);
            this.groupBox1.TabIndex = 335;
            this.groupBox1.TabStop = false;
            // 
            // txtNoiO
            // 
            this.txtNoiO.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoiO.ForeColor = System.Drawing.Color.Black;
            this.txtNoiO.Location = new System.Drawing.Point(100, 323);
            this.txtNoiO.Name = "txtDiaChiChuCu";
            this.txtNoiO.Size = new System.Drawing.Size(277, 22);
            this.txtNoiO.TabIndex = 15;
            this.txtNoiO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoiO_KeyDown);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(6, 325);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 18);
            this.label7.TabIndex = 367;
            this.label7.Text = "Địa chỉ chủ cũ";
            // 
            // txtChuSDCu
            // 
            this.txtChuSDCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChuSDCu.ForeColor = System.Drawing.Color.Black;
            this.txtChuSDCu.Location = new System.Drawing.Point(83, 297);
            this.txtChuSDCu.Name = "txtChuSDCu";
            this.txtChuSDCu.Size = new System.Drawing.Size(294, 22);
            this.txtChuSDCu.TabIndex = 14;
            this.txtChuSDCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChuSDCu_KeyDown);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(6, 299);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 18);
            this.label6.TabIndex = 365;
            this.label6.Text = "Chủ sử dụng";
            // 
            // txtMaVachCu
            // 
            this.txtMaVachCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaVachCu.ForeColor = System.Drawing.Color.Black;
            this.txtMaVachCu.Location = new System.Drawing.Point(83, 269);
            this.txtMaVachCu.Name = "txtMaVachCu";
            this.txtMaVachCu.Size = new System.Drawing.Size(294, 22);
            this.txtMaVachCu.TabIndex = 13;
            this.txtMaVachCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaVachCu_KeyDown);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(6, 271);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 18);
            this.label5.TabIndex = 363;
            this.label5.Text = "Mã vạch cũ";
            // 
            // txtNamThanhLapBDCu
            // 
            this.txtNamThanhLapBDCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNamThanhLapBDCu.ForeColor = System.Drawing.Color.Black;
            this.txtNamThanhLapBDCu.Location = new System.Drawing.Point(102, 160);
            this.txtNamThanhLapBDCu.Name = "txtNamThanhLapBDCu";
            this.txtNamThanhLapBDCu.Size = new System.Drawing.Size(275, 22);
            this.txtNamThanhLapBDCu.TabIndex = 8;
            this.txtNamThanhLapBDCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNamThanhLapBDCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNamThanhLapBDCu_KeyDown);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(6, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 23);
            this.label4.TabIndex = 361;
            this.label4.Text = "Năm TL Bản đồ cũ";
            // 
            // txtDienTichThoCu
            // 
            this.txtDienTichThoCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienTichThoCu.ForeColor = System.Drawing.Color.Black;
            this.txtDienTichThoCu.Location = new System.Drawing.Point(273, 43);
            this.txtDienTichThoCu.Name = "txtDienTichThoCu";
            this.txtDienTichThoCu.Size = new System.Drawing.Size(104, 22);
            this.txtDienTichThoCu.TabIndex = 4;
            this.txtDienTichThoCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDienTichThoCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDienTichThoCu_KeyDown);
            this.txtDienTichThoCu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDienTichThoCu_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(194, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 15);
            this.label3.TabIndex = 359;
            this.label3.Text = "Diện tích thổ";
            // 
            // txtNgayCapCu
            // 
            this.txtNgayCapCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNgayCapCu.ForeColor = System.Drawing.Color.Black;
            this.txtNgayCapCu.Location = new System.Drawing.Point(273, 214);
            this.txtNgayCapCu.Name = "txtNgayCap";
            this.txtNgayCapCu.Size = new System.Drawing.Size(104, 22);
            this.txtNgayCapCu.TabIndex = 11;
            this.txtNgayCapCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNgayCapCu_KeyDown);
            // 
            // label126
            // 
            this.label126.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label126.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label126.Location = new System.Drawing.Point(208, 218);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(59, 18);
            this.label126.TabIndex = 357;
            this.label126.Text = "Ngày cấp";
            // 
            // txtCoQuanCapCu
            // 
            this.txtCoQuanCapCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanCapCu.ForeColor = System.Drawing.Color.Black;
            this.txtCoQuanCapCu.Location = new System.Drawing.Point(83, 241);
            this.txtCoQuanCapCu.Name = "txtCoQuanCapCu";
            this.txtCoQuanCapCu.Size = new System.Drawing.Size(294, 22);
            this.txtCoQuanCapCu.TabIndex = 12;
            this.txtCoQuanCapCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCoQuanCapCu_KeyDown);
            // 
            // label127
            // 
            this.label127.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label127.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label127.Location = new System.Drawing.Point(6, 243);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(88, 18);
            this.label127.TabIndex = 355;
            this.label127.Text = "Cơ quan cấp";
            // 
            // txtSoVaoSoCu
            // 
            this.txtSoVaoSoCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoVaoSoCu.ForeColor = System.Drawing.Color.Black;
            this.txtSoVaoSoCu.Location = new System.Drawing.Point(102, 214);
            this.txtSoVaoSoCu.Name = "txtSoVaoSo";
            this.txtSoVaoSoCu.Size = new System.Drawing.Size(100, 22);
            this.txtSoVaoSoCu.TabIndex = 10;
            this.txtSoVaoSoCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSoVaoSoCu_KeyDown);
            // 
            // label121
            // 
            this.label121.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label121.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label121.Location = new System.Drawing.Point(6, 218);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(92, 18);
            this.label121.TabIndex = 353;
            this.label121.Text = "Số vào sổ GCN";
            // 
            // txtSoPhatHanhCu
            // 
            this.txtSoPhatHanhCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoPhatHanhCu.ForeColor = System.Drawing.Color.Black;
            this.txtSoPhatHanhCu.Location = new System.Drawing.Point(83, 188);
            this.txtSoPhatHanhCu.Name = "txtSoPhatHanh";
            this.txtSoPhatHanhCu.Size = new System.Drawing.Size(294, 22);
            this.txtSoPhatHanhCu.TabIndex = 9;
            this.txtSoPhatHanhCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSoPhatHanhCu_KeyDown);
            // 
            // label120
            // 
            this.label120.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label120.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label120.Location = new System.Drawing.Point(6, 190);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(90, 18);
            this.label120.TabIndex = 351;
            this.label120.Text = "Số phát hành";
            // 
            // txtDiaChiCu
            // 
            this.txtDiaChiCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChiCu.ForeColor = System.Drawing.Color.Black;
            this.txtDiaChiCu.Location = new System.Drawing.Point(83, 128);
            this.txtDiaChiCu.Name = "txtDiaChi";
            this.txtDiaChiCu.Size = new System.Drawing.Size(294, 22);
            this.txtDiaChiCu.TabIndex = 7;
            this.txtDiaChiCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiaChiCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiaChiCu_KeyDown);
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label49.Location = new System.Drawing.Point(6, 128);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(66, 23);
            this.label49.TabIndex = 349;
            this.label49.Text = "Địa chỉ đất";
            // 
            // txtHanSuDungCu
            // 
            this.txtHanSuDungCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHanSuDungCu.ForeColor = System.Drawing.Color.Black;
            this.txtHanSuDungCu.Location = new System.Drawing.Point(83, 101);
            this.txtHanSuDungCu.Name = "txtHanSuDungCu";
            this.txtHanSuDungCu.Size = new System.Drawing.Size(294, 22);
            this.txtHanSuDungCu.TabIndex = 6;
            this.txtHanSuDungCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHanSuDungCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHanSuDungCu_KeyDown);
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label47.Location = new System.Drawing.Point(6, 101);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(80, 23);
            this.label47.TabIndex = 346;
            this.label47.Text = "Hạn sử dụng";
            // 
            // txtMucDichSDCu
            // 
            this.txtMucDichSDCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMucDichSDCu.ForeColor = System.Drawing.Color.Black;
            this.txtMucDichSDCu.Location = new System.Drawing.Point(83, 70);
            this.txtMucDichSDCu.Name = "txtMDSDCu";
            this.txtMucDichSDCu.Size = new System.Drawing.Size(294, 22);
            this.txtMucDichSDCu.TabIndex = 5;
            this.txtMucDichSDCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMucDichSDCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMucDichSDCu_KeyDown);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(6, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 18);
            this.label9.TabIndex = 344;
            this.label9.Text = "Mục đích SD";
            // 
            // txtDienTichCu
            // 
            this.txtDienTichCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienTichCu.ForeColor = System.Drawing.Color.Black;
            this.txtDienTichCu.Location = new System.Drawing.Point(83, 42);
            this.txtDienTichCu.Name = "txtDienTichCu";
            this.txtDienTichCu.Size = new System.Drawing.Size(104, 22);
            this.txtDienTichCu.TabIndex = 3;
            this.txtDienTichCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDienTichCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDienTichCu_KeyDown);
            this.txtDienTichCu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDienTichCu_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(6, 45);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 15);
            this.label28.TabIndex = 343;
            this.label28.Text = "Diện tích";
            // 
            // txtToCu
            // 
            this.txtToCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtToCu.ForeColor = System.Drawing.Color.Black;
            this.txtToCu.Location = new System.Drawing.Point(83, 15);
            this.txtToCu.Name = "txtToCu";
            this.txtToCu.Size = new System.Drawing.Size(104, 22);
            this.txtToCu.TabIndex = 1;
            this.txtToCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtToCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToCu_KeyDown);
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label48.Location = new System.Drawing.Point(6, 17);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(67, 23);
            this.label48.TabIndex = 326;
            this.label48.Text = "Tờ bản đồ";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label26.Location = new System.Drawing.Point(194, 17);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(73, 23);
            this.label26.TabIndex = 325;
            this.label26.Text = "Thửa số mới";
            // 
            // txtThuaCu
            // 
            this.txtThuaCu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThuaCu.ForeColor = System.Drawing.Color.Black;
            this.txtThuaCu.Location = new System.Drawing.Point(273, 15);
            this.txtThuaCu.Name = "txtThuaCu";
            this.txtThuaCu.Size = new System.Drawing.Size(104, 22);
            this.txtThuaCu.TabIndex = 2;
            this.txtThuaCu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtThuaCu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtThuaCu_KeyDown);
            // 
            // txtMSHopThua
            // 
            this.txtMSHopThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMSHopThua.ForeColor = System.Drawing.Color.Black;
            this.txtMSHopThua.Location = new System.Drawing.Point(229, 77);
            this.txtMSHopThua.Name = "txtMSHopThua";
            this.txtMSHopThua.Size = new System.Drawing.Size(55, 22);
            this.txtMSHopThua.TabIndex = 358;
            this.txtMSHopThua.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMSHopThua.Visible = false;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.SteelBlue;
            this.panel13.Controls.Add(this.btnUpdate);
            this.panel13.Controls.Add(this.btnHopThua);
            this.panel13.Controls.Add(this.btnXoaThuaDat);
            this.panel13.Controls.Add(this.btnLuuThuaDat);
            this.panel13.Controls.Add(this.btnThemThuaDat);
            this.panel13.Location = new System.Drawing.Point(1, 461);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(554, 38);
            this.panel13.TabIndex = 352;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnUpdate.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnUpdate.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnUpdate.Location = new System.Drawing.Point(182, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(160, 26);
            this.btnUpdate.TabIndex = 18;
            this.btnUpdate.Text = "Cập nhật vào bảng Thửa đất";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnHopThua
            // 
            this.btnHopThua.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnHopThua.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnHopThua.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnHopThua.Location = new System.Drawing.Point(352, 5);
            this.btnHopThua.Name = "btnHopThua";
            this.btnHopThua.Size = new System.Drawing.Size(100, 26);
            this.btnHopThua.TabIndex = 19;
            this.btnHopThua.Text = "Đơn hợp thửa";
            this.btnHopThua.UseVisualStyleBackColor = true;
            this.btnHopThua.Click += new System.EventHandler(this.btnHopThua_Click);
            // 
            // btnXoaThuaDat
            // 
            this.btnXoaThuaDat.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnXoaThuaDat.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnXoaThuaDat.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnXoaThuaDat.Enabled = false;
            this.btnXoaThuaDat.ForeColor = System.Drawing.Color.Red;
            this.btnXoaThuaDat.Location = new System.Drawing.Point(458, 4);
            this.btnXoaThuaDat.Name = "btnXoaThuaDat";
            this.btnXoaThuaDat.Size = new System.Drawing.Size(80, 27);
            this.btnXoaThuaDat.TabIndex = 20;
            this.btnXoaThuaDat.Text = "Xóa";
            this.btnXoaThuaDat.UseVisualStyleBackColor = true;
            this.btnXoaThuaDat.Click += new System.EventHandler(this.btnXoaThuaDat_Click);
            // 
            // btnLuuThuaDat
            // 
            this.btnLuuThuaDat.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnLuuThuaDat.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnLuuThuaDat.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnLuuThuaDat.Enabled = false;
            this.btnLuuThuaDat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLuuThuaDat.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnLuuThuaDat.Location = new System.Drawing.Point(96, 3);
            this.btnLuuThuaDat.Name = "btnLuuThuaDat";
            this.btnLuuThuaDat.Size = new System.Drawing.Size(80, 27);
            this.btnLuuThuaDat.TabIndex = 17;
            this.btnLuuThuaDat.Text = "Lưu";
            this.btnLuuThuaDat.UseVisualStyleBackColor = true;
            this.btnLuuThuaDat.Click += new System.EventHandler(this.btnLuuThuaDat_Click);
            // 
            // btnThemThuaDat
            // 
            this.btnThemThuaDat.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnThemThuaDat.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnThemThuaDat.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnThemThuaDat.Location = new System.Drawing.Point(12, 3);
            this.btnThemThuaDat.Name = "btnThemThuaDat";
            this.btnThemThuaDat.Size = new System.Drawing.Size(80, 27);
            this.btnThemThuaDat.TabIndex = 16;
            this.btnThemThuaDat.Text = "Thêm";
            this.btnThemThuaDat.UseVisualStyleBackColor = true;
            this.btnThemThuaDat.Click += new System.EventHandler(this.btnThemThuaDat_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(9, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 354;
            this.label1.Text = "1. TÁCH THỬA";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.SteelBlue;
            this.label2.Location = new System.Drawing.Point(9, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 18);
            this.label2.TabIndex = 355;
            this.label2.Text = "2. HỢP THỬA";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(1, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 7);
            this.panel1.TabIndex = 491;
            // 
            // lbToThua
            // 
            this.lbToThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToThua.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbToThua.Location = new System.Drawing.Point(9, 6);
            this.lbToThua.Name = "lbToThua";
            this.lbToThua.Size = new System.Drawing.Size(457, 23);
            this.lbToThua.TabIndex = 492;
            this.lbToThua.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtToBanMoi
            // 
            this.txtToBanMoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtToBanMoi.ForeColor = System.Drawing.Color.Black;
            this.txtToBanMoi.Location = new System.Drawing.Point(73, 503);
            this.txtToBanMoi.Name = "txtToBanMoi";
            this.txtToBanMoi.Size = new System.Drawing.Size(76, 22);
            this.txtToBanMoi.TabIndex = 23;
            this.txtToBanMoi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtToBanMoi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToBanMoi_KeyDown);
            this.txtToBanMoi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtToBanMoi_KeyPress);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(12, 505);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 23);
            this.label8.TabIndex = 496;
            this.label8.Text = "Tờ bản đồ mới";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(162, 506);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 15);
            this.label10.TabIndex = 495;
            this.label10.Text = "Thửa số mới";
            // 
            // txtThuaSoMoi
            // 
            this.txtThuaSoMoi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThuaSoMoi.ForeColor = System.Drawing.Color.Black;
            this.txtThuaSoMoi.Location = new System.Drawing.Point(241, 504);
            this.txtThuaSoMoi.Name = "txtThuaSoMoi";
            this.txtThuaSoMoi.Size = new System.Drawing.Size(82, 22);
            this.txtThuaSoMoi.TabIndex = 24;
            this.txtThuaSoMoi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtThuaSoMoi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtThuaSoMoi_KeyDown);
            this.txtThuaSoMoi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThuaSoMoi_KeyPress);
            // 
            // btnCapNhatBDMoi
            // 
            this.btnCapNhatBDMoi.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnCapNhatBDMoi.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCapNhatBDMoi.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCapNhatBDMoi.Enabled = false;
            this.btnCapNhatBDMoi.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatBDMoi.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnCapNhatBDMoi.Location = new System.Drawing.Point(329, 502);
            this.btnCapNhatBDMoi.Name = "btnCapNhatBDMoi";
            this.btnCapNhatBDMoi.Size = new System.Drawing.Size(204, 26);
            this.btnCapNhatBDMoi.TabIndex = 497;
            this.btnCapNhatBDMoi.Text = "Cập nhật tất cả thửa cũ cho Tờ BĐ mới";
            this.btnCapNhatBDMoi.UseVisualStyleBackColor = true;
            this.btnCapNhatBDMoi.Click += new System.EventHandler(this.btnCapNhatBDMoi_Click);
            // 
            // btnTachThua
            // 
            this.btnTachThua.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnTachThua.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnTachThua.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnTachThua.Location = new System.Drawing.Point(360, 34);
            this.btnTachThua.Name = "btnTachThua";
            this.btnTachThua.Size = new System.Drawing.Size(106, 26);
            this.btnTachThua.TabIndex = 21;
            this.btnTachThua.Text = "Đơn tách thửa";
            this.btnTachThua.UseVisualStyleBackColor = true;
            this.btnTachThua.Click += new System.EventHandler(this.btnTachThua_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(0, 528);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(554, 7);
            this.panel2.TabIndex = 498;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(554, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 535);
            this.panel6.TabIndex = 566;
            // 
            // frmTachHopThua
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 536);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnCapNhatBDMoi);
            this.Controls.Add(this.txtToBanMoi);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtThuaSoMoi);
            this.Controls.Add(this.txtMSHopThua);
            this.Controls.Add(this.lbToThua);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTachThua);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel7);
            this.Name = "frmTachHopThua";
            this.Text = "Tách - Hợp thửa đất";
            this.panel7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
