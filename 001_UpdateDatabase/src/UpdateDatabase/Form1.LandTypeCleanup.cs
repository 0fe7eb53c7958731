/*
 * Rewrites rows of the LoaiDat table with a fixed sequence of SQL statements. Both methods build
 * each statement in the shared field str and hand it to prd.DoSQL, one statement per call, and
 * neither reads anything back. updateLoaiDatDTSDQL sets DoiTuongSDQL to 'TSN' for eight land-use
 * codes. updateLoaiDat removes rows without ThuTu, rewrites combined codes written with asterisks
 * into a plus-joined form, and then fills Ma_LD and TH_Han from MDSuDung. Many of its later steps
 * match only the plus-joined form, so they rely on the earlier ones having run first.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using LIS.Components;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        #region cap nhat doi tuong su dung
        /// <summary>
        /// Sets DoiTuongSDQL to 'TSN' on every LoaiDat row whose MDSuDung is one of eight codes:
        /// DTS, DXH, DVH, DYT, DGD, DTT, DKH or DSK. It runs one UPDATE per code and changes
        /// nothing on rows with any other code. Every statement writes the same value, so running
        /// the method again, or in any order relative to updateLoaiDat, leaves the same result on
        /// these rows.
        /// </summary>
        private void updateLoaiDatDTSDQL()
        {
            // The match is an exact string equality, so only a plain three-letter value is tagged.
            // A combined value such as 'ONT+DTS' does not match.
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DTS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DXH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DVH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DYT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DGD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DTT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DKH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set DoiTuongSDQL = 'TSN'  Where MDSuDung = 'DSK' ";
            prd.DoSQL(str);
        }

        #endregion

        /// <summary>
        /// Cleans LoaiDat in three phases, and each statement runs on its own through prd.DoSQL.
        /// First it deletes rows without ThuTu and rewrites asterisk-delimited combined codes into
        /// 'A+B' form, setting MDSuDungGCN to match. Next it resets Ma_LD on every row and assigns
        /// a code for each known MDSuDung. Last it sets TH_Han by code and by ThuTu. If a statement
        /// fails partway, the earlier statements are not rolled back here, because each is a
        /// separate call.
        /// </summary>
        private void updateLoaiDat()
        {
            // Rows with a null ThuTu are removed before anything else runs. Later steps never see
            // them, including the TH_Han rule further down that reads the first character of
            // ThuTu.
            str = " Delete from LoaiDat  Where ThuTu is null ";
            prd.DoSQL(str);

            // The comparison uses =, not LIKE, so the asterisks are literal characters. Only a
            // value that is exactly 'ONT*TON*' is rewritten, and both MDSuDung and MDSuDungGCN
            // become 'ONT+TON'.
            str = " update LoaiDat  set MDSuDung = 'ONT+TON', MDSuDungGCN = 'ONT+TON'  Where MDSuDung = 'ONT*TON*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ONT+TIN', MDSuDungGCN = 'ONT+TIN'  Where MDSuDung = 'ONT*TIN*'";
            prd.DoSQL(str);
            
            // Four stored forms (CLN, LNK, LNQ and LNC after 'ONT*') all collapse into the single
            // value 'ONT+CLN'. After this step they can no longer be told apart.
            str = " update LoaiDat  set MDSuDung = 'ONT+CLN', MDSuDungGCN = 'ONT+CLN'  Where MDSuDung = 'ONT*CLN*' ";
            str += " or MDSuDung  = 'ONT*LNK*' or MDSuDung  = 'ONT*LNQ*'  or MDSuDung  = 'ONT*LNC*' ";
            prd.DoSQL(str);

            // MDSuDung and MDSuDungGCN get different values here. MDSuDung keeps BHK, giving
            // 'ONT+BHK', while MDSuDungGCN uses HNK, giving 'ONT+HNK'. The NHK rewrite below does
            // the same, so both end with the same MDSuDungGCN.
            str = " update LoaiDat  set MDSuDung = 'ONT+BHK', MDSuDungGCN = 'ONT+HNK'  Where MDSuDung = 'ONT*BHK*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ONT+NHK', MDSuDungGCN = 'ONT+HNK'  Where MDSuDung = 'ONT*NHK*'";
            prd.DoSQL(str);
            
            str = " update LoaiDat  set MDSuDung = 'ONT+LUC', MDSuDungGCN = 'ONT+LUC'  Where MDSuDung = 'ONT*LUC*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ONT+LUK', MDSuDungGCN = 'ONT+LUK'  Where MDSuDung = 'ONT*LUK*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ONT+LUN', MDSuDungGCN = 'ONT+LUN'  Where MDSuDung = 'ONT*LUN*'";
            prd.DoSQL(str);

            // From here the ONT rewrites are repeated for the ODT prefix with the same pattern,
            // including the CLN merge and the BHK and NHK mapping to HNK.
            str = " update LoaiDat  set MDSuDung = 'ODT+TON', MDSuDungGCN = 'ODT+TON'  Where MDSuDung = 'ODT*TON*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ODT+TIN', MDSuDungGCN = 'ODT+TIN'  Where MDSuDung = 'ODT*TIN*'";
            prd.DoSQL(str);
            
            str = " update LoaiDat  set MDSuDung = 'ODT+CLN', MDSuDungGCN = 'ODT+CLN'  Where MDSuDung = 'ODT*CLN*'";
            str += " or MDSuDung  = 'ODT*LNK*' or MDSuDung  = 'ODT*LNQ*'  or MDSuDung  = 'ODT*LNC*' ";
            prd.DoSQL(str);
            
            str = " update LoaiDat  set MDSuDung = 'ODT+BHK', MDSuDungGCN = 'ODT+HNK'  Where MDSuDung = 'ODT*BHK*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ODT+NHK', MDSuDungGCN = 'ODT+HNK'  Where MDSuDung = 'ODT*NHK*'";
            prd.DoSQL(str);
            
            str = " update LoaiDat  set MDSuDung = 'ODT+LUC', MDSuDungGCN = 'ODT+LUC'  Where MDSuDung = 'ODT*LUC*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ODT+LUK', MDSuDungGCN = 'ODT+LUK'  Where MDSuDung = 'ODT*LUK*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ODT+LUN', MDSuDungGCN = 'ODT+LUN'  Where MDSuDung = 'ODT*LUN*'";
            prd.DoSQL(str);

            // These RSX and NTS rewrites run after the ODT block, but no statement overlaps with
            // it, so their position only matters in that they must come before the Ma_LD step.
            str = " update LoaiDat  set MDSuDung = 'ONT+RSX', MDSuDungGCN = 'ONT+RSX'  Where MDSuDung = 'ONT*RSX*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ONT+NTS', MDSuDungGCN = 'ONT+NTS'  Where MDSuDung = 'ONT*NTS*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ODT+RSX', MDSuDungGCN = 'ODT+RSX'  Where MDSuDung = 'ODT*RSX*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'ODT+NTS', MDSuDungGCN = 'ODT+NTS'  Where MDSuDung = 'ODT*NTS*'";
            prd.DoSQL(str);
            
            // Rewrites the three rice-code combinations with NTS. The Ma_LD values '276', '277'
            // and '2710' below match only these plus-joined forms.
            str = " update LoaiDat  set MDSuDung = 'LUK+NTS', MDSuDungGCN = 'LUK+NTS'  Where MDSuDung = 'LUK*NTS*'";
            prd.DoSQL(str);
            
            str = " update LoaiDat  set MDSuDung = 'LUC+NTS', MDSuDungGCN = 'LUC+NTS'  Where MDSuDung = 'LUC*NTS*'";
            prd.DoSQL(str);

            str = " update LoaiDat  set MDSuDung = 'LUN+NTS', MDSuDungGCN = 'LUN+NTS'  Where MDSuDung = 'LUN*NTS*'";
            prd.DoSQL(str);

            // There is no WHERE clause, so every row is reset to '0' first. A row whose MDSuDung
            // matches none of the statements below ends with Ma_LD '0' and does not keep an older
            // value.
            str = "Update LoaiDat set Ma_LD = '0'  ";
            prd.DoSQL(str);


            // Each single code gets its own Ma_LD, for example ONT '53' and ODT '52'. The value is
            // stored as a string literal, and the statements below never overlap because each
            // matches one exact MDSuDung.
            str = "Update LoaiDat set Ma_LD = '53'   Where  MDSuDung = 'ONT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '52'   Where  MDSuDung = 'ODT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '6'   Where  MDSuDung = 'LUC' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '7'   Where  MDSuDung = 'LUK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '10'   Where  MDSuDung = 'LUN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '13'   Where  MDSuDung = 'BHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '11'   Where  MDSuDung = 'NHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '21'   Where  MDSuDung = 'CLN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '27'   Where  MDSuDung = 'NTS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '32'   Where  MDSuDung = 'RSX' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '33'   Where  MDSuDung = 'RPH' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '34'   Where  MDSuDung = 'RDD' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '39'   Where  MDSuDung = 'NKH' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '40'   Where  MDSuDung = 'TSC' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '41'   Where  MDSuDung = 'DTS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '42'   Where  MDSuDung = 'DGT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '43'   Where  MDSuDung = 'DTL' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '45'   Where  MDSuDung = 'CQP' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '46'   Where  MDSuDung = 'SKS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '47'   Where  MDSuDung = 'SKX' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '48'   Where  MDSuDung = 'LMU' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '49'   Where  MDSuDung = 'NTD' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '50'   Where  MDSuDung = 'SKC' ";
            prd.DoSQL(str);
            
            str = "Update LoaiDat set Ma_LD = '54'   Where  MDSuDung = 'TMD' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '55'   Where  MDSuDung = 'BCS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '56'   Where  MDSuDung = 'DCS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '57'   Where  MDSuDung = 'MNC' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '58'   Where  MDSuDung = 'SON' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '59'   Where  MDSuDung = 'NCS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '60'   Where  MDSuDung = 'DSH' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '63'   Where  MDSuDung = 'SKT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '64'   Where  MDSuDung = 'SKN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '66'   Where  MDSuDung = 'SKK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '67'   Where  MDSuDung = 'PNK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '70'   Where  MDSuDung = 'DNG' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '71'   Where  MDSuDung = 'CAN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '74'   Where  MDSuDung = 'DKV' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '75'   Where  MDSuDung = 'DSK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '76'   Where  MDSuDung = 'DNL' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '77'   Where  MDSuDung = 'DBV' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '78'   Where  MDSuDung = 'DVH' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '79'   Where  MDSuDung = 'DDT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '80'   Where  MDSuDung = 'DYT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '81'   Where  MDSuDung = 'DCK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '82'   Where  MDSuDung = 'DGD' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '83'   Where  MDSuDung = 'DDL' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '84'   Where  MDSuDung = 'DTT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '85'   Where  MDSuDung = 'DXH' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '86'   Where  MDSuDung = 'DCH' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '87'   Where  MDSuDung = 'DKH' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '88'   Where  MDSuDung = 'DRA' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '89'   Where  MDSuDung = 'TIN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '90'   Where  MDSuDung = 'TON' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '98'   Where  MDSuDung = 'MVT' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '99'   Where  MDSuDung = 'MVR' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '97'   Where  MDSuDung = 'MVK' ";
            prd.DoSQL(str);

            // Combined codes get their own values. For several pairs the value is the second
            // code's Ma_LD followed by the first's. For example, ONT+LUC gets '653', which is
            // LUC's '6' followed by ONT's '53', and ONT+CLN gets '2153', which is '21' followed by
            // '53'.
            str = "Update LoaiDat set Ma_LD = '653'   Where  MDSuDung = 'ONT+LUC' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '753'   Where  MDSuDung = 'ONT+LUK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1053'   Where  MDSuDung = 'ONT+LUN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '2153'   Where  MDSuDung = 'ONT+CLN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1353'   Where  MDSuDung = 'ONT+BHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1153'   Where  MDSuDung = 'ONT+NHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '2753'   Where  MDSuDung = 'ONT+NTS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '3053'   Where  MDSuDung = 'ONT+RSX' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '4453'   Where  MDSuDung = 'ONT+TON' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '8953'   Where  MDSuDung = 'ONT+TIN' ";
            prd.DoSQL(str);

            // None of the rewrite steps above produce 'ONT+CLN+NTS', so this matches only rows
            // already stored in that exact form. The same holds for 'ODT+CLN+NTS' below.
            str = "Update LoaiDat set Ma_LD = '215327'   Where  MDSuDung = 'ONT+CLN+NTS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '652'   Where  MDSuDung = 'ODT+LUC' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '752'   Where  MDSuDung = 'ODT+LUK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1052'   Where  MDSuDung = 'ODT+LUN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '2152'   Where  MDSuDung = 'ODT+CLN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1352'   Where  MDSuDung = 'ODT+BHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1152'   Where  MDSuDung = 'ODT+NHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '2752'   Where  MDSuDung = 'ODT+NTS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '3052'   Where  MDSuDung = 'ODT+RSX' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '4452'   Where  MDSuDung = 'ODT+TON' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '8952'   Where  MDSuDung = 'ODT+TIN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '215227'   Where  MDSuDung = 'ODT+CLN+NTS' ";
            prd.DoSQL(str);

            // The TON combinations are also not produced by any rewrite above. They are matched
            // only if already stored with a plus sign.
            str = "Update LoaiDat set Ma_LD = '2144'   Where  MDSuDung = 'TON+CLN' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1344'   Where  MDSuDung = 'TON+BHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '1144'   Where  MDSuDung = 'TON+NHK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '276'   Where  MDSuDung = 'LUC+NTS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '277'   Where  MDSuDung = 'LUK+NTS' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set Ma_LD = '2710'   Where  MDSuDung = 'LUN+NTS' ";
            prd.DoSQL(str);

            // This sets MDSuDungGCN equal to MDSuDung for DTS rows only. The rewrite steps above
            // do not touch plain single-code rows, so other plain codes keep their existing
            // MDSuDungGCN.
            str = "Update LoaiDat set MDSuDungGCN = 'DTS'   Where  MDSuDung = 'DTS' ";
            prd.DoSQL(str);

            // Sets one TH_Han literal for a long OR list of single and combined codes. It runs
            // before the two ThuTu-based rules below, so those rules can overwrite what it sets.
            str = " update LoaiDat  set TH_Han = '50 n¨m' Where MDSuDung = 'CLN' or MDSuDung = 'LUC' ";
            str += " or MDSuDung = 'LUN' or MDSuDung = 'LUK' or MDSuDung = 'BHK' or MDSuDung = 'NHK'";
            str += " or MDSuDung = 'RSX' or MDSuDung = 'RPH' or MDSuDung = 'RDD' or MDSuDung = 'NTS'";
            str += " or MDSuDung = 'LMU' ";
            str += " or MDSuDung = 'ONT+CLN' or MDSuDung = 'ONT+LUC'";
            str += " or MDSuDung = 'ONT+LUN' or MDSuDung = 'ONT+LUK' or MDSuDung = 'ONT+BHK' or MDSuDung = 'ONT+NHK'";
            str += " or MDSuDung = 'ONT+RSX' or MDSuDung = 'ONT+RPH' or MDSuDung = 'ONT+RDD' or MDSuDung = 'ONT+NTS'";
            str += " or MDSuDung = 'LUC+NTS' or MDSuDung = 'LUK+NTS' or MDSuDung = 'LUN+NTS' or MDSuDung = 'ONT+CLN+NTS'";
            str += " or MDSuDung = 'ODT+CLN' or MDSuDung = 'ODT+LUC'";
            str += " or MDSuDung = 'ODT+LUN' or MDSuDung = 'ODT+LUK' or MDSuDung = 'ODT+BHK' or MDSuDung = 'ODT+NHK'";
            str += " or MDSuDung = 'ODT+RSX' or MDSuDung = 'ONT+RPH' or MDSuDung = 'ODT+RDD' or MDSuDung = 'ODT+NTS'";
            str += " or MDSuDung = 'TON+CLN' or MDSuDung = 'TON+BHK' or MDSuDung = 'TON+NHK' ";
            prd.DoSQL(str);

            // The two plus-joined TON and TIN combinations are absent from the list above and get
            // the other literal instead.
            str = " update LoaiDat  set TH_Han = 'L©u dµi' Where MDSuDung = 'ONT+TON' or MDSuDung = 'ONT+TIN' ";
            prd.DoSQL(str);

            // This overrides by ThuTu rather than by code. Any row whose ThuTu starts with '2' and
            // whose MDSuDung is under five characters gets this literal, even if the statement
            // above has just set the other one. For example, a 'CLN' row with ThuTu '21' ends with
            // this literal. Combined codes are at least seven characters long ('ONT+LUC'), so they
            // never match here.
            str = " update LoaiDat  set TH_Han = 'L©u dµi' Where left(ThuTu, 1) = '2' and len(MDSuDung) < 5 ";
            prd.DoSQL(str);

            // This runs last, so it converts only rows that still hold the '20' literal after
            // every earlier step. Rows set by the statement above no longer hold that text. The
            // trim() call lets padded values such as ' 20 n¨m ' match as well.
            str = " update LoaiDat  set TH_Han = '50 n¨m' Where trim(TH_Han) = '20 n¨m' ";
            prd.DoSQL(str);

        }
    }
}
