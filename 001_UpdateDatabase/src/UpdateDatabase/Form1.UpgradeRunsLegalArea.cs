/*
 * Upgrades an existing land-records database in place by sending SQL text through prd, which runs
 * statements with DoSQL and loads query results into prd.oDataSet with ConnectDB. The button
 * handlers call fixed chains of schema and data steps in a set order. They set the progress bar to
 * 50 while those steps run, reset it to 0 afterwards, and then show a message. The other methods
 * rewrite stored certificate dates row by row, fill the legal-area column from the current or the
 * old area, attach numeric ids to the code tables, and look up fields of LoaiDat by land-use code.
 * The form field str serves as scratch SQL text for every method, so each call overwrites whatever
 * the previous step left in it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
using System.Data.OleDb;
using System.Data;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads each ThuaDat row that has a NgayCapGCN value, ordered by SH_BD then Ma_Thua, and
        /// passes the trimmed text through viewDate. When viewDate returns a non-empty string, that
        /// string is written back to the same row, keyed by SH_BD and Ma_Thua. An empty result
        /// leaves the row unchanged, so values viewDate cannot handle keep their old text.
        /// </summary>
        private void ThayDoiNgayCapGCN()
        {
            str = "Select SH_BD, Ma_Thua, NgayCapGCN ";
            str += " from ThuaDat  Where ";
            str += "NgayCapGCN is not null ";
            str += " order by SH_BD, Ma_Thua";
            prd.ConnectDB(str);

            int i = 0;
            int j = 0;
            prbar.Visible = true;
            // ConnectDB leaves its result in prd.oDataSet, and the update loop runs only if that
            // result holds at least one table. With no table, the method just hides nothing and
            // resets the bar.
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int m = dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    string strDate = dr["NgayCapGCN"].ToString().Trim();
                    string str1 = viewDate(strDate);
                    if (str1 != "")
                    {
                        string str2 = "Update ThuaDat set NgayCapGCN = '" + str1 + "'";
                        // The key values are appended without quotes, so the WHERE clause compares
                        // SH_BD and Ma_Thua as numbers taken straight from the selected row.
                        str2 = str2 + " Where SH_BD = " + dr["SH_BD"].ToString() + " and Ma_Thua = " + dr["Ma_Thua"].ToString();
                        prd.DoSQL(str2);
                    }
                    i++;
                    j++;
                    // j counts rows since the last reset and the bar goes back to 0 once j passes
                    // 100. Traced: after the 101st row j becomes 101, so j and the bar reset
                    // before the step. The bar therefore restarts every 101 rows instead of
                    // tracking the total count.
                    if (j > 100)
                    {
                        j = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();

                }

            }
            prbar.Value = 0;
        }
        /// <summary>
        /// Runs altTableXML, then altTable, then CreateDotDangKy. It then runs the
        /// certificate-based legal-area fill only when chkPhapLy is ticked, so leaving the box
        /// clear skips that data change entirely.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            prbar.Value = 50;
            altTableXML();
            altTable();
            CreateDotDangKy();
            if (chkPhapLy.Checked)
            {
                updateDienTichPhapLyCalvaTo();
            }
            prbar.Value = 0;

            MessageBox.Show("Chao mung ban da den voi phan mem MELLAZA.\n Da cap nhat lai co so du lieu cua phan mem. \n", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }



        /// <summary>
        /// Adds a nullable int id column to LoaiDat and to NguonGoc, then fills each one by exact
        /// match on the short code text (NguonGocTat or MDSuDung) against a fixed list of ids. Rows
        /// whose code is not listed are never touched, so on a freshly added column they stay NULL.
        /// </summary>
        private void altLoaiDatID()
        {
            // Both ALTER statements come before any update because every later statement writes
            // into these two new columns.
            str = "ALTER TABLE LoaiDat  add  LoaiMucDichSuDungID int Null";
            prd.DoSQL(str);
            str = "ALTER TABLE NguonGoc add  loaiNguonGocSuDungDatId int Null ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 1  Where NguonGocTat = 'DG-KTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 2  Where NguonGocTat = 'DG-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 5  Where NguonGocTat = 'CNQ-KTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 6  Where NguonGocTat = 'CNQ-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 3  Where NguonGocTat = 'DT-TML' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 4  Where NguonGocTat = 'DT-THN' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 7  Where NguonGocTat = 'CN-TML' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 8  Where NguonGocTat = 'CN-THN' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 27  Where NguonGocTat = 'DT-KCN' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 28  Where NguonGocTat = 'CN-THN' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 34  Where NguonGocTat = 'SH-NCC' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 39  Where NguonGocTat = 'DT-KCN-TML' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 40  Where NguonGocTat = 'DT-KCN-THN' ";
            prd.DoSQL(str);
            // Each statement from here on maps two spellings of a code, a long one and a short
            // one, to the same id.
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 41  Where NguonGocTat = 'NCQ-DTC-CNQ-CTT'or NguonGocTat = 'NTC-CNQ-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 42 Where NguonGocTat = 'NCQ-DTC-CNQ-KTT' or NguonGocTat = 'NTC-CNQ-KTT'";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 49  Where NguonGocTat = 'NCQ-NCN-CNQ-CTT' or NguonGocTat = 'NCN-CNQ-CTT'";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 50  Where NguonGocTat = 'NCQ-NCN-CNQ-KTT'   or NguonGocTat = 'NCN-CNQ-KTT'";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 51  Where NguonGocTat = 'NCQ-NCN-DG-CTT' or NguonGocTat = 'NCN-DG-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 52 Where NguonGocTat = 'NCQ-NCN-DG-KTT' or NguonGocTat = 'NCN-DG-KTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 45  Where NguonGocTat = 'NCQ-NTK-CNQ-CTT' or NguonGocTat = 'NTK-CNQ-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 46 Where NguonGocTat = 'NCQ-NTK-CNQ-KTT' or NguonGocTat = 'NTK-CNQ-KTT'";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 43 Where NguonGocTat = 'NCQ-DTC-DG-CTT' or NguonGocTat = 'NTC-DG-CTT'";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 44 Where NguonGocTat = 'NCQ-DTC-DG-KTT' or NguonGocTat = 'NTC-DG-KTT'";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 53 Where NguonGocTat = 'NCQ-NGV-CNQ-CTT' or NguonGocTat = 'NGV-CNQ-CTT'";
            prd.DoSQL(str);
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 54 Where NguonGocTat = 'NCQ-NGV-CNQ-KTT' or NguonGocTat = 'NGV-CNQ-KTT'";
            prd.DoSQL(str);
            // Only this single spelling is matched for id 71; it has no short alternative.
            str = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 71 Where NguonGocTat = 'DG-QL'";
            prd.DoSQL(str);
            // From here the LoaiDat rows get their ids by MDSuDung. Some codes share an id: RPH
            // and RDD both get 103, and the pairs continue RPN/RDN 104, RPT/RDT 105, RPK/RDK 106
            // and RPM/RDM 107.
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 85  Where MDSuDung = 'LUA' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 86  Where MDSuDung = 'LUC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 87  Where MDSuDung = 'LUN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 88  Where MDSuDung = 'LUK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 90  Where MDSuDung = 'HNK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 91  Where MDSuDung = 'BHK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 92  Where MDSuDung = 'NHK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 93  Where MDSuDung = 'CLN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 98  Where MDSuDung = 'RSX' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 99  Where MDSuDung = 'RSN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 100  Where MDSuDung = 'RST' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 101  Where MDSuDung = 'RSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 102  Where MDSuDung = 'RSM' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 103  Where MDSuDung = 'RPH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 104  Where MDSuDung = 'RPN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 105  Where MDSuDung = 'RPT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 106  Where MDSuDung = 'RPK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 107  Where MDSuDung = 'RPM' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 103  Where MDSuDung = 'RDD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 104  Where MDSuDung = 'RDN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 105  Where MDSuDung = 'RDT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 106  Where MDSuDung = 'RDK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 107  Where MDSuDung = 'RDM' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 113  Where MDSuDung = 'NTS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 116  Where MDSuDung = 'LMU' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 117  Where MDSuDung = 'NKH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 120  Where MDSuDung = 'ONT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 121  Where MDSuDung = 'ODT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 124  Where MDSuDung = 'TSC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 125  Where MDSuDung = 'TSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 126  Where MDSuDung = 'CQP' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 127  Where MDSuDung = 'CAN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 128  Where MDSuDung = 'CSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 129  Where MDSuDung = 'SKK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 130  Where MDSuDung = 'SKC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 131  Where MDSuDung = 'SKS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 132  Where MDSuDung = 'SKX' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 134  Where MDSuDung = 'DGT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 135  Where MDSuDung = 'DTL' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 136  Where MDSuDung = 'DNL' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 137  Where MDSuDung = 'DBV' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 138  Where MDSuDung = 'DVH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 139  Where MDSuDung = 'DYT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 140  Where MDSuDung = 'DGD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 141  Where MDSuDung = 'DTT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 142  Where MDSuDung = 'DKH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 143  Where MDSuDung = 'DXH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 144  Where MDSuDung = 'DCH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 145  Where MDSuDung = 'DDT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 146  Where MDSuDung = 'DRA' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 148  Where MDSuDung = 'TIN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 149  Where MDSuDung = 'TON' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 150  Where MDSuDung = 'NTD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 151  Where MDSuDung = 'SMN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 152  Where MDSuDung = 'SON' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 153  Where MDSuDung = 'MNC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 156  Where MDSuDung = 'BCS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 157  Where MDSuDung = 'DCS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 158  Where MDSuDung = 'NCS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 159  Where MDSuDung = 'MVB' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 160  Where MDSuDung = 'MVR' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 161  Where MDSuDung = 'MVT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 162  Where MDSuDung = 'MVK' ";
            prd.DoSQL(str);
            // The ids in this block are four-digit numbers in a range separate from the
            // three-digit ids above.
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1470  Where MDSuDung = 'DSN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1471  Where MDSuDung = 'DTS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1472  Where MDSuDung = 'DNG' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1473  Where MDSuDung = 'DSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1474  Where MDSuDung = 'SKN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1475  Where MDSuDung = 'DKT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1476  Where MDSuDung = 'TMN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1477  Where MDSuDung = 'DDT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1478  Where MDSuDung = 'DSH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1479  Where MDSuDung = 'DKV' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1480  Where MDSuDung = 'DCK' ";
            prd.DoSQL(str);
            // Compound codes joined with '+' are matched as whole strings. For example, 'ONT+CLN'
            // gets 1482 on its own row, apart from ONT's 120. The ids in this group do not follow
            // the order of the statements: ONT+BHK gets 1488 while ODT+BHK gets 1486.
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1482  Where MDSuDung = 'ONT+CLN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1483  Where MDSuDung = 'ONT+NTS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1488  Where MDSuDung = 'ONT+BHK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1486  Where MDSuDung = 'ODT+BHK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat  Set LoaiMucDichSuDungID = 1487  Where MDSuDung = 'ODT+CLN' ";
            prd.DoSQL(str);



        }
        /// <summary>
        /// Runs the full upgrade chain in a fixed order: table changes, the optional legal-area
        /// fill, then code tables, certificate and registration data, and paper paths. Unlike
        /// btnUpdate_Click, it uses updateDienTichPhapLy, which decides by eligibility and owner
        /// type rather than by certificate serial.
        /// </summary>
        private void btn1617_Click(object sender, EventArgs e)
        {

            prbar.Value = 50;
            altTable();
            altThuaDat();
            // The legal-area pass runs only when chkPhapLy is ticked. It runs right after the
            // schema changes, before any of the code-table steps below.
            if (chkPhapLy.Checked)
            {
                updateDienTichPhapLy();
            }
            // them nguon goc
            addNguonGocThem();
            createDanToc();
            updateLoaiDatChiTiet();
            //cap nhat xac nhan da dang ky thua 
            daDangKyThua();
            updateNoiCapGCN();
            updateDiaDanhTable();
            updateLoaiGCN();
            updateLoaiDatDTSDQL();
            updateCCCDDauSoTinhThanh();
            updateDTSD_DSN();
            CreateLoaiBienDong();
            CreateHinhThucSoHuu();
            createSoDiaChinh();
            updatePaperPath();
            updateHoSoQuet();
            updatePaper();
            updateDangKy();
            createDangKy();
            createDanToc();
            updateLoaiDat();
            CreateChiTietTaiLieuDoDac();
            addLoaiDat2019();
            // This is the only step that asks first. Answering No skips copying MucDichSuDung into
            // ThuaDat, but every step above has already run and is not rolled back.
            if (MessageBox.Show("Bạn có muốn cập nhật dữ liệu từ bảng MucDichSuDung vào bảng ThuaDat không?", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
            {
                CapNhatBangMDSD2ThuaDat();
            }
            prbar.Value = 0;

            MessageBox.Show("Chào mừng bạn đến với phần mềm MELLAZA17", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs a shorter chain than btn1617_Click. It adds updateNoiCapGCN2 after updateNoiCapGCN,
        /// and it leaves out the legal-area, nguon goc, dan toc and land-type steps.
        /// </summary>
        private void updateDate12()
        {
            prbar.Value = 50;
            altTable();
            altThuaDat();
            updateNoiCapGCN();
            updateNoiCapGCN2();
            str = "update ThuaDat set  NoiCapGCN = 'CH' , DonViCap = 0 ";


            updateDiaDanhTable();
            updateLoaiGCN();
            CreateLoaiBienDong();
            CreateHinhThucSoHuu();
            createSoDiaChinh();
            updatePaperPath();
            updateHoSoQuet();
            updatePaper();

            prbar.Value = 0;

            MessageBox.Show("Chao mung ban da den voi phan mem MELLAZA15.\n Da cap nhat lai co so du lieu cua phan mem. \n", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Returns Ma_LD from the first LoaiDat row whose MDSuDung equals the argument. If no row
        /// matches, or no table comes back, it returns "55". A null argument is searched as an
        /// empty code.
        /// </summary>
        private string getMaLoaiDat(string strMDSD)
        {
            string strLoaiDat = "55";
            // Doubling single quotes keeps the code inside the SQL literal. For example, an input
            // of O'X becomes 'O''X' in the query text.
            str = "Select Ma_LD   From LoaiDat  Where  MDSuDung = '" + (strMDSD ?? "").Replace("'", "''") + "'";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                int n = dt.Rows.Count;
                // If several rows share the code, the first row the query returns is used. The
                // query has no ORDER BY, so that choice rests on the database.
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    strLoaiDat = dr[0].ToString();
                }
                dt.Dispose();
            }
            // The connection is closed here after the table has been read, so the caller gets only
            // the string back.
            prd.CloseDB();
            return strLoaiDat;
        }
        /// <summary>
        /// Returns MDSuDungGCN for the first LoaiDat row whose MDSuDung equals the argument, or ""
        /// when no row matches. A NULL column also yields "", because DBNull converts to an empty
        /// string.
        /// </summary>
        private string getMaMucDichSuDungGCN2(string strMDSD)
        {
            string strGCN = "";
            str = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + (strMDSD ?? "").Replace("'", "''") + "'";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable dt = prd.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    strGCN = dr["MDSuDungGCN"].ToString();
                }
                dt.Dispose();
            }
            return strGCN;
        }
        private void btn1215_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Fills DienTichPhapLy only where it is NULL or 0, so values already set are kept and
        /// running it again changes nothing already filled. Eligible parcels (DuDieuKienCapGiay
        /// true) whose Ma_CSD belongs to a ChuSD row with DN = true get the current Dien_Tich.
        /// Ineligible parcels that have both ToCu and ThuaCu get DienTichCu. Eligible parcels with
        /// a non-DN owner, ineligible ones missing an old sheet or parcel number, and rows whose
        /// flag is NULL match neither pass and stay empty.
        /// </summary>
        private void updateDienTichPhapLy()
        {
            str = "Update ThuaDat set DienTichPhapLy = Dien_Tich ";
            str += " Where  DuDieuKienCapGiay = true and Ma_CSD in  (Select distinct Ma_CSD from ChuSD Where DN = true) ";
            str += " and ( DienTichPhapLy is null or DienTichPhapLy = 0) ";
            prd.DoSQL(str);
            // The two passes select disjoint rows by the true/false flag, so their order does not
            // change the outcome.
            str = "Update ThuaDat set DienTichPhapLy = DienTichCu ";
            str += " Where  DuDieuKienCapGiay = false ";
            str += " and ( DienTichPhapLy is null or DienTichPhapLy = 0 ) and ToCu is not null and ThuaCu is not null ";
            prd.DoSQL(str);

        }
        /// <summary>
        /// Chooses the source area by certificate serial and fills only rows whose DienTichPhapLy
        /// is NULL or 0. A row with a SoPhatHanhGCN that is present and not '0' takes Dien_Tich.
        /// Otherwise a row with a SoPhatHanhCu takes DienTichCu. For example, a row with
        /// SoPhatHanhGCN '0' and a non-null SoPhatHanhCu gets DienTichCu.
        /// </summary>
        private void updateDienTichPhapLyCalvaTo()
        {
            str = "Update ThuaDat set DienTichPhapLy = Dien_Tich ";
            str += " Where  ";
            str += "  ( DienTichPhapLy is null or DienTichPhapLy = 0) ";
            str += " and SoPhatHanhGCN <> '0' and SoPhatHanhGCN is not null ";
            prd.DoSQL(str);
            // The SoPhatHanhGCN test here is the opposite of the first pass, so no row is written
            // twice. Rows with no current serial and no old serial are left untouched.
            str = "Update ThuaDat set DienTichPhapLy = DienTichCu ";
            str += " Where  ";
            str += "  ( DienTichPhapLy is null or DienTichPhapLy = 0 ) and SoPhatHanhCu is not null ";
            str += " and  (SoPhatHanhGCN = '0' or  SoPhatHanhGCN is null) ";
            prd.DoSQL(str);

        }

    }
}
