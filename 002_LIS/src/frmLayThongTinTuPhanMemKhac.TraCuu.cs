namespace LIS
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using LIS.Components;

    public partial class frmLayThongTinTuPhanMemKhac
    {
        // The pieces call the converters of this class under other names.
        private void Open_Excel() { LayThongTinTuPhanMemKhac(); }
        private string ChuyenDoi_Response(int iLoai) { return ChangeTTNKString(iLoai); }
        private string One_PLUS_DC(string stLRD) { return ChangeTTNK24LLToString(stLRD.Trim()); }
        private string Proc_NGUONGOC_SD(string stNguonGoc) { return MDSuDung_To_DoiTuongSuDung(stNguonGoc); }
        private string Chuyendoi(string stMDSD) { return MaDoiTuongThu_To_MDSuDung(stMDSD.Trim()); }
        private string LayMaDTSD(string stMDSD) { return MaDoiTuongThu_To_MDSuDung(stMDSD.Trim()); }
        private void UpdateThuaDatTableWithCSDOldInTiengGiang() { UpdateDaDangKy(); }
        private string TCVN3ToUnicode(string s) { return LIS_Public.TCVN3ToUnicode(s); }

        /// <summary>True for a purpose code with residential land (ONT or ODT) in it.</summary>
        private bool getMaMDSD_MDSD(string stMDSD)
        {
            return stMDSD.Contains("ONT") || stMDSD.Contains("ODT");
        }

        /// <summary>Whether the comparison table already holds this parcel of the commune.</summary>
        private bool KiemTraTonTaiInsert(string strToBanDo, string strThuaSo)
        {
            ProcessData oData = new ProcessData();
            oData.OpenConnect();
            string strMa = TraCuuPhanMemKhac.Doc(oData.oConnect, "Select count(*) From SoSanhDuLieuBanDo Where ToBanDo = ? and ThuaSo = ? and Ma_Xa = ?", strToBanDo, strThuaSo, GlobalDefining.strMaXa);
            oData.oConnect.Close();
            return strMa != "" && strMa != "0";
        }
        private bool fnCheckSoSanh(string strToBanDo, string strThuaSo) { return KiemTraTonTaiInsert(strToBanDo, strThuaSo); }
        private bool chkSoSanhVaChuyenVaoBD(string strToBanDo, string strThuaSo) { return KiemTraTonTaiInsert(strToBanDo, strThuaSo); }
        private bool kiemTraSoThuaTrongSoSanhDuLieuBanDo(string strToBanDo, string strThuaSo) { return KiemTraTonTaiInsert(strToBanDo, strThuaSo); }
        private bool TonTaiThuaSoSanh(string strToBanDo, string strThuaSo) { return KiemTraTonTaiInsert(strToBanDo, strThuaSo); }

        /// <summary>
        /// After the import: a parcel of the commune with a certificate date and no date of first
        /// registration was first registered when its certificate was granted.
        /// </summary>
        private void Capnhat_NgayCapGCN_CNDK()
        {
            OleDbCommand cmd = new OleDbCommand("Update ThuaDat set NgayDangKyLanDau = NgayCapGCN Where Ma_Xa = ? and NgayCapGCN is not null and NgayDangKyLanDau is null");
            cmd.Parameters.AddWithValue("@MaXa", GlobalDefining.strMaXa);
            clsQuestion.OpenConnect();
            cmd.Connection = clsQuestion.oConnect;
            cmd.ExecuteNonQuery();
            clsQuestion.oConnect.Close();
        }
    }

    /// <summary>
    /// The lookups of the screen that takes data from other software: codes and names from the
    /// program's catalogs (LoaiDat, NguonGoc) and the chosen commune's parcels and owners, on a
    /// connection the caller has opened, and the conversion of the text read. A value the
    /// database does not hold comes back as "" unless the caller's default is named.
    /// </summary>
    public class TraCuuPhanMemKhac
    {
        // The caller's connection may be closed (after a fill) or not made yet: then one is
        // opened on the program's database for the read.
        internal static string Doc(OleDbConnection oConnect, string strSQL, params string[] arrGiaTri)
        {
            OleDbConnection c = oConnect ?? new OleDbConnection(GlobalDefining.sConn);
            return A.ThongTinXa.DocGiaTri(c, strSQL, Array.ConvertAll(arrGiaTri, s => (object)(s ?? "").Trim()));
        }

        // Owner of a parcel of the commune, by map sheet and parcel number.
        public string MaCSD(OleDbConnection c, string strSoTo, string strSoThua) { return Doc(c, "Select Ma_CSD From ThuaDat Where SH_BD = ? and Ma_Thua = ? and Ma_Xa = ?", strSoTo, strSoThua, GlobalDefining.strMaXa); }
        public string Ma_CSDTheoMaBDMaThua(OleDbConnection c, string strSoTo, string strSoThua) { return MaCSD(c, strSoTo, strSoThua); }
        public string fnMaDoiTuong(OleDbConnection c, string strSoTo, string strSoThua) { return MaCSD(c, strSoTo, strSoThua); }

        // Owner of a parcel imported from the other software, by the sheet and parcel numbers of
        // that software, which the import keeps in ThoiHanSoHuu and TenCongTrinhCu until it ends.
        public string Get_Ma_CSD(OleDbConnection c, string strToAnh, string strThuaAnh) { return Doc(c, "Select Ma_CSD From ThuaDat Where ThoiHanSoHuu = ? and TenCongTrinhCu = ? and Ma_Xa = ?", strToAnh, strThuaAnh, GlobalDefining.strMaXa); }

        // The largest owner code in use; a new owner takes the next one.
        public string F_MaxCongDon(OleDbConnection c) { return new A.ThongTinXa().GetMaxMaCSD(c); }

        // The place name of an owner's parcel in the commune.
        public string GetDIA_CHITT(OleDbConnection c, string strMaCSD) { return Doc(c, "Select Dia_Danh From ThuaDat Where Ma_CSD = ? and Ma_Xa = ? and Dia_Danh is not null Order by SH_BD, Ma_Thua", strMaCSD, GlobalDefining.strMaXa); }

        // Purpose codes (LoaiDat.MDSuDung): the group code kept for inventory, the land type and the name.
        public string Get_Ma_HT_SD(OleDbConnection c, string strMDSD) { return Doc(c, "Select MDSuDungGCN From LoaiDat Where MDSuDung = ?", strMDSD); }
        public string m_Convert_MDSD(OleDbConnection c, string strMDSD) { return Get_Ma_HT_SD(c, strMDSD); }
        public string getMucDichSDBS_EditDoiTuong(OleDbConnection c, string strMDSD) { return Get_Ma_HT_SD(c, strMDSD); }
        public string MaLD(OleDbConnection c, string strMDSD) { string s = Doc(c, "Select Ma_LD From LoaiDat Where MDSuDung = ?", strMDSD); return s == "" ? "55" : s; }
        public string Get_NHOM_SD(OleDbConnection c, string strMDSD) { return MaLD(c, strMDSD); }
        public string getMA_LoaiDatBS_EditDoiTuong(OleDbConnection c, string strMDSD) { return MaLD(c, strMDSD); }
        public string TenMDSD(OleDbConnection c, string strMDSD) { return Doc(c, "Select Ten_LD From LoaiDat Where MDSuDung = ?", strMDSD); }

        // An old numeric land code (LoaiDat.MaLoaiDat) as today's purpose code.
        public string Get_HT_SD_CU(OleDbConnection c, string strMa) { return Doc(c, "Select MDSuDung From LoaiDat Where MaLoaiDat = ?", strMa); }
        public string m_Convert_LRD(OleDbConnection c, string strMa) { return Get_HT_SD_CU(c, strMa); }

        // The text of an origin code (NguonGoc.NguonGocTat).
        public string NGUONGOC_CN_2(OleDbConnection c, string strNguonGocTat) { return Doc(c, "Select NguonGoc From NguonGoc Where NguonGocTat = ?", strNguonGocTat); }
        public string MaND(OleDbConnection c, string strNguonGocTat) { return NGUONGOC_CN_2(c, strNguonGocTat); }

        // Text read from the other software or a workbook, as the database keeps it.
        public string TCVN3ToUnicode(string s) { return LIS_Public.TCVN3ToUnicode(s); }
        public string change_TCVN3_to_Unicode(string s) { return LIS_Public.TCVN3ToUnicode(s); }
        public string ToUnsignVN(string s) { return LIS_Public.convertKodauToUnicode(s); }
        public string m_Convert_SoCMND(string s) { return LIS_Public.convertKodauToUnicode(s).Trim(); }
        public string fnConvertID(string s) { return LIS_Public.convertKodauToUnicode(s).Trim(); }

        /// <summary>A cell's text without the line breaks and tabs a sheet cell may hold.</summary>
        public string remove_char(string s)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in LIS_Public.convertKodauToUnicode(s)) sb.Append(char.IsControl(ch) ? ' ' : ch);
            return sb.ToString().Trim();
        }
    }
}

namespace LIS.Core
{
    /// <summary>Numbers of the other software's certificates, as the database keeps them.</summary>
    public static class Window_Common
    {
        public static string Get_result_number(string s)
        {
            return LIS.Components.LIS_Public.convertKodauToUnicode(s).Trim();
        }
    }
}
