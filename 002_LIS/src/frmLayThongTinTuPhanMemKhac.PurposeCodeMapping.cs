/*
 * Translates land-use purpose codes between coding schemes and writes a management category onto
 * LoaiDat rows. MDSuDung_To_DoiTuongSuDung and MaDoiTuongThu_To_MDSuDung are pure lookups that
 * fall back to a default for any unlisted code. _SetDoiTuongSDQL sends a fixed grouping of codes
 * straight to the database through the shared _Process helper, reusing the strSQL field for each
 * statement. _Cap_nhat_Gia_tri_theo_Muc_dich reports whether a code lies outside an exclusion
 * list. The five groups in the second lookup and in the SQL updates hold the same plain codes, so
 * regrouping a code means editing both places.
 */
using LIS.Components;
using MdiTabControl;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Database helper; every statement in _SetDoiTuongSDQL is executed through its DoSQL.
        /// </summary>
        ProcessData _Process = new ProcessData();
        /// <summary>
        /// Shared buffer for SQL text. Each update in _SetDoiTuongSDQL starts with a plain
        /// assignment before appending with +=, so no text carries over from the previous
        /// statement.
        /// </summary>
        string strSQL = "";
        /// <summary>
        /// Maps a one- or two-part usage code to a target code by exact, case-sensitive match, with
        /// no trimming of the input.
        /// </summary>
        string MDSuDung_To_DoiTuongSuDung(string MDSD)
        {
            // Default for any unlisted code, including null, because a string switch on null
            // matches no case; it is also the explicit result for "05".
            string DoiTuongSuDung = "CN-KTT";

            switch (MDSD)
            {
                case "01": DoiTuongSuDung = "DG-KTT";  break;
                case "02": DoiTuongSuDung = "DG-CTT"; break;
                case "03": DoiTuongSuDung = "DT-TML"; break;
                case "04": DoiTuongSuDung = "DT-THN"; break;
                case "05": DoiTuongSuDung = "CN-KTT"; break;
                case "06": DoiTuongSuDung = "CN-CTT"; break;
                case "07": DoiTuongSuDung = "CN-TML"; break;
                case "08": DoiTuongSuDung = "CN-THN"; break;
                case "09": DoiTuongSuDung = "NCD"; break;
                case "10": DoiTuongSuDung = "NCN"; break;
                case "11": DoiTuongSuDung = "NTK"; break;
                case "12": DoiTuongSuDung = "NTC"; break;
                case "13": DoiTuongSuDung = "NGV"; break;
                case "14": DoiTuongSuDung = "NSC"; break;
                case "15": DoiTuongSuDung = "NTA"; break;
                case "16": DoiTuongSuDung = "NCA"; break;
                case "17": DoiTuongSuDung = "NHT"; break;
                case "18": DoiTuongSuDung = "NQT"; break;
                case "19": DoiTuongSuDung = "NQK"; break;
                case "20": DoiTuongSuDung = "NQC"; break;
                case "21": DoiTuongSuDung = "NTL"; break;
                case "22": DoiTuongSuDung = "NTB"; break;
                case "23": DoiTuongSuDung = "NDG"; break;
                case "24": DoiTuongSuDung = "DT-KCN"; break;
                case "25": DoiTuongSuDung = "SH-NCC"; break;

                // Four-digit codes starting with 06 join the "06" result and the result of their
                // last two digits with '*'. For example, "0620" gives "CN-CTT", then "*", then the
                // "20" result "NQC", which is "CN-CTT*NQC".
                case "0620": DoiTuongSuDung = "CN-CTT*NQC"; break;
                case "0610": DoiTuongSuDung = "CN-CTT*NCN"; break;
                case "0621": DoiTuongSuDung = "CN-CTT*NTL"; break;
                case "0622": DoiTuongSuDung = "CN-CTT*NTB"; break;
                case "0623": DoiTuongSuDung = "CN-CTT*NDG"; break;
                case "0624": DoiTuongSuDung = "CN-CTT*DT-KCN"; break;
                case "0625": DoiTuongSuDung = "CN-CTT*SH-NCC"; break;
                case "0611": DoiTuongSuDung = "CN-CTT*NTK"; break;
                case "0612": DoiTuongSuDung = "CN-CTT*NTC"; break;
                case "0613": DoiTuongSuDung = "CN-CTT*NGV"; break;
                case "0614": DoiTuongSuDung = "CN-CTT*NSC"; break;
                case "0615": DoiTuongSuDung = "CN-CTT*NTA"; break;
                case "0616": DoiTuongSuDung = "CN-CTT*NCA"; break;
                case "0617": DoiTuongSuDung = "CN-CTT*NHT"; break;
                case "0618": DoiTuongSuDung = "CN-CTT*NQT"; break;
                default: break;
            }
            return DoiTuongSuDung;
        }

        /// <summary>
        /// Sorts a purpose code into one of five group numbers by exact, case-sensitive match with
        /// no trimming, so " DGT" or "dgt" fall through to the default.
        /// </summary>
        string MaDoiTuongThu_To_MDSuDung(string MDSD)
        {
            // Group returned for unlisted codes and for null.
            string DoiTuongThu = "1";

            switch (MDSD)
            {
                case "DGT": DoiTuongThu = "10"; break;
                case "DTL": DoiTuongThu = "10"; break;
                case "BCS": DoiTuongThu = "10"; break;
                case "SON": DoiTuongThu = "10"; break;
                case "NCS": DoiTuongThu = "10"; break;
                case "DCS": DoiTuongThu = "10"; break;
                case "MVT": DoiTuongThu = "10"; break;
                case "MVR": DoiTuongThu = "10"; break;
                case "MVK": DoiTuongThu = "10"; break;
                case "MNC": DoiTuongThu = "10"; break;

                case "TSC": DoiTuongThu = "3";  break;
                case "DTS": DoiTuongThu = "3"; break;
                case "CQP": DoiTuongThu = "3"; break;
                case "CAN": DoiTuongThu = "3"; break;
                case "DTT": DoiTuongThu = "3"; break;
                case "DKH": DoiTuongThu = "3"; break;
                case "DXH": DoiTuongThu = "3"; break;
                case "DSK": DoiTuongThu = "3"; break;
                case "DNL": DoiTuongThu = "3"; break;
                case "DKV": DoiTuongThu = "3"; break;

                case "DDT": DoiTuongThu = "3"; break;
                case "DDL": DoiTuongThu = "3"; break;
                case "DRA": DoiTuongThu = "3"; break;
                case "DCK": DoiTuongThu = "3"; break;

                case "RPH": DoiTuongThu = "3"; break;
                case "RPD": DoiTuongThu = "3"; break;
                case "RSX": DoiTuongThu = "3"; break;
                case "DGD": DoiTuongThu = "3"; break;
                case "DYT": DoiTuongThu = "3"; break;
                case "DVH": DoiTuongThu = "3"; break;
                case "DCH": DoiTuongThu = "3"; break;
                case "NTD": DoiTuongThu = "3"; break;
                // Combined codes in this lookup must be written with '+', as in "TON+CNL", to
                // match.
                case "TON": DoiTuongThu = "9"; break;
                case "TON+CNL": DoiTuongThu = "9"; break;
                case "TON+BHK": DoiTuongThu = "9"; break;
                case "TON+NHK": DoiTuongThu = "9"; break;
                case "ONT+TON": DoiTuongThu = "9"; break;
                case "ODT+TON": DoiTuongThu = "9"; break;
                case "TIN": DoiTuongThu = "9"; break;
                case "DSH": DoiTuongThu = "9"; break;
                case "ODT+TIN": DoiTuongThu = "9"; break;
                case "ONT+TIN": DoiTuongThu = "9"; break;
                case "DNG": DoiTuongThu = "7"; break;
                case "SKC": DoiTuongThu = "2"; break;
                case "SKX": DoiTuongThu = "2"; break;
                case "SKS": DoiTuongThu = "2"; break;
                case "SKK": DoiTuongThu = "2"; break;
                case "SKT": DoiTuongThu = "2"; break;
                case "SKN": DoiTuongThu = "2"; break;
                case "TMD": DoiTuongThu = "2"; break;
                case "DBV": DoiTuongThu = "2"; break;
                default: break;
            }

            return DoiTuongThu;
        }
        /// <summary>
        /// Writes DoiTuongSDQL on LoaiDat for fixed sets of MDSuDung values. Each plain code gets
        /// the category matching its group number in MaDoiTuongThu_To_MDSuDung: 3 gives TCN, 9
        /// gives CDS, 7 gives TNG, 2 gives TKT and 10 gives UBQ. Rows with any other MDSuDung keep
        /// their current value.
        /// </summary>
        void _SetDoiTuongSDQL()
        {
            strSQL = "Update LoaiDat set DoiTuongSDQL = 'TCN' Where MDSuDung = 'TSC' ";
            strSQL += " or MDSuDung = 'DTS' or MDSuDung = 'CQP' or MDSuDung = 'CAN' ";
            strSQL += " or MDSuDung = 'DTT' or MDSuDung = 'DKH' or MDSuDung = 'DXH' or MDSuDung = 'DSK' ";
            strSQL += " or MDSuDung = 'DNL' or MDSuDung = 'DKV' or MDSuDung = 'DDT' or MDSuDung = 'DDL' ";
            strSQL += " or MDSuDung = 'DRA' or MDSuDung = 'DCK' ";
            strSQL += " or MDSuDung = 'RPH' or MDSuDung = 'RPD' or MDSuDung = 'RSX'  ";
            _Process.DoSQL(strSQL);

            // Combined codes are matched here in their stored '*'-separated form with a trailing
            // '*', as in 'TON*CNL*'.
            strSQL = "Update LoaiDat set DoiTuongSDQL = 'CDS' Where MDSuDung = 'TON' ";
            strSQL += " or MDSuDung = 'TON*CNL*'  ";
            strSQL += " or MDSuDung = 'TON*BHK*' or MDSuDung = 'TON*NHK*' ";
            strSQL += " or MDSuDung = 'ONT*TON*' or MDSuDung = 'ODT*TON*' ";
            _Process.DoSQL(strSQL);

            strSQL = "Update LoaiDat set DoiTuongSDQL = 'TNG' Where  ";
            strSQL += " MDSuDung = 'DNG' ";
            _Process.DoSQL(strSQL);

            strSQL = "Update LoaiDat set DoiTuongSDQL = 'CDS' Where  ";
            strSQL += " MDSuDung = 'TIN' or MDSuDung = 'DSH' ";
            strSQL += " or MDSuDung = 'ODT*TIN*' or MDSuDung = 'ONT*TIN*' ";
            _Process.DoSQL(strSQL);
            strSQL = "Update LoaiDat set DoiTuongSDQL = 'TKT' Where MDSuDung = 'SKC' ";
            strSQL += " or MDSuDung = 'SKX' or MDSuDung = 'SKS'  or MDSuDung = 'SKK' ";
            strSQL += " or MDSuDung = 'SKT' or MDSuDung = 'SKN'  or MDSuDung = 'TMD' ";
            strSQL += " or MDSuDung = 'DBV' ";
            _Process.DoSQL(strSQL);
            // This second TCN update covers the rest of group 3. The value sets of all seven
            // updates are disjoint, so running them in another order leaves the table the same.
            strSQL = "Update LoaiDat set DoiTuongSDQL = 'TCN' Where MDSuDung = 'DGD' ";
            strSQL += " or MDSuDung = 'DYT' or MDSuDung = 'DVH' or MDSuDung = 'DCH' or MDSuDung = 'NTD'";
            _Process.DoSQL(strSQL);

            strSQL = "Update LoaiDat set DoiTuongSDQL = 'UBQ' Where MDSuDung = 'DGT' ";
            strSQL += " or MDSuDung = 'DTL' or MDSuDung = 'BCS' or MDSuDung = 'NCS' or MDSuDung = 'DCS' ";
            strSQL += " or MDSuDung = 'MVT' or MDSuDung = 'MVR' or MDSuDung = 'MVK' ";
            strSQL += " or MDSuDung = 'SON' or MDSuDung = 'MNC'  ";
            _Process.DoSQL(strSQL);
        }

        /// <summary>
        /// Returns true only for a non-empty code that is not on the exclusion list below; no
        /// database access takes place.
        /// </summary>
        bool _Cap_nhat_Gia_tri_theo_Muc_dich(string strMDSD)
        {
            bool kq = true;
            // Trimming happens before any comparison, so " SKC " is treated as "SKC"; a null
            // argument throws here.
            strMDSD = strMDSD.Trim();

            // Each test keeps kq true only if the previous one did, so the result is true only
            // when the code is non-empty and matches none of the 29 listed codes. For example,
            // "DGT" fails at the third test and stays false, while "ONT" passes all four.
            if (kq == true && strMDSD != "" && strMDSD != "LUC" && strMDSD != "LUN" && strMDSD != "LUK" && strMDSD != "NTS" && strMDSD != "LMU" && strMDSD != "RSX" && strMDSD != "RPH" && strMDSD != "RDD") kq = true; else kq = false;

            if (kq == true && strMDSD != "MVT" && strMDSD != "MVR" && strMDSD != "MVK" && strMDSD != "DCS" && strMDSD != "NCS" && strMDSD != "NTD" && strMDSD != "SON" && strMDSD != "MNC") kq = true; else kq = false;
            if (kq == true && strMDSD != "DGT" && strMDSD != "DTL" && strMDSD != "DRA" && strMDSD != "DDT" && strMDSD != "DDL" && strMDSD != "DNL" && strMDSD != "SKC" && strMDSD != "SKX") kq = true; else kq = false;
            if (kq == true && strMDSD != "SKK" && strMDSD != "SKN" && strMDSD != "SKT" && strMDSD != "CQP" && strMDSD != "CAN") kq = true; else kq = false;
            return kq;
        }
    }
}
