/*
 * Builds an electronic cadastral book for one commune. It lists the map sheets already present in
 * SoDiaChinh. The create button deletes book rows for a chosen sheet and parcel range, rebuilds
 * the MucDichSuDung working table, runs Execute, reloads the sheet list and then drops the table.
 * The helper methods query MucDichSuDung, LoaiDat, LoaiGiayCN and DongChuSuDung through one shared
 * ProcessData object. They turn the rows into text pieces: area sums, use terms with areas, origin
 * codes, owner blocks, spouse wording and decimal commas. Each helper writes its SQL into the
 * shared strQuery field and reads oProcessDB.oDataSet right after its own ConnectDB call.
 */
#region
using LIS.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
#endregion
namespace LIS
{
    public partial class frmSoDiaChinhDienTu2 : Form
    {
        /// <summary>
        /// The single live instance: null until JustOnly creates one, and set back to null by
        /// FormClosing.
        /// </summary>
        public static frmSoDiaChinhDienTu2 fForm;

        /// <summary>Keeps one open instance; closing the form clears it.</summary>
        public static frmSoDiaChinhDienTu2 JustOnly()
        {
            // A form is created only when none is held, so repeated calls return the same open
            // window. After it closes, the next call builds a new one.
            if (fForm == null) fForm = new frmSoDiaChinhDienTu2();
            return fForm;
        }

        /// <summary>
        /// oProcessDB is created here and is the only ProcessData object the query helpers use. The
        /// sheet list is filled as soon as the form is built.
        /// </summary>
        public frmSoDiaChinhDienTu2()
        {
            InitializeComponent();
            oProcessDB = new ProcessData();
            // The title joins commune, district and province with " - ". The address text in
            // sDiaDanhHanhChinh joins the same names with ", ".
            lblTieuDe.Text = GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh;
            BinDataToListView();
        }

        private void frmSoDiaChinhDienTu2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the static reference lets JustOnly build a fresh form instead of handing
            // back the one being closed.
            fForm = null;
        }

        /// <summary>The map sheets the commune's cadastral book holds, in lvwToBanDo.</summary>
        private void BinDataToListView()
        {
            // Clearing first keeps a reload, as done after each build, from listing the same
            // sheets twice.
            lvwToBanDo.Items.Clear();
            // Distinct with Order By gives one row per sheet number, ascending, limited to the
            // current commune code.
            new ListViewHelper().fillListViewControl(lvwToBanDo, A.XmlExcel.Bang("Select Distinct SoToBanDo From SoDiaChinh Where MSXa = ? Order By SoToBanDo", GlobalDefining.strMaXa));
        }

        /// <summary>"Vợ chồng chung" ticked: the spouse is written with the user.</summary>
        private void chkVoChongChung21_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking also turns on the spouse display option. Unticking leaves the option as it
            // was.
            if (chkVoChongChung21.Checked) optHienThiVoChong.Checked = true;
        }

        /// <summary>The largest parcel number on the sheet.</summary>
        private string laySoThuaLonNhat(int soTo)
        {
            // Max gives a single value for the sheet within the current commune, read back through
            // the alias "a".
            DataTable t = A.XmlExcel.Bang("Select Max(Ma_Thua) As a From ThuaDat Where Ma_Xa = ? and SH_BD = ?", GlobalDefining.strMaXa, soTo);
            // Gives "" when the table has no row. An aggregate over no matching parcels gives one
            // row holding a database null, whose text is also "".
            return t.Rows.Count > 0 ? t.Rows[0]["a"].ToString() : "";
        }

        /// <summary>The names of the parcel's land kinds (MucDichSuDung joined with LoaiDat), joined by "; ".</summary>
        private string takeLandType(string so_to, string so_thua)
        {
            // The list keeps the first-seen order and drops repeats after trimming. Rows "Đất ở",
            // "Đất ở " and "Đất trồng lúa" give "Đất ở; Đất trồng lúa", and no rows give "".
            List<string> l = new List<string>();
            foreach (DataRow r in A.XmlExcel.Bang("Select b.Ten_LD From MucDichSuDung a, LoaiDat b Where a.MucDichSuDung = b.MDSuDung and a.MSXa = ? and SoHieuToBanDo = ? and SoThuTuThua = ?",
                GlobalDefining.strMaXa, so_to, so_thua).Rows)
                if (!l.Contains(r[0].ToString().Trim())) l.Add(r[0].ToString().Trim());
            return string.Join("; ", l.ToArray());
        }

        #region names the pieces use, pointed at the data object and the controls of the view (.4)
        /// <summary>
        /// strQuery is overwritten by every query helper and holds only the SQL of the latest call.
        /// </summary>
        string strQuery, strToBanDoChon, strSQL;
        ProcessData oProcessDB;
        /// <summary>
        /// ocon returns the same ProcessData object as oProcessDB.
        /// </summary>
        ProcessData ocon { get { return oProcessDB; } }
        /// <summary>
        /// dtKetQua holds the owner rows that fGetTenNguoiSuDung read last.
        /// </summary>
        DataTable dtKetQua, dtThuaDat;
        System.ComponentModel.IContainer componentContainer;
        /// <summary>
        /// The read-only properties below return the designer controls under other names. Several
        /// names share one control: txtSoTo and textBox8 both return txtToBanDo, and chkDungDauPhay
        /// and checkBox8 both return chkDauPhay.
        /// </summary>
        DataGridView dgvDanhSachThua { get { return dgvThuaDat; } }
        ListView lvwSoToBanDo { get { return lvwToBanDo; } }
        ProgressBar prbThucHien { get { return prbar; } }
        TextBox txtTimSoPhatHanh { get { return txtTSoPhatHanhGCN; } }
        TextBox txtTimSoVaoSo { get { return txtTSoVaoSo; } }
        TextBox txtDenThua { get { return txtDenThuaSo; } }
        TextBox txtTuThua { get { return txtTuThuaSo; } }
        TextBox txtSoTo { get { return txtToBanDo; } }
        TextBox txtNgayVaoSoDiaChinh { get { return txtNgayVaoSo; } }
        TextBox txtTimToBD { get { return txtTToBD; } }
        TextBox txtTimThuaSo { get { return txtTThuaSo; } }
        TextBox txtTimTen { get { return txtTTen; } }
        TextBox textBox13 { get { return txtTaiLieuDoDac; } }
        TextBox textBox8 { get { return txtToBanDo; } }
        TextBox textBox28 { get { return txtTuThuaSo; } }
        TextBox textBox5 { get { return txtDenThuaSo; } }
        CheckBox chkDungDauPhay { get { return chkDauPhay; } }
        CheckBox checkBox8 { get { return chkDauPhay; } }
        CheckBox checkBox13 { get { return chkThemM2HanCheQSDD; } }
        CheckBox checkBoxNgayCapGCN { get { return chkNgayVaoSoLaNgayCapGCN; } }
        /// <summary>
        /// checkBox9 is typed RadioButton and returns optDangKy.
        /// </summary>
        RadioButton checkBox9 { get { return optDangKy; } }
        CheckBox chkDoiTuongHoGDCN { get { return chkHoGDCN; } }
        CheckBox chkDoiTuongToChuc { get { return chkToChuc; } }
        CheckBox chkMauSo1 { get { return chkMau1; } }
        CheckBox chkMauSo2 { get { return chkMau2; } }
        /// <summary>
        /// These controls are created in code and are not added to the form here. They start
        /// unchecked, so until something checks them fLoaiQuanHe falls through to the plain
        /// "bà"/"ông" wording.
        /// </summary>
        CheckBox chkVoChongChung = new CheckBox(), checkBox1 = new CheckBox(), checkBox10 = new CheckBox();
        RadioButton optXungOngBa = new RadioButton(), optXungVoLaBa = new RadioButton(), optXungVoChong = new RadioButton();
        /// <summary>
        /// strDonViDienTich is the unit suffix placed after an area, with its leading space, as in
        /// " (120,5 m²)".
        /// </summary>
        string strDonViDienTich = " m²", n1 = " m²";
        /// <summary>
        /// Used as the tail of every owner address, for example "…, Xa, Huyen, Tinh".
        /// </summary>
        string sDiaDanhHanhChinh { get { return GlobalDefining.TenXa + ", " + GlobalDefining.TenHuyen + ", " + GlobalDefining.TenTinh; } }
        string tenDonViHanhChinh { get { return GlobalDefining.TenXa + ", " + GlobalDefining.TenHuyen + ", " + GlobalDefining.TenTinh; } }
        Microsoft.Office.Interop.Word.Application oWord1;
        Microsoft.Office.Interop.Word.Document WordDocument1;
        /// <summary>
        /// Held for Word interop calls: Missing.Value fills optional arguments, and false serves as
        /// a do-not-save flag.
        /// </summary>
        object oMissing = System.Reflection.Missing.Value, oDoNotSave = false;
        /// <summary>
        /// The one-line members below give other names to the f-prefixed helpers and to
        /// BinDataToListView. Both sheet-list names reload the same list view.
        /// </summary>
        void TaoSoDiaChinh() { Execute(); }
        void NapDanhSachToBanDo() { BinDataToListView(); }
        void RefreshToBanDo() { BinDataToListView(); }
        string[] laytiepTheoOquyenSD(string maCSD) { return fGetTenNguoiSuDung(maCSD); }
        string tieuDeNhanThan(bool bGioiTinh) { return fLoaiQuanHe(bGioiTinh); }
        /// <summary>
        /// The sheet and parcel values pass straight into the SQL text without quotes, so they must
        /// be numeric text.
        /// </summary>
        double[] takeDoubleFromString(string so_to, string so_thua) { return fGetDienTichSuDungChungRieng(so_to, so_thua); }
        string tinhThoiHanSD(string so_to, string so_thua) { return fHanSuDungSoDiaChinh(so_to, so_thua); }
        string[] takeLandSourcesUse(string so_to, string so_thua) { return fGetNguonGocKeString(so_to, so_thua); }
        /// <summary>
        /// Always returns two empty strings, whatever is passed in.
        /// </summary>
        string[] takeLandSourcesTemporary(string so_to, string so_thua) { return new string[] { "", "" }; }
        /// <summary>
        /// Replaces every dot, so "1.234.5" becomes "1,234,5".
        /// </summary>
        string convertChuyenMucCap2009sd(string s) { return s.Replace(".", ","); }
        /// <summary>
        /// Only trims the text; nothing is reformatted.
        /// </summary>
        string formatNumberEverage(string maVach) { return maVach.Trim(); }
        string getMSLoaiGCN(string s) { return fGetTenLoaiGCN(s); }
        #endregion
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: O'Neil
        /// becomes O''Neil. A null value gives "".
        /// </summary>
        private static string fSqlText(string pValue)
        {
            if (pValue == null) return "";
            return pValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns {shared area, own area} for one parcel of the current commune. The two
        /// parameters are placed unquoted as the SoHieuToBanDo and SoThuTuThua values.
        /// </summary>
        private double[] fGetDienTichSuDungChungRieng(string pSQL, string pSQLNganHang)
        {
            double[] arr = new double[2] { 0, 0 };
            double dSD_Chung = 0;
            double dSD_Rieng = 0;
            double dDienTich = 0;
            // TryParse writes false or 0 on failure, so each row starts from its own parse. A
            // SuDungChung value other than "True" or "False" counts as own use, and an unreadable
            // DienTich adds 0.
            bool bSD_Chung = false;


            strQuery = "Select * From MucDichSuDung   ";
            strQuery = strQuery + " Where  SoHieuToBanDo = " + pSQL + " and  SoThuTuThua = " + pSQLNganHang;
            strQuery = strQuery + " and MSXa = '" + fSqlText(GlobalDefining.strMaXa) + "'";

             oProcessDB.ConnectDB(strQuery);
             // With no table or no rows, both sums stay 0.
             if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dtTmp1 = oProcessDB.oDataSet.Tables[0];
                int iCountRows = dtTmp1.Rows.Count;    
                if (iCountRows > 0)
                {
                    for (int i = 0; i < iCountRows; i++)
                    {
                        //3. Sử dụng chung// 4.Sử dụng riêng
                        DataRow dtRow = dtTmp1.Rows[i];

                        bool.TryParse(dtRow["SuDungChung"].ToString().Trim(), out bSD_Chung);
                        double.TryParse(dtRow["DienTich"].ToString().Trim(), out dDienTich);
                        // Rows (True, 100), (False, 50) and (False, 25.5) give {100, 75.5}.
                        if (bSD_Chung)
                        {

                            dSD_Chung = dSD_Chung + dDienTich;
                        }
                        else
                        {

                            dSD_Rieng = dSD_Rieng + dDienTich;
                        }
                    }

                }
                dtTmp1.Dispose();
            }

            arr[0] = dSD_Chung;
            arr[1] = dSD_Rieng;

            return arr;
        }

        /// <summary>
        /// Builds the use-term text for one parcel from its MucDichSuDung rows joined to LoaiDat
        /// names. The parameters go into the SQL unquoted, as sheet and parcel values.
        /// </summary>
        private string fHanSuDungSoDiaChinh(string pSQL, string pSQLNganHang)
        {
            string mHanSuDung = "";
            strQuery = "Select a.*, b.Ten_LD  From MucDichSuDung a, LoaiDat b  ";
            strQuery = strQuery + " Where  a.MucDichSuDung = b.MDSuDung and SoHieuToBanDo = " + pSQL + " and  SoThuTuThua = " + pSQLNganHang;
            strQuery = strQuery + " and MSXa = '" + fSqlText(GlobalDefining.strMaXa) + "'";
            // Sorting puts rows of the same purpose next to each other, and within a purpose the
            // same terms together. The loop relies on that to merge neighbours.
            strQuery += " order by MucDichSuDung desc , HanSuDung desc, MucDichChinh desc ";

             oProcessDB.ConnectDB(strQuery);
             if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dtTmp1 = oProcessDB.oDataSet.Tables[0];
                int iCountRows = dtTmp1.Rows.Count;

               
         
                if (iCountRows > 0)
                {
                    // A single row gives only its HanSuDung, with no land name and no area.
                    if (iCountRows == 1)
                    {
                        DataRow dtRow = dtTmp1.Rows[0];
                        mHanSuDung = dtRow["HanSuDung"].ToString().Trim();

                    }
                    else
                    {
                        string mMDSD = "";
                        string mHSD = "";
                        string mLD = "";
                        double mDT = 0;
                        double mDienTichThua = 0;
                        // Each row is compared with the purpose, term and land name saved from the
                        // row before it, held in mMDSD, mHSD and mLD. mDT carries the area
                        // gathered for the current run of matching rows.
                        string str = "0.0";
                        int slm = 0; bool mGop = false;
                        for (int i = 0; i < iCountRows; i++)
                        {
                            DataRow dtRow = dtTmp1.Rows[i];
                           
                            double.TryParse(dtRow["DienTich"].ToString().Trim(), out mDienTichThua);
                            // str is formatted before mDT takes this row, so it holds the area of
                            // the previous run.
                            str = string.Format("{0:0.0}", mDT);
                            if (mMDSD == dtRow["MucDichSuDung"].ToString().Trim() && i > 0)
                            {                               
                                mGop = true;
                                // Same purpose and same term: the area is only added to the run
                                // and nothing is written yet.
                                if (mHSD == dtRow["HanSuDung"].ToString().Trim())
                                {
                                    mDT = mDienTichThua + mDT;
                                }
                                else
                                {
                                    // Same purpose, new term: the previous run is closed with its
                                    // area. Rows (X, T1, 100) and (X, T2, 50) with land name L
                                    // give "L: T1 (100.0 m²); L: T2 (50.0 m²)". The decimal shows
                                    // as a comma when chkDungDauPhay is ticked.
                                    mHanSuDung = mHanSuDung +mLD + ": " + mHSD;
                                    if (chkDungDauPhay.Checked)
                                    {
                                        if (mHanSuDung != "") mHanSuDung = mHanSuDung + " (" + str.Replace(".", ",") + strDonViDienTich + ")";
                                    }
                                    else
                                    {
                                        if (mHanSuDung != "") mHanSuDung = mHanSuDung + " (" + str + strDonViDienTich + ")";
                                    }
                                    mDT = mDienTichThua;
                                }
                                slm = slm + 1;
                            }
                            else
                            {
                                mGop = false;
                                mDT = mDienTichThua;
                                // A new purpose closes the previous entry without an area. Rows of
                                // purposes X (land name LX) and Y (land name LY) give "LX: T1; LY:
                                // T2".
                                if (i > 0)
                                {
                                    mHanSuDung = mHanSuDung + mLD + ": " + mHSD;
                                    
                                }
                            }
                            // The separator follows every row after the first once text exists. A
                            // first run that merges writes nothing, so no leading "; " appears.
                            if (i>0)
                            {                               
                                if (mHanSuDung != "") mHanSuDung = mHanSuDung + "; ";
                              
                            }
                           

                            mMDSD = dtRow["MucDichSuDung"].ToString().Trim();
                            mHSD = dtRow["HanSuDung"].ToString().Trim();
                            mLD = dtRow["Ten_LD"].ToString().Trim();


                        }
                        // The loop never writes the last row, so it is added here. Only when the
                        // last row merged into the one before it does the gathered area follow it.
                        mHanSuDung = mHanSuDung + mLD + ": " + mHSD;
                        // Rows (X, T1, 100) and (X, T1, 50) merge here into "L: T1 (150.0 m²)".
                        if (mGop)
                        {                           
                            str = string.Format("{0:0.0}", mDT);
                            if (chkDungDauPhay.Checked)
                            {                                 
                                mHanSuDung = mHanSuDung + " (" + str.Replace(".", ",") + strDonViDienTich + ")";
                            }
                            else
                            {                                
                                mHanSuDung = mHanSuDung + " (" + str +strDonViDienTich + ")";
                            }
                        }
                    }
                }
                dtTmp1.Dispose();

            }

            return mHanSuDung;
        }
        /// <summary>
        /// This is a variant of the term builder. Here the area in brackets is the area of the
        /// group of rows just before. Identical purpose
        /// and term pairs add to that area.
        /// </summary>
        private string fHanSuDungSoDiaChinhUTC(string pSQL, string pSQLNganHang)
        {
            // Uses the same query and sorting as fHanSuDungSoDiaChinh, so rows of one purpose and
            // one term are adjacent.
            string mHanSuDung = "";
 

            strQuery = "Select a.*, b.Ten_LD  From MucDichSuDung a, LoaiDat b  ";
            strQuery = strQuery + " Where  a.MucDichSuDung = b.MDSuDung and SoHieuToBanDo = " + pSQL + " and  SoThuTuThua = " + pSQLNganHang;
            strQuery = strQuery + " and MSXa = '" + fSqlText(GlobalDefining.strMaXa) + "'";
            strQuery += " order by MucDichSuDung desc , HanSuDung desc, MucDichChinh desc ";

            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dtTmp1 = oProcessDB.oDataSet.Tables[0];
                int iCountRows = dtTmp1.Rows.Count;



                if (iCountRows > 0)
                {
                    // A single row gives only its HanSuDung.
                    if (iCountRows == 1)
                    {
                        DataRow dtRow = dtTmp1.Rows[0];
                        mHanSuDung = dtRow["HanSuDung"].ToString().Trim();

                    }
                    else
                    {
                        string mMDSD = "";
                        string mHSD = "";
                        string mLD = "";
                        double mDT = 0;                        
                        double mDTCong = 0;
                        string str = "0.0";
                        // mGop marks that this row merged into the previous one. mBoDau marks that
                        // this row opened a new term under the same purpose. slm counts those
                        // new-term rows.
                        int slm = 0; bool mGop = false,mBoDau=false;
                        for (int i = 0; i < iCountRows; i++)
                        {
                            DataRow dtRow = dtTmp1.Rows[i];
                            // str holds the area gathered up to the previous row, because mDT is
                            // parsed only at the end of each pass.
                            str = string.Format("{0:0.0}", mDT);
                            if (mMDSD == dtRow["MucDichSuDung"].ToString().Trim() && i > 0)
                            {

                                if (mHSD == dtRow["HanSuDung"].ToString().Trim())
                                {
                                    // mDTCong keeps the area gathered so far. The parse at the end
                                    // of the pass then adds this row's area to it.
                                    mDTCong = mDT;
                                    mGop = true;mBoDau = false;
                                }
                                else
                                {
                                    if (i > 0)
                                    {                                        
                                        if (mHanSuDung != "") mHanSuDung = mHanSuDung + "; ";
                                    }
                                    
                                    // Same purpose, new term: the previous run is written with its
                                    // gathered area. Rows (X, T1, 100), (X, T1, 50) and (X, T2,
                                    // 30) with land name L give "L: T1 (150.0 m²)" at this step.
                                    mHanSuDung = mHanSuDung + mLD + ": " + mHSD;
                                    if (chkDungDauPhay.Checked)
                                    {
                                        if (mHanSuDung != "") mHanSuDung = mHanSuDung + " (" + str.Replace(".", ",") + strDonViDienTich + ")";
                                    }
                                    else
                                    {
                                        if (mHanSuDung != "") mHanSuDung = mHanSuDung + " (" + str + strDonViDienTich + ")";
                                    }
                                    mBoDau = true;mGop = false;
                                    slm = slm + 1;
                                }
                            }
                            else
                            {                              
                                // A different purpose writes the previous entry without an area
                                // and clears both flags.
                                mGop = false; mBoDau = false;
                                if (i > 0)
                                {                                    
                                    if (mHanSuDung != "") mHanSuDung = mHanSuDung + "; ";
                                }
                                if (i>0)
                                mHanSuDung = mHanSuDung + mLD + ": " + mHSD;

                              

                            }
                            // The parse happens after the comparisons on purpose. During the next
                            // pass the saved name and term describe this row, and mDT the area
                            // gathered up to it.
                            double.TryParse(dtRow["DienTich"].ToString().Trim(), out mDT);
                            // After a merge, mDT becomes the running sum: 100 then 150 in the
                            // example above.
                            if (mGop) mDT = mDTCong + mDT;
                            mMDSD = dtRow["MucDichSuDung"].ToString().Trim();
                            mHSD = dtRow["HanSuDung"].ToString().Trim();
                            mLD = dtRow["Ten_LD"].ToString().Trim();


                        }
                        // Only when the last row opened a new term does the last entry carry an
                        // area, and that area is the last row's own, such as "; L: T2 (30.0 m²)".
                        if (mBoDau)
                        {
                            if (slm > 0)
                            {
                                if (mHanSuDung != "") mHanSuDung = mHanSuDung + "; ";
                            }
                            mHanSuDung = mHanSuDung + mLD + ": " + mHSD;
                            str = string.Format("{0:0.0}", mDT);
                            if (chkDungDauPhay.Checked)
                                mHanSuDung = mHanSuDung + " (" + str.Replace(".", ",") + strDonViDienTich + ")";
                            else
                                mHanSuDung = mHanSuDung + " (" + str + strDonViDienTich + ")";
                        }
                        else
                        {
                    
                            // Otherwise the last entry is written without an area, even after a
                            // merge. Rows (X, T1, 100) and (X, T1, 50) give just "L: T1".
                            if (mHanSuDung != "") mHanSuDung = mHanSuDung + "; ";
                            mHanSuDung = mHanSuDung + mLD + ": " + mHSD;
                        }
                    }
                }
                dtTmp1.Dispose();

            }

            return mHanSuDung;
        }
        /// <summary>
        /// Looks up the certificate type name for a type code and returns "" when no row matches.
        /// </summary>
        private string fGetTenLoaiGCN(string pMaLoaiGCN)
        {
            string mTenLoaiGCN = "";
            // An empty code is replaced by "11" before the lookup.
            if (pMaLoaiGCN == "") pMaLoaiGCN = "11";
            // The code is placed unquoted, so it must be numeric text.
            strQuery = "Select TenLoaiGCN  From LoaiGiayCN  Where  MSLoaiGCN = " + pMaLoaiGCN;

            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dtTmp1 = oProcessDB.oDataSet.Tables[0];
                if (dtTmp1.Rows.Count > 0)
                {
                    DataRow dtRow = dtTmp1.Rows[0];
                    mTenLoaiGCN = dtRow["TenLoaiGCN"].ToString().Trim();
                }
                dtTmp1.Dispose();
            }
            return mTenLoaiGCN;
        }
        /// <summary>
        /// Deletes the existing book rows for the chosen sheet and parcel range, then rebuilds the
        /// book through the create, build, reload and drop steps below.
        /// </summary>
        private void cmdCreateSo_Click(object sender, EventArgs e)
        {
            prbThucHien.Visible = true;
            int mSoTo = 0, mTuThua = 0, mDenThua = 0;
            int.TryParse(txtSoTo.Text, out mSoTo);
            int.TryParse(txtTuThua.Text, out mTuThua);
            int.TryParse(txtDenThua.Text, out mDenThua);
            // A blank or non-numeric sheet parses to 0 and stops here.
            if (mSoTo == 0)
            {
                MessageBox.Show("Vui lòng nhập số hiệu tờ bản đồ !" , GlobalDefining.messCaption) ;
                return;
            }
            // The range check runs only when the "to" box is filled: from 8 to 5 is rejected, but
            // from 8 with a blank "to" passes.
            if (mTuThua > mDenThua && txtDenThua.Text.Trim() != "")
            {
                MessageBox.Show("Vui lòng xem nhập lại thông tin Từ thửa số Đến thửa số !", GlobalDefining.messCaption);
                return;
            }
          
            // GENERATE DATA IN TABLE SoDiaChinh 
            try
            {
                // A "from" parcel deletes parcel by parcel: sheet 5 from 3 to 6 runs four deletes
                // for parcels 3, 4, 5 and 6. A blank "to" deletes only the "from" parcel.
                if (mTuThua != 0)
                {
                    if (txtDenThua.Text.Trim() == "") mDenThua = mTuThua;
                    for (int so = mTuThua; so <= mDenThua; so++)
                    {
                        strQuery = "Delete from SoDiaChinh Where  soToBanDo = " + mSoTo + " and soThua = " + so + " and MSXa = '" + fSqlText(GlobalDefining.strMaXa)+ "'";
                        bool bRunDelSDC = oProcessDB.DoSQL(strQuery);
                       
                    }
                }
                else
                {
                    // With no "from" value, a "to" value deletes parcels numbered below it, and
                    // that parcel itself stays. With neither value, the whole sheet of the commune
                    // is deleted.
                    if (mDenThua > 0)
                    {
                        strQuery = "Delete from SoDiaChinh Where  soToBanDo = " + mSoTo + " and soThua < " + mDenThua + " and MSXa = '" + fSqlText(GlobalDefining.strMaXa) + "'";
                        bool bRunDelSDC = oProcessDB.DoSQL(strQuery);
                    }
                    else
                    {
                        strQuery = "Delete from SoDiaChinh Where  soToBanDo = " + mSoTo + "  and MSXa = '" + fSqlText(GlobalDefining.strMaXa) + "'";
                        bool bRunDelSDC = oProcessDB.DoSQL(strQuery);
                        
                    }
                }
            }
            catch
            {
            }
         

            // The query helpers read MucDichSuDung, so the table is created before the build and
            // dropped only after the build and the list reload.
            create_tblMDSD();
            TaoSoDiaChinh();
            NapDanhSachToBanDo();
            drop_tblMDSD();
            // The bar is reset and hidden once the whole sequence has run.
            prbThucHien.Value = 0;
            prbThucHien.Visible = false;
            MessageBox.Show("Đã tạo xong thông tin sổ địa chính điện tử !", GlobalDefining.messCaption);
        }

        /// <summary>
        /// Drops any MucDichSuDung left from before, then runs GlobalDefining.strCreateTableMDSD,
        /// so each build starts from a table made anew by that statement.
        /// </summary>
        private void create_tblMDSD()
        {
            try
            {
                // XOA TABLE MucDichSuDung
                string pSQL1 = "Drop Table MucDichSuDung";
                bool pUpdate = oProcessDB.DoSQL(pSQL1);
            }
            catch
            {

            }

            oProcessDB.DoSQL(GlobalDefining.strCreateTableMDSD);

        }
        /// <summary>
        /// Removes the working table after a build. A failure is ignored.
        /// </summary>
        private void drop_tblMDSD()
        {
            try
            {
                // XOA TABLE MucDichSuDung
                string pSQL1 = "Drop Table MucDichSuDung";
                oProcessDB.DoSQL(pSQL1);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Takes the serial part of a book entry number by skipping a prefix. Type "0" skips 7
        /// characters. Type "1" skips 7, or 9 when the province code is "56". Any other type skips
        /// 9. Input of exactly the prefix length or shorter gives "".
        /// </summary>
        private string fGetSoThuTu(string pSoVaoSoCapGCN, string pLoaiSoTay)
        {
            string number = "";
            if (pLoaiSoTay == "0")
            {
                if (pSoVaoSoCapGCN.Length > 7)
                {
                    number = pSoVaoSoCapGCN.Substring(7);
                }
            }
            else
                if (pLoaiSoTay == "1")
                {                    
                    if (GlobalDefining.strMaTinh!="56")
                    {
                        if (pSoVaoSoCapGCN.Length > 7)
                        {
                            number = pSoVaoSoCapGCN.Substring(7);
                        }
                    }
                    else
                    {
                        if (pSoVaoSoCapGCN.Length > 9)
                        {
                            number = pSoVaoSoCapGCN.Substring(9);
                        }
                    }
                }
                else
                {
                    if (pSoVaoSoCapGCN.Length > 9)
                    {
                        number = pSoVaoSoCapGCN.Substring(9);
                    }
                }

            // The numeric check only decides the result; the text is returned as cut. With type
            // "0", "ABCDEFG00123" gives "00123", keeping its leading zeros.
            long output = 0;
            long.TryParse(number, out output);
            if (output == 0)
                number = " ";
            return number;

        }
        /// <summary>
        /// Keeps the last six characters when the text is longer than 7: "AB1234000567" gives
        /// "000567". Zero, non-numeric or short input gives a single space.
        /// </summary>
        private string fGetSoThuTu(string pSoVaoSoCapGCN)
        {
            string number = "";
            if (pSoVaoSoCapGCN.Length > 7)
            {
                number = pSoVaoSoCapGCN.Substring(pSoVaoSoCapGCN.Length - 6);
            }
            long output = 0;
            long.TryParse(number, out output);
            if (output == 0)
                number = " ";
            return number;

        }
        /// <summary>
        /// //laytennguoisohuu
        /// </summary>
        private string[] fGetTenNguoiSuDung(string pMaCSD)
        {
            string[] arrName = new string[4] { "", "", "", "" };
            string strDCSD = "select * from DongChuSuDung Where Ma_CSD = '" + fSqlText(pMaCSD) + "'";
             oProcessDB.ConnectDB(strDCSD);
             if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                int ii = 0;
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                foreach (DataRow r in dtKetQua.Rows)
                {

                    string strAddress = "";
                    string strSex = "";
                    string strSex1 = "";
                    string strPass = "";
                    // The given name is upper-cased: Ho "X" and Ten "y" give "X Y".
                    string mTen_CSD = r["Ho"].ToString() + " " + r["Ten"].ToString().ToUpper();
                    // GioiTinh is text: "True" or a non-zero number reads as male; empty or any
                    // other value as female, as the whole-commune book reads its flags.
                    bool bGT = frmSoDiaChinhDienTu.CoKhong(r["GioiTinh"]);

                    string strNamSinh = "";
                    if (bGT)
                    {
                        strSex = "Ông ";
                        strSex1 = "ông ";
                    }
                    else
                    {
                        strSex = "Bà ";
                        strSex1 = "bà ";
                    }
                    // ID text is added only when SoCMND is filled. Without it, the ID line in [0]
                    // ends empty and [3] gets no ID part.
                    if (r["SoCMND"].ToString().Trim() != "")
                    {
                        strPass = " CMND số: " + r["SoCMND"].ToString().Trim();
                       
                    }
                    if (r["NAMSINH"].ToString().Trim() != "") strNamSinh = ", năm sinh " + r["NAMSINH"].ToString().Trim();
                    string strDiaChi = r["DiaChi"].ToString().Trim();
                    // An address of "xâm canh", matched case-insensitively, uses DiaChiXamCanh
                    // alone. Any other address becomes house number, address, then the commune,
                    // district and province names.
                    if (strDiaChi.ToLower() == "xâm canh")
                    {
                        strAddress = r["DiaChiXamCanh"].ToString().Trim();
                    }
                    else
                    {
                        strAddress = strDiaChi;
                        strDiaChi = r["SoNha"].ToString().Trim();
                        if (strDiaChi != "")
                        {
                            strAddress = strDiaChi + " " + strAddress;
                        }
                        strAddress = strAddress + ", " + sDiaDanhHanhChinh.Trim();
                    }


                    // A line break goes between people only after the first person has been
                    // written.
                    if (arrName[0] != "")
                    {
                        arrName[0] = arrName[0] + "\r\n";
                        arrName[1] = arrName[1] + "\r\n";
                        arrName[3] = arrName[3] + "\r\n";
                    }
                    // The second, third and fourth rows get the labels 2.3, 2.4 and 2.5. The first
                    // row and any row after the fourth get no label.
                    if (ii == 1)
                    {
                        arrName[0] = arrName[0] + " Người thứ ba";

                        arrName[1] = arrName[1] + "2.3";
                        arrName[3] = arrName[3] + "&#13;&#10;2.3 Người thứ ba";
                    }
                    if (ii == 2)
                    {
                        arrName[0] = arrName[0] + " Người thứ bốn";

                        arrName[1] = arrName[1] + "2.4";
                        arrName[3] = arrName[3] + "&#13;&#10;2.4 Người thứ bốn";
                    }
                    if (ii == 3)
                    {
                        arrName[0] = arrName[0] + " Người thứ năm";

                        arrName[1] = arrName[1] + "2.5";
                        arrName[3] = arrName[3] + "&#13;&#10;2.5 Người thứ năm";
                        
                    }
                    // Since [0] always holds text after the first person, later people take this
                    // branch and their names are added to [2] after ", ".
                    if (arrName[0] != "")
                    {
                        arrName[0] = arrName[0] + "\r\n - Tên: " + strSex + mTen_CSD + strNamSinh;
                        arrName[2] = arrName[2] + ", " + strSex1 + mTen_CSD;
                        arrName[1] = arrName[1] + " \r\n";
                        // SecurityElement.Escape turns XML special characters such as & and < into
                        // entities, so [3] can sit inside XML text.
                        arrName[3] = arrName[3] + "&#13;&#10;Tên: " + strSex + System.Security.SecurityElement.Escape(mTen_CSD + strNamSinh);
                    }
                    else
                    {
                        arrName[0] = arrName[0] + " - Tên: " + strSex + mTen_CSD + strNamSinh;
                        arrName[2] =  strSex1 + mTen_CSD;
                        arrName[3] = arrName[3] + strSex + System.Security.SecurityElement.Escape(mTen_CSD + strNamSinh);
                    }
                  
                    arrName[0] = arrName[0] + "\r\n - Giấy tờ pháp nhân hoặc nhân thân:  " + strPass;
                    arrName[0] = arrName[0] + "\r\n - Địa chỉ: " + strAddress;
                    arrName[1] = arrName[1] + " \r\n";
                    arrName[1] = arrName[1] + " \r\n";
                    if ( strPass != "") arrName[3] = arrName[3] + ", " + System.Security.SecurityElement.Escape(strPass);
                    if ( strAddress != "") arrName[3] = arrName[3] + ", Địa chỉ: " + System.Security.SecurityElement.Escape(strAddress);
                  
                    ii = ii + 1;
                }

            }
            return arrName;
        }
       
        /// <summary>
        /// Returns the joining words for a spouse. True gives the wife forms "vợ", "vợ là bà" or
        /// "bà", and false the husband forms "chồng", "chồng là ông" or "ông", chosen by the two
        /// wording options. The prefix is "và" when chkMauSo1 is ticked and "Và" otherwise, so true
        /// with optXungVoChong ticked gives "và vợ".
        /// </summary>
        private string fLoaiQuanHe(bool pGioiTinh)
        {
            string strGT = "bà";
            string strAnd = "và";
            if (!chkMauSo1.Checked) strAnd = "Và";
            if (pGioiTinh)
            {
                if (optXungVoChong.Checked)
                {
                    strGT = "vợ";
                }
                else
                {
                    if (optXungVoLaBa.Checked)
                        strGT = "vợ là bà";
                    else

                        strGT = "bà";
                }
            }
            else
            {
                if (optXungVoChong.Checked)
                {
                    strGT = "chồng";
                }
                else
                {
                    if (optXungVoLaBa.Checked)
                        strGT = "chồng là ông";
                    else

                        strGT = "ông";
                }
            }
            strGT = strAnd + " " + strGT;
            return strGT;
        }

        /// <summary>
        /// Rewrites the listed origin codes to NCQ by substring replacement, so "NCN" and "NCN-x"
        /// become "NCQ" and "NCQ-x". An empty code gives "CNQ-KTT".
        /// </summary>
        private string fGetMaNguonGoc(string pMaNguonGoc)
        {
            string mGetMaNguonGoc = "CNQ-KTT";
            pMaNguonGoc = pMaNguonGoc.Replace("NCN", "NCQ").Replace("NTC", "NCQ").Replace("NTA", "NCQ");
            pMaNguonGoc = pMaNguonGoc.Replace("NCD", "NCQ").Replace("NTK", "NCQ").Replace("NGV", "NCQ");
            pMaNguonGoc = pMaNguonGoc.Replace("NTB", "NCQ").Replace("NTL", "NCQ").Replace("NCA", "NCQ");
            if (pMaNguonGoc != "") mGetMaNguonGoc = pMaNguonGoc;
            return mGetMaNguonGoc;
        }
        /// <summary>
        /// Returns the origin codes of a parcel's MucDichSuDung rows as two texts. The sheet and
        /// parcel values go into the SQL unquoted.
        /// </summary>
        private string[] fGetNguonGocKeString(string pSQL, string pSQLNganHang)
        {
            string[] arr = new string[2];
            arr[0] = "";
            arr[1] = "";
            string mHanSuDung = "";
            string mMDSD = "";
            string mHSD = "";
            strQuery = "Select * From MucDichSuDung   ";
            strQuery = strQuery + " Where  SoHieuToBanDo = " + pSQL + " and  SoThuTuThua = " + pSQLNganHang;
            strQuery = strQuery + " and MSXa = '" + fSqlText(GlobalDefining.strMaXa) + "'";

            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dtTmp1 = oProcessDB.oDataSet.Tables[0];
                int iCountRows = dtTmp1.Rows.Count;



                if (iCountRows > 0)
                {
                    // One row gives "   Mã: code" in [0] and " Mã: code" in [1], which differ only
                    // in leading spaces.
                    if (iCountRows == 1)
                    {
                        DataRow dtRow = dtTmp1.Rows[0];
                        mHSD = fGetMaNguonGoc(dtRow["NguonGoc"].ToString().Trim());
                        mMDSD = " Mã: " + mHSD;
                        mHanSuDung = mHanSuDung + "   Mã: " + mHSD;

                    }
                    else
                    {
                        // Several rows give the same text in both places: NguonGoc values "NCN"
                        // and "" give "   Mã: NCQ; CNQ-KTT". With no rows, both stay "".
                        mHanSuDung += "   Mã: ";
                        mMDSD = mMDSD + "   Mã: ";
                        for (int i = 0; i < iCountRows; i++)
                        {
                            DataRow dtRow = dtTmp1.Rows[i];
                            if (i > 0)
                            {
                                if (mHanSuDung != "") mHanSuDung = mHanSuDung + "; ";
                                if (mMDSD != "") mMDSD = mMDSD + "; ";

                            }
                            mHSD = fGetMaNguonGoc(dtRow["NguonGoc"].ToString().Trim());
                            mHanSuDung = mHanSuDung + mHSD;
                            mMDSD = mMDSD + mHSD;
                        }
                    }
                }
                dtTmp1.Dispose();

            }
            arr[0] = mHanSuDung;
            arr[1] = mMDSD;
            return arr;
        }
        /// <summary>
        /// Lam tron can thuc
        /// </summary>
        private string fRoundNumberCanThuc(string inputValue)
        {
            string rs = inputValue;
            int count = 0;
            List<int> arrInt = new List<int>();
            string match = ".";
            int offset = 0;
            while (true)
            {
                // The dot positions are taken from the original text. Each replacement swaps "."
                // for "," and keeps the length, so the saved positions stay valid.
                offset = inputValue.IndexOf(match, offset);
                if (offset == -1)
                    break;
                arrInt.Add(offset);
                offset += match.Length;
            }
            if (inputValue.IndexOf('.') != -1)
            {

                #region "TRUON HOP NHAP SO THUOC LOAI HOANG BC KHAC"
                count = 0;
                for (int i = 0; i < arrInt.Count; i++)
                {
                    if (arrInt[i] > 0)
                    {
                        string resultTruoc = inputValue.Substring(arrInt[i] - 1, 1);
                        if (resultTruoc == "0" || resultTruoc == "1" || resultTruoc == "2" || resultTruoc == "3" || resultTruoc == "4" || resultTruoc == "5" || resultTruoc == "6" || resultTruoc == "7" || resultTruoc == "8" || resultTruoc == "9")
                        {
                            if (arrInt[i] + 1 < inputValue.Length)
                            {
                                string resultSau = inputValue.Substring(arrInt[i] + 1, 1);
                                if (resultSau == "0" || resultSau == "1" || resultSau == "2" || resultSau == "3" || resultSau == "4" || resultSau == "5" || resultSau == "6" || resultSau == "7" || resultSau == "8" || resultSau == "9")
                                {
                                    string giatriCu = resultTruoc + "." + resultSau;
                                    string giatriMoi = resultTruoc + "," + resultSau;
                                    // Replace changes every copy of the same digit-dot-digit
                                    // triple at once, so a later position may already hold a comma
                                    // and then matches nothing.
                                    inputValue = inputValue.Replace(giatriCu, giatriMoi);
                                }
                            }
                        }

                    }
                }
                #endregion
            }

            rs = inputValue;
            return rs;
        }
        /// <summary>
        /// Walks from the first dot to the next until none is left, turning digit-dot-digit into
        /// digit-comma-digit. "12.5 và 3.7" becomes "12,5 và 3,7".
        /// </summary>
        private string fRoundNumber(string inputValue)
        {
            string rs = inputValue;
            int offset = inputValue.IndexOf('.');//first
            // The walk ends when the first dot is at position 0 or has a space before it, so ". 5"
            // and "x .5" come back unchanged.
            while (offset > 0 && inputValue.Substring(offset - 1, 1) != " ")
            {
                // A dot as the last character also ends the walk.
                if (inputValue.IndexOf('.') == inputValue.Length - 1)
                    break;
                string giatriTruocVong = inputValue;
                string resultTruoc = inputValue.Substring(offset - 1, 1);
                if (resultTruoc == "0" || resultTruoc == "1" || resultTruoc == "2" || resultTruoc == "3" || resultTruoc == "4" || resultTruoc == "5" || resultTruoc == "6" || resultTruoc == "7" || resultTruoc == "8" || resultTruoc == "9")
                {
                    if (offset + 1 < inputValue.Length)
                    {
                        string resultSau = inputValue.Substring(offset + 1, 1);
                        // A digit followed by dot and space, as in "5. x", replaces every dot in
                        // the whole text, not only this one.
                        if (resultSau == " ")
                        {
                            inputValue = inputValue.Replace('.', ',');
                        }
                        if (resultSau == "0" || resultSau == "1" || resultSau == "2" || resultSau == "3" || resultSau == "4" || resultSau == "5" || resultSau == "6" || resultSau == "7" || resultSau == "8" || resultSau == "9")
                        {
                            string giatriCu = resultTruoc + "." + resultSau;
                            string giatriMoi = resultTruoc + "," + resultSau;
                            inputValue = inputValue.Replace(giatriCu, giatriMoi);
                        }
                    }
                }
                // When a pass changes nothing, as for "x.5" where no digit precedes the dot, the
                // loop stops instead of finding the same dot forever.
                if (inputValue == giatriTruocVong)
                    break;

                offset = inputValue.IndexOf('.');
            }
            rs = inputValue;
            return rs;
        }
    }
}
