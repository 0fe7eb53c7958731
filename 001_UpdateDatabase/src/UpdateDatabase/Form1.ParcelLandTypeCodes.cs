/*
 * Runs fixed SQL statements one at a time through prd.DoSQL, passing each through the shared str
 * field, to recode parcels in ThuaDat and add land-type rows. updateLoaiDatThuaDat first resets
 * every parcel's Ma_LD to '0', then sets it again by exact match on Ma_MDSD: plain codes first,
 * then combined codes that join parts with '*'. addLoaiDat2019 inserts nine forest subtypes into
 * both LoaiDat and TKDatNongNghiep, then sets ChiTiet = 1 on them and on their three parent codes.
 * addLoaiDat inserts the same nine into LoaiDat only, plus further non-agricultural and combined
 * rows. If both insert methods run, the nine forest rows go into LoaiDat twice unless a key on
 * that table rejects the second set.
 */
using System.Windows.Forms;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each statement changes only the rows whose whole Ma_MDSD string equals its literal. A
        /// parcel coded 'ONT*LUC*' is not touched by the plain 'ONT' statement, only by its own
        /// statement further down.
        /// </summary>
        private void updateLoaiDatThuaDat()
        {
            // This reset must stay first. Without it, a parcel whose Ma_MDSD matches no statement
            // below would keep its old Ma_LD instead of ending at '0'.
            str = "Update ThuaDat set Ma_LD = '0'  ";prd.DoSQL(str);
             
            // Plain purpose codes map to one number each, but the mapping cannot be reversed. DSK
            // and DNL both get '76', CAN and DBV both get '71', and DXH and DDT both get '85'.
            str = "Update ThuaDat set Ma_LD = '53'   Where  Ma_MDSD = 'ONT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '52'   Where  Ma_MDSD = 'ODT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '6'   Where  Ma_MDSD = 'LUC' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '7'   Where  Ma_MDSD = 'LUK' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '10'   Where  Ma_MDSD = 'LUN' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '13'   Where  Ma_MDSD = 'BHK' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '11'   Where  Ma_MDSD = 'NHK' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '21'   Where  Ma_MDSD = 'CLN' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '30'   Where  Ma_MDSD = 'RSX' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '33'   Where  Ma_MDSD = 'RPH' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '34'   Where  Ma_MDSD = 'RDD' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '27'   Where  Ma_MDSD = 'NTS' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '48'   Where  Ma_MDSD = 'LMU' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '39'   Where  Ma_MDSD = 'NKH' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '40'   Where  Ma_MDSD = 'TSC' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '41'   Where  Ma_MDSD = 'DTS' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '72'   Where  Ma_MDSD = 'DVH' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '73'   Where  Ma_MDSD = 'DYT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '82'   Where  Ma_MDSD = 'DGD' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '84'   Where  Ma_MDSD = 'DTT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '76'   Where  Ma_MDSD = 'DSK' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '87'   Where  Ma_MDSD = 'DKH' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '85'   Where  Ma_MDSD = 'DXH' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '70'   Where  Ma_MDSD = 'DNG' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '45'   Where  Ma_MDSD = 'CQP' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '71'   Where  Ma_MDSD = 'CAN' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '66'   Where  Ma_MDSD = 'SKK' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '63'   Where  Ma_MDSD = 'SKT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '64'   Where  Ma_MDSD = 'SKN' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '50'   Where  Ma_MDSD = 'SKC' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '54'   Where  Ma_MDSD = 'TMD' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '46'   Where  Ma_MDSD = 'SKS' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '47'   Where  Ma_MDSD = 'SKX' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '42'   Where  Ma_MDSD = 'DGT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '43'   Where  Ma_MDSD = 'DTL' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '76'   Where  Ma_MDSD = 'DNL' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '71'   Where  Ma_MDSD = 'DBV' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '60'   Where  Ma_MDSD = 'DSH' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '77'   Where  Ma_MDSD = 'DKV' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '86'   Where  Ma_MDSD = 'DCH' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '85'   Where  Ma_MDSD = 'DDT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '80'   Where  Ma_MDSD = 'DDL' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '88'   Where  Ma_MDSD = 'DRA' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '81'   Where  Ma_MDSD = 'DCK' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '90'   Where  Ma_MDSD = 'TON' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '89'   Where  Ma_MDSD = 'TIN' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '49'   Where  Ma_MDSD = 'NTD' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '58'   Where  Ma_MDSD = 'SON' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '57'   Where  Ma_MDSD = 'MNC' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '67'   Where  Ma_MDSD = 'PNK' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '55'   Where  Ma_MDSD = 'BCS' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '56'   Where  Ma_MDSD = 'DCS' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '59'   Where  Ma_MDSD = 'NCS' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '98'   Where  Ma_MDSD = 'MVT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '99'   Where  Ma_MDSD = 'MVR' ";prd.DoSQL(str);


            // Each combined value is the second part's plain code followed by ONT's '53'. For
            // example, ONT*LUC* gives LUC '6' + '53' = '653', and ONT*CLN*NTS* gives '21' + '53' +
            // '27' = '215327'. The one exception is TON, which contributes '44' here rather than
            // its plain '90'. These are string literals, so this is text concatenation, not
            // arithmetic.
            str = "Update ThuaDat set Ma_LD = '653'   Where  Ma_MDSD = 'ONT*LUC*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '753'   Where  Ma_MDSD = 'ONT*LUK*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1053'   Where  Ma_MDSD = 'ONT*LUN*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '2153'   Where  Ma_MDSD = 'ONT*CLN*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1353'   Where  Ma_MDSD = 'ONT*BHK*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1153'   Where  Ma_MDSD = 'ONT*NHK*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '2753'   Where  Ma_MDSD = 'ONT*NTS*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '3053'   Where  Ma_MDSD = 'ONT*RSX*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '4453'   Where  Ma_MDSD = 'ONT*TON*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '8953'   Where  Ma_MDSD = 'ONT*TIN*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '215327'   Where  Ma_MDSD = 'ONT*CLN*NTS*' ";prd.DoSQL(str);

            // Same rule as the ONT block, using ODT's plain code '52'. For example, ODT*LUN* gives
            // '10' + '52' = '1052'.
            str = "Update ThuaDat set Ma_LD = '652'   Where  Ma_MDSD = 'ODT*LUC*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '752'   Where  Ma_MDSD = 'ODT*LUK*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1052'   Where  Ma_MDSD = 'ODT*LUN*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '2152'   Where  Ma_MDSD = 'ODT*CLN*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1352'   Where  Ma_MDSD = 'ODT*BHK*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1152'   Where  Ma_MDSD = 'ODT*NHK*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '2752'   Where  Ma_MDSD = 'ODT*NTS*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '3052'   Where  Ma_MDSD = 'ODT*RSX*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '4452'   Where  Ma_MDSD = 'ODT*TON*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '8952'   Where  Ma_MDSD = 'ODT*TIN*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '215227'   Where  Ma_MDSD = 'ODT*CLN*NTS*' ";prd.DoSQL(str);

            // In this block the suffix is not TON's single code '90'. CLN, BHK and NHK take '44'
            // ('2144', '1344', '1144').
            str = "Update ThuaDat set Ma_LD = '2144'   Where  Ma_MDSD = 'TON*CLN*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1344'   Where  Ma_MDSD = 'TON*BHK*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '1144'   Where  Ma_MDSD = 'TON*NHK*' ";prd.DoSQL(str);

            // Here the order is reversed: NTS's '27' comes first, then the rice code. LUC*NTS*
            // gives '27' + '6' = '276', and LUN*NTS* gives '27' + '10' = '2710'. The same three
            // '*' strings are inserted into LoaiDat by addLoaiDat.
            str = "Update ThuaDat set Ma_LD = '276'   Where  Ma_MDSD = 'LUC*NTS*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '277'   Where  Ma_MDSD = 'LUK*NTS*' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '2710'   Where  Ma_MDSD = 'LUN*NTS*' ";prd.DoSQL(str);
            
            // MVT and MVR were already set to these same values above, so running them again
            // changes nothing. MVK gets '97' only here.
            str = "Update ThuaDat set Ma_LD = '98'   Where  Ma_MDSD = 'MVT' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '99'   Where  Ma_MDSD = 'MVR' ";prd.DoSQL(str);
            str = "Update ThuaDat set Ma_LD = '97'   Where  Ma_MDSD = 'MVK' ";prd.DoSQL(str);

        }
        /// <summary>
        /// The inserts come before the ChiTiet updates because those updates select rows by
        /// MDSuDung. Run in the other order, they would miss the nine new rows.
        /// </summary>
        private void addLoaiDat2019()
        {
            // Each LoaiDat row stores a ThuTu in dotted form, the display text, the detailed code
            // in MDSuDung, the parent code in MDSuDungGCN and a term as text. Under each parent
            // (RSX, RPH, RDD) there are three children numbered .1, .2 and .3 in ThuTu. Leading
            // spaces in the Ten_LD literal are stored as part of the value.
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.1.1', '     §Êt cã rõng s¶n xuÊt lµ rõng tù nhiªn', 'RSN', 'RSX', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.1.2', '     §Êt cã rõng s¶n xuÊt lµ rõng trång', 'RST', 'RSX', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.1.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng s¶n xuÊt', 'RSM', 'RSX', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.2.1', '     §Êt cã rõng phßng hé lµ rõng tù nhiªn', 'RPN', 'RPH', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.2.2', '     §Êt cã rõng phßng hé lµ rõng trång', 'RPT', 'RPH', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.2.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng phßng hé', 'RPM', 'RPH', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.3.1', '     §Êt cã rõng ®Æc dông lµ rõng tù nhiªn', 'RDN', 'RDD', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.3.2', '     §Êt cã rõng ®Æc dông lµ rõng trång', 'RDT', 'RDD', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.3.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng ®Æc dông', 'RDM', 'RDD', '50 n¨m')"; prd.DoSQL(str);

            // These rows use the same nine ThuTu and MDSuDung values as the LoaiDat rows above,
            // but have no parent-code column. The two tables are linked only by those matching
            // literals, so a change to one list needs the same change in the other.
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.1.1', '     §Êt cã rõng s¶n xuÊt lµ rõng tù nhiªn', 'RSN')";prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.1.2', '     §Êt cã rõng s¶n xuÊt lµ rõng trång', 'RST')"; prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.1.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng s¶n xuÊt', 'RSM')"; prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.2.1', '     §Êt cã rõng phßng hé lµ rõng tù nhiªn', 'RPN')";prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.2.2', '     §Êt cã rõng phßng hé lµ rõng trång', 'RPT')"; prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.2.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng phßng hé', 'RPM')"; prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.3.1', '     §Êt cã rõng ®Æc dông lµ rõng tù nhiªn', 'RDN')"; prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.3.2', '     §Êt cã rõng ®Æc dông lµ rõng trång', 'RDT')"; prd.DoSQL(str);
            str = "Insert into TKDatNongNghiep(ThuTu, TenLoaiDat, MDSuDung) Values ('1.2.3.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng ®Æc dông', 'RDM')"; prd.DoSQL(str);

            // The INSERT statements do not set ChiTiet, so it is set here afterwards. The OR
            // conditions flag every LoaiDat row with these codes, including any copies left by an
            // earlier run.
            str = "Update LoaiDat Set ChiTiet = 1 Where MDSuDung = 'RST' or MDSuDung = 'RSN' or MDSuDung = 'RSM' ";prd.DoSQL(str);
            str = "Update LoaiDat Set ChiTiet = 1 Where MDSuDung = 'RPT' or MDSuDung = 'RPN' or MDSuDung = 'RPM' ";prd.DoSQL(str);
            str = "Update LoaiDat Set ChiTiet = 1 Where MDSuDung = 'RDT' or MDSuDung = 'RDN' or MDSuDung = 'RDM' ";prd.DoSQL(str);
            // This flags the three parent codes, which addLoaiDat2019 does not insert. It only
            // affects rows for RSX, RPH or RDD that already exist in LoaiDat.
            str = "Update LoaiDat Set ChiTiet = 1 Where MDSuDung = 'RSX' or MDSuDung = 'RPH' or MDSuDung = 'RDD' "; prd.DoSQL(str);
        }
        /// <summary>
        /// Unlike addLoaiDat2019, this writes to LoaiDat only. It neither fills TKDatNongNghiep nor
        /// sets ChiTiet.
        /// </summary>
        private void addLoaiDat()
        {
            
            // The same nine forest rows as in addLoaiDat2019, with identical ThuTu, codes and
            // parents.
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.1.1', '     §Êt cã rõng s¶n xuÊt lµ rõng tù nhiªn', 'RSN', 'RSX', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.1.2', '     §Êt cã rõng s¶n xuÊt lµ rõng trång', 'RST', 'RSX', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.1.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng s¶n xuÊt', 'RSM', 'RSX', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.2.1', '     §Êt cã rõng phßng hé lµ rõng tù nhiªn', 'RPN', 'RPH', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.2.2', '     §Êt cã rõng phßng hé lµ rõng trång', 'RPT', 'RPH', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.2.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng phßng hé', 'RPM', 'RPH', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.3.1', '     §Êt cã rõng ®Æc dông lµ rõng tù nhiªn', 'RDN', 'RDD', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.3.2', '     §Êt cã rõng ®Æc dông lµ rõng trång', 'RDT', 'RDD', '50 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('1.2.3.3', '     §Êt ®ang ®\u00ADîc sö dông ®Ó ph¸t triÓn rõng ®Æc dông', 'RDM', 'RDD', '50 n¨m')"; prd.DoSQL(str);
             
            

            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4', '   §Êt x©y dùng c«ng tr×nh sù nghiÖp', 'DSN', 'DSN', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.2', '      §Êt khu c«ng nghiÖp', 'SKK', 'SKK', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.3', '      §Êt khu chÕ xuÊt', 'SKT', 'SKT', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt khu côm c«ng nghiÖp', 'SKN', 'SKN', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt x©y dùng c¬ së ngo¹i giao', 'DNG', 'DNG', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt x©y dùng c«ng tr×nh sù nghiÖp kh¸c', 'DSK', 'DSK', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt th\u00AD¬ng m¹i, dÞch vô', 'TMD', 'TMD', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt sinh ho¹t céng ®ång', 'DSH', 'DSH', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt khu vui ch¬i, gi¶i trÝ c«ng céng', 'DKV', 'DKV', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt cã danh lam th¾ng c¶nh', 'DDL', 'DDL', 'L©u dµi')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.4.4', '      §Êt c«ng tr×nh c«ng céng kh¸c', 'DCK', 'DCK', 'L©u dµi')"; prd.DoSQL(str);

            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.1.13', '           §Êt chuyªn trång lóa n\u00ADíc vµ §Êt nu«i trång thuû s¶n ', 'LUC*NTS*', 'LUC*NTS*', '20 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.1.14', '           §Êt trång lóa cßn l¹i vµ §Êt nu«i trång thuû s¶n ', 'LUK*NTS*', 'LUK*NTS*', '20 n¨m')"; prd.DoSQL(str);
            str = "Insert into LoaiDat(ThuTu, Ten_LD, MDSuDung, MDSuDungGCN,  TH_Han ) Values ('2.2.1.14', '           §Êt trång lóa cßn l¹i vµ §Êt nu«i trång thuû s¶n ', 'LUN*NTS*', 'LUN*NTS*', '20 n¨m')"; prd.DoSQL(str);

        }
    }
}
