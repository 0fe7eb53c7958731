/*
 * Rebuilds a working table of land-use records from owner and parcel data, and turns stored codes
 * into display text for a Vilis Excel export. CleanUpDataTable drops and repopulates
 * MucDichSuDung, and CheckDropTable only drops it. The lookup helpers reuse the shared strQuery
 * field and the oProcessDB data set, so one call's query or result is overwritten by the next. The
 * four checkbox handlers keep at most one export template selected, and ExportToExcel_Click opens
 * a previously written workbook for the current commune code.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using LIS.Components;

namespace LIS
{
    public partial class frmViLisExcel : Form
    {
        private void CleanUpDataTable()
        {
            string strSql;
            // Any exception from the drop is swallowed, so a table that does not exist yet does
            // not stop the rebuild. The SELECT INTO below is not guarded and fails if the table is
            // still present.
            try
            {
                strSql = "Drop Table MucDichSuDung";
                bool blnCheck = oProcessDB.DoSQL(strSql);
            }
            catch { }
            // Each parcel is split into up to three rows, one per usage part. Combined codes are
            // cut by position: for a value "AAA+BBB+CCC", left 3 gives "AAA", right 3 gives "CCC"
            // and MID(5,3) gives "BBB". UNION also drops exact duplicate rows, and the output
            // column names come from the first branch.
            strSql = "Select *  into MucDichSuDung   From (";
            // First branch: the residential share, kept only when DienTichTho is non-zero and not
            // null. A missing residential term becomes the literal 'Lâu dài'.
            strSql = strSql + "  select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua  ";
            strSql = strSql + "  , DienTichTho  as DienTich, Ma_LD as MaLoaiDat, left(Ma_MDSD,3)  as MucDichSuDung,  left(MDSDKiemKe,3) as  MucDichSuDungGCN, ";
            strSql = strSql + "  left(MDSDQuyHoach,3)  as MucDichSuDungQuyHoach, MDSDDatO as MucDichSuDungChiTiet, IIF(HanSuDungDatO is not null ,b.HanSuDungDatO, 'Lâu dài' ) AS HanSuDung, ";
            strSql = strSql + "   NguonGocDatO as NguonGoc  ";
            strSql = strSql + " , left(MucDichChinh,1) as MucDichChinh ";
            strSql = strSql + " , left(SuDungChung,1) as SuDungChung ";
            strSql = strSql + "    From  CHUSD   a, THUADAT b    Where  a.Ma_CSD = b.Ma_CSD ";
            strSql = strSql + "     and DienTichTho <> 0 and  DienTichTho is not null ";
            strSql = strSql + "  union  ";
            // Second branch: this branch has no area filter, so every joined parcel yields a row.
            strSql = strSql + "   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua ";
            // Residual area: with DIEN_TICH 500, DienTichTho 200 and DienTich2 100 the row gets
            // 500 - 200 - 100 = 200. With DienTichTho zero or null it gets the full 500.
            strSql = strSql + "  , IIF(DienTichTho <>0 and DienTichTho is not null, IIF(DienTich2 <>0 and DienTich2 is not null, DIEN_TICH - DienTichTho - DienTich2,  DIEN_TICH - DienTichTho) ,  DIEN_TICH)  as DienTich, Ma_LD as MaLoaiDat, left(right(Ma_MDSD,3),3) as MucDichSuDung, left(right(MDSDKiemKe,3),3) as  MucDichSuDungGCN, ";
            strSql = strSql + "  left(right(MDSDQuyHoach,3),3) as MucDichSuDungQuyHoach, MDSDChiTiet as MucDichSuDungChiTiet, HanSuDung,  NguonGocTat as NguonGoc    ";
            strSql = strSql + " , left(right(MucDichChinh,1),1) as MucDichChinh ";
            strSql = strSql + " , left(right(SuDungChung,1),1) as SuDungChung ";
            strSql = strSql + "   From  CHUSD   a, THUADAT b      Where  a.Ma_CSD = b.Ma_CSD ";
            strSql = strSql + "  union  ";
            // Third branch: the second split share, present only when DienTich2 is non-zero and
            // not null. HanSuDung2 lands under the first branch's HanSuDung column.
            strSql = strSql + "   select   b.Ma_Xa as MSXa, a.Ma_CSD as MSChu, SH_BD as SoHieuToBanDo, Ma_Thua as SoThuTuThua  ";
            strSql = strSql + "  , DienTich2  as DienTich, Ma_LD as MaLoaiDat, MID(Ma_MDSD,5,3)  as MucDichSuDung,  MID(MDSDKiemKe,5,3) as  MucDichSuDungGCN, ";
            strSql = strSql + "  MID(MDSDQuyHoach,5,3)  as MucDichSuDungQuyHoach, MDSDChiTiet2 as MucDichSuDungChiTiet, HanSuDung2, NguonGocTat2 as NguonGoc ";
            strSql = strSql + " , MID(MucDichChinh,3,1) as MucDichChinh ";
            strSql = strSql + " , MID(SuDungChung,3,1) as SuDungChung ";
            strSql = strSql + "   From  CHUSD   a, THUADAT b      Where  a.Ma_CSD = b.Ma_CSD ";
            strSql = strSql + "      and DienTich2 <>0  and DienTich2 is not null ";
            strSql = strSql + " )";
            oProcessDB.DoSQL(strSql);
        }
        private void CheckDropTable()
        {
            try
            {
                string strsql = "Drop Table MucDichSuDung";
                oProcessDB.DoSQL(strsql);
            }
            catch { }
        }
        /// <summary>
        /// Returns the certificate-type name stored for the given code, or the long default text
        /// when no row is returned, the first row is empty, or reading it throws. A null argument
        /// throws at Trim, before the query and outside the try block.
        /// </summary>
        private string GetLandTypeName(string MucDichSuDungGCN)
        {
            string TenMDSDGCN = "Giấy chứng nhận quyền sử dụng đất, quyền sở hữu nhà và tài sản gắn liền với đất theo Nghị định 88/2009/NĐ-CP";
            // Single quotes are doubled so the code can sit inside the SQL literal.
            strQuery = "select TenLoaiGCN From LoaiGiayCN Where MSLoaiGCN = '" + MucDichSuDungGCN.Trim().Replace("'", "''") + "'";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable oTmp = oProcessDB.oDataSet.Tables[0];
                try
                {
                    // Rows[0] throws on an empty result. The catch below turns that into the
                    // default.
                    if (oTmp.Rows[0]["TenLoaiGCN"].ToString() != "")
                        TenMDSDGCN = oTmp.Rows[0]["TenLoaiGCN"].ToString();
                }
                catch { }
            }
            return TenMDSDGCN;
        }
        /// <summary>
        /// When the value is longer than 5 characters and has a '-', the part after the last '-' is
        /// replaced by "CTT". For example "AB-123-45" becomes "AB-123CTT". Shorter or dash-free
        /// values are returned unchanged.
        /// </summary>
        private string GetSoPhatHanhCTT(string SoPhatHanh)
        {
            string TenSoPhatHanh = SoPhatHanh;
            if (SoPhatHanh.Length > 5 && SoPhatHanh.LastIndexOf("-") >= 0)
            {
                int iTmp = SoPhatHanh.LastIndexOf("-");
                TenSoPhatHanh = SoPhatHanh.Substring(0, iTmp) + "CTT";
            }

            return TenSoPhatHanh;

        }
        private void ExportToExcel_Click(object sender, EventArgs e)
        {
            // The workbook must already exist at StartupPath\<strMaXa>\<strMaXa>ViLis.xls.
            // Otherwise the user is told to run the Vilis export first.
            if (System.IO.File.Exists(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "ViLis.xls"))
            {
                System.Diagnostics.Process prc = System.Diagnostics.Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "ViLis.xls");
            }
            else
            {
                DialogResult dlr;
                dlr = MessageBox.Show("Vui lòng chuyển dữ liệu ra file Excel Vilis !", GlobalDefining.messCaption);
            }
        }
        /// <summary>
        /// Builds the land-tenure text. A code shorter than 5 characters, such as a single "ONT",
        /// takes the plain term path. Longer codes are looked up as combined pairs such as
        /// "ONT+LNC".
        /// </summary>
        private string GetLandTenureName(string MaMDSD_SOTEN, string ThoiHanDungDat)
        {
            strQuery = "";
            if (MaMDSD_SOTEN.Length < 5)
            {
                // Terms that already read as a duration are kept as is. Any other non-empty term
                // is prefixed with "Đến ", so "X" becomes "Đến X". An empty term yields "".
                if (ThoiHanDungDat.Contains("năm") || ThoiHanDungDat.Contains("Lâu") || ThoiHanDungDat.Contains("lâu"))
                {
                    strQuery = ThoiHanDungDat;
                }
                else
                {
                    if (ThoiHanDungDat != "")
                    {
                        strQuery = "Đến " + ThoiHanDungDat;
                    }
                }

            }
            else
            {
                // A combined code with no matching case leaves strQuery empty, and that empty
                // string is still passed to the conversion below.
                switch (MaMDSD_SOTEN)
                {
                    case "ONT+LNC":
                        strQuery = "§Êt ë n«ng th«n: L©u dµi; §Êt trång c©y l©u n¨m ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+LNK":
                        strQuery = "§Êt ë n«ng th«n: L©u dµi; §Êt trång c©y l©u n¨m ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+BHK":
                        strQuery = "§Êt ë t¹i n«ng th«n: L©u dµi; §Êt b»ng trång c©y hµng n¨m kh¸c ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+NHK":
                        strQuery = "§Êt ë t¹i n«ng th«n: L©u dµi; §Êt n\u00AD¬ng rÉy trång c©y hµng n¨m kh¸c ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+LNQ":
                        strQuery = "§Êt ë t¹i n«ng th«n: L©u dµi; §Êt trång c©y ¨n qu¶ l©u n¨m ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+TSL":
                        strQuery = "§Êt ë t¹i n«ng th«n: L©u dµi; §Êt nu«i trång thuû s¶n n\u00ADíc lî, mÆn ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+TSN":
                        strQuery = "§Êt ë t¹i n«ng th«n: L©u dµi; §Êt nu«i trång thuû s¶n n\u00ADíc ngät ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+LUC":
                        strQuery = "§Êt ë t¹i n«ng th«n: L©u dµi; §Êt chuyªn trång lóa n\u00ADíc ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ONT+LUK":
                        strQuery = "§Êt ë t¹i n«ng th«n: L©u dµi; §Êt trång lóa n\u00ADíc cßn l¹i ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ODT+LNC":
                        strQuery = "§Êt ë t¹i ®« thÞ : L©u dµi; §Êt trång c©y l©u n¨m ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ODT+LNK":
                        strQuery = "§Êt ë n«ng th«n: L©u dµi; §Êt trång c©y l©u n¨m ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ODT+BHK":
                        strQuery = "§Êt ë t¹i ®« thÞ : L©u dµi; §Êt b»ng trång c©y hµng n¨m kh¸c ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ODT+LNQ":
                        strQuery = "§Êt ë t¹i ®« thÞ : L©u dµi; §Êt trång c©y ¨n qu¶ l©u n¨m ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ODT+LUC":
                        strQuery = "§Êt ë t¹i ®« thÞ : L©u dµi; §Êt chuyªn trång lóa n\u00ADíc ®Õn:" + ThoiHanDungDat;
                        break;
                    case "ODT+LUK":
                        strQuery = "§Êt ë t¹i ®« thÞ : L©u dµi; §Êt trång lóa n\u00ADíc cßn l¹i ®Õn:" + ThoiHanDungDat;
                        break;
                }
                // Only switch results go through clsChuyenFont.AbsoluteMvList. The short-code path
                // returns its text without this step.
                strQuery = clsChuyenFont.AbsoluteMvList(strQuery);

            }
            return strQuery;
        }
        /// <summary>
        /// Checking this box clears the three others. Unchecking changes nothing, so all boxes may
        /// end up unchecked.
        /// </summary>
        private void radMvList_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo1.Checked)
            {
                chkMauSo2.Checked = false;
                chkMauSo3.Checked = false;
                chkTheoMau4.Checked = false;
            }
            else
            {

            }
        }
        /// <summary>
        /// Besides clearing the other three boxes, this one forces
        /// optKhongTachHangMucDichKep on.
        /// </summary>
        private void cbMvTungCS_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the other boxes fires their handlers, but those act only when their own box
            // is checked, so the chain stops after one pass.
            if (chkMauSo2.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo3.Checked = false;
                chkTheoMau4.Checked = false;
                optKhongTachHangMucDichKep.Checked = true;
            }
            else
            {

            }
        }
        /// <summary>
        /// Checking chkMauSo3 clears the other three template boxes. Unchecking it leaves the
        /// others as they are.
        /// </summary>
        private void cbMvHTIN1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMauSo3.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo2.Checked = false;
                chkTheoMau4.Checked = false;
            }
            else
            {

            }
        }
        /// <summary>
        /// Checking chkTheoMau4 clears the other three template boxes. Unchecking it does nothing.
        /// </summary>
        private void cbMvMucDich_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTheoMau4.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo2.Checked = false;
                chkMauSo3.Checked = false;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // componentContainer is released only on an explicit dispose, not during finalization.
            // base.Dispose still runs in both cases.
            if (disposing && componentContainer != null)
            {
                componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
