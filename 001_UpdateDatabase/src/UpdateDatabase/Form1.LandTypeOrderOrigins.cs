/*
 * These Form1 methods rewrite land-use reference rows and parcel rows in place with fixed SQL
 * text. Each step assigns a statement to the shared str field and passes it straight to prd.DoSQL,
 * so statements run one at a time in the order listed, and no shown code checks a result or wraps
 * them in a transaction. updateThuTuLoaiDat deletes three LoaiDat codes, then sets ThuTu, and for
 * some rows also Ten_LD or Ma_LD. updateMDSDThuaDat and updateNguonGocThua fold old codes on
 * ThuaDat rows into newer ones, and the two NguonGoc methods empty that table or relabel four of
 * its rows. Nothing here orders the methods, but once deleteNguonGoc has run, updateNguonGoc
 * matches no rows unless rows are added in between.
 */
using LIS.Components;
using System.Windows.Forms;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every statement matches MDSuDung by exact equality. A code that is absent from LoaiDat
        /// updates zero rows, and the shown code reacts to that in no way, so rerunning the method
        /// only writes the same values again.
        /// </summary>
        private void updateThuTuLoaiDat()
        {
            // The TTN, SMN and CTS rows are removed before any renumbering, so none of them gets a
            // ThuTu value.
            str = "Delete from LoaiDat Where  MDSuDung = 'TTN' or MDSuDung = 'SMN'  or MDSuDung = 'CTS'";
            // DoSQL must run before str is reassigned, because each new assignment overwrites the
            // previous statement text.
            prd.DoSQL(str);
           
            str = "Update LoaiDat set ThuTu = '1.1.1.2'   Where  MDSuDung = 'HNK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '1.1.1.2.1'   Where  MDSuDung = 'BHK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '1.1.1.2.2'   Where  MDSuDung = 'NHK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.1'   Where  MDSuDung = 'TSC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.2'   Where  MDSuDung = 'CQP' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.3'   Where  MDSuDung = 'CAN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4'   Where  MDSuDung = 'DSN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.1'   Where  MDSuDung = 'DTS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.2'   Where  MDSuDung = 'DVH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.3'   Where  MDSuDung = 'DXH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.4'   Where  MDSuDung = 'DYT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.5'   Where  MDSuDung = 'DGD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.6'   Where  MDSuDung = 'DTT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.7'   Where  MDSuDung = 'DKH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.8'   Where  MDSuDung = 'DNG' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.4.9'   Where  MDSuDung = 'DSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5'   Where  MDSuDung = 'CSK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5.1'   Where  MDSuDung = 'SKK' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5.2'   Where  MDSuDung = 'SKN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5.3'   Where  MDSuDung = 'SKT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5.4'   Where  MDSuDung = 'TMD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5.5'   Where  MDSuDung = 'SKC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5.6'   Where  MDSuDung = 'SKS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.5.7'   Where  MDSuDung = 'SKX' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6'   Where  MDSuDung = 'CCC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.1'   Where  MDSuDung = 'DGT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.2'   Where  MDSuDung = 'DTL' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.3'   Where  MDSuDung = 'DDT' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.4'   Where  MDSuDung = 'DDL' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.5'   Where  MDSuDung = 'DSH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.6'   Where  MDSuDung = 'DKV' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.7'   Where  MDSuDung = 'DNL' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.8'   Where  MDSuDung = 'DBV' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.9'   Where  MDSuDung = 'DCH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.10'   Where  MDSuDung = 'DRA' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2.6.11'   Where  MDSuDung = 'DCK' ";
            prd.DoSQL(str);

            // From here each statement writes Ten_LD as well as ThuTu. Each name literal begins
            // with a space, and that space is stored as written.
            str = "Update LoaiDat set ThuTu = '1.1' , Ten_LD = ' §Êt s¶n xuÊt n«ng nghiÖp'  Where  MDSuDung = 'SXN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '1.2' , Ten_LD = ' §Êt l©m nghiÖp'  Where  MDSuDung = 'LNP' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '1.3' , Ten_LD = ' §Êt nu«i trång thuû s¶n'  Where  MDSuDung = 'NTS' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '1.4' , Ten_LD = ' §Êt lµm muèi'  Where  MDSuDung = 'LMU' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '1.5' , Ten_LD = ' §Êt n«ng nghiÖp kh¸c'  Where  MDSuDung = 'NKH' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1' , Ten_LD = ' §Êt ë',  MDSuDung = 'OCT' Where  MDSuDung = 'OTC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.2' , Ten_LD = ' §Êt chuyªn dïng'  Where  MDSuDung = 'CDG' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.3' , Ten_LD = ' §Êt c¬ së t«n gi¸o'  Where  MDSuDung = 'TON' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.4' , Ten_LD = ' §Êt c¬ së tÝn ng\u00ADìng'  Where  MDSuDung = 'TIN' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.5'  , Ten_LD = ' §Êt lµm nghÜa trang, nghÜa ®Þa, nhµ tang lÔ, NHT' Where  MDSuDung = 'NTD' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.6', Ten_LD = ' §Êt s«ng, ngßi, kªnh, r¹ch, suèi'  Where  MDSuDung = 'SON' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.7' , Ten_LD = ' §Êt cã mÆt n\u00ADíc chuyªn dïng'  Where  MDSuDung = 'MNC' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.8' , Ten_LD = ' §Êt phi n«ng nghiÖp kh¸c'  Where  MDSuDung = 'PNK' ";
            prd.DoSQL(str);

            str = "Update LoaiDat set ThuTu = '2.8' , Ten_LD = ' §Êt phi n«ng nghiÖp kh¸c'  Where  MDSuDung = 'PNK' ";
            prd.DoSQL(str);

            // In an equality comparison '*' is an ordinary character, so 'ONT*LUC*' matches only
            // that exact string and is not a pattern. The ONT compounds are numbered under 2.1.1
            // and the ODT ones under 2.1.2. The ONT list has an eleventh entry, 'ONT*CLN*NTS*',
            // with no ODT counterpart here.
            str = "Update LoaiDat set ThuTu = '2.1.1.1'   Where  MDSuDung = 'ONT*LUC*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.2'   Where  MDSuDung = 'ONT*LUK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.3'   Where  MDSuDung = 'ONT*LUN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.4'   Where  MDSuDung = 'ONT*BHK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.5'   Where  MDSuDung = 'ONT*NHK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.6'   Where  MDSuDung = 'ONT*CLN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.7'   Where  MDSuDung = 'ONT*RSX*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.8'   Where  MDSuDung = 'ONT*NTS*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.9'   Where  MDSuDung = 'ONT*TON*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.10'   Where  MDSuDung = 'ONT*TIN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.1.11'   Where  MDSuDung = 'ONT*CLN*NTS*' ";
            prd.DoSQL(str);
            
            str = "Update LoaiDat set ThuTu = '2.1.2.1'   Where  MDSuDung = 'ODT*LUC*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.2'   Where  MDSuDung = 'ODT*LUK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.3'   Where  MDSuDung = 'ODT*LUN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.4'   Where  MDSuDung = 'ODT*BHK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.5'   Where  MDSuDung = 'ODT*NHK*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.6'   Where  MDSuDung = 'ODT*CLN*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.7'   Where  MDSuDung = 'ODT*RSX*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.8'   Where  MDSuDung = 'ODT*NTS*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.9'   Where  MDSuDung = 'ODT*TON*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '2.1.2.10'   Where  MDSuDung = 'ODT*TIN*' ";
            prd.DoSQL(str);

            /// update ma LD
            str = "Update LoaiDat set ThuTu = '1.1.1.1.1.1', Ma_LD = '626'   Where  MDSuDung = 'LUC*NTS*' ";
            prd.DoSQL(str);
            // Like the LUC*NTS* statement before it, this one and the next set Ma_LD along with a
            // six-level ThuTu, for example '1.1.1.1.2.1' with Ma_LD '726'.
            str = "Update LoaiDat set ThuTu = '1.1.1.1.2.1' , Ma_LD = '726'   Where  MDSuDung = 'LUK*NTS*' ";
            prd.DoSQL(str);
            str = "Update LoaiDat set ThuTu = '1.1.1.1.3.1' , Ma_LD = '1026'    Where  MDSuDung = 'LUN*NTS*' ";
            prd.DoSQL(str);
        }

        /// <summary>
        /// Several old Ma_MDSD values are folded into one target on ThuaDat rows. For example, LNC,
        /// LNQ and LNK all become CLN. Once merged, the data alone cannot tell which source code a
        /// row held.
        /// </summary>
        private void updateMDSDThuaDat()
        {
            // Only plain codes match here. Compound values such as 'ONT*LNC*' are different
            // strings and are left for the ONT and ODT statements below.
            str = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNQ' or Ma_MDSD = 'LNK'";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'RSX'  Where Ma_MDSD = 'RSN' or Ma_MDSD = 'RST' or Ma_MDSD = 'RSK' or Ma_MDSD = 'RSM'";
            prd.DoSQL(str);
            str = "Update ThuaDat set Ma_MDSD = 'RPH'  Where Ma_MDSD = 'RPN' or Ma_MDSD = 'RPT' or Ma_MDSD = 'RPK' or Ma_MDSD = 'RPM'";
            prd.DoSQL(str);      
            str = "Update ThuaDat set  Ma_MDSD = 'RDD'  Where Ma_MDSD = 'RDN' or Ma_MDSD = 'RDT' or Ma_MDSD = 'RDK' or Ma_MDSD = 'RDM'";
            prd.DoSQL(str);
            
            // TSL and TSN both become NTS, the code that LoaiDat numbers as '1.3' above.
            str = "Update ThuaDat set  Ma_MDSD = 'NTS'  Where Ma_MDSD = 'TSL' or Ma_MDSD = 'TSN'";
            prd.DoSQL(str);

            str = "Update ThuaDat set  Ma_MDSD = 'BHK'  Where Ma_MDSD = 'COC' ";
            prd.DoSQL(str);

            // Compound codes keep their prefix, and each part is remapped the same way as the
            // plain codes. For example, 'ONT*COC*' becomes 'ONT*BHK*' and 'ONT*LNQ*' becomes
            // 'ONT*CLN*'.
            str = "Update ThuaDat set  Ma_MDSD = 'ONT*BHK*'  Where Ma_MDSD = 'ONT*COC*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*'  Where Ma_MDSD = 'ONT*LNK*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*'  Where Ma_MDSD = 'ONT*LNQ*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*'  Where Ma_MDSD = 'ONT*LNC*' ";
            prd.DoSQL(str);
            
            str = "Update ThuaDat set  Ma_MDSD = 'ONT*NTS*'  Where Ma_MDSD = 'ONT*TSL*' or Ma_MDSD = 'ONT*TSN*'";
            prd.DoSQL(str);              
            str = "Update ThuaDat set  Ma_MDSD = 'ONT*CLN*NTS*'  Where Ma_MDSD = 'ONT*LNC*TSN*' or Ma_MDSD = 'ONT*LNC*TSL*'";
            prd.DoSQL(str);                  
            
            str = "Update ThuaDat set  Ma_MDSD = 'ONT*RSX*'  Where Ma_MDSD = 'ONT*RSM*' or Ma_MDSD = 'ONT*RSN*' or Ma_MDSD = 'ONT*RST*' or Ma_MDSD = 'ONT*RSK*'";
            prd.DoSQL(str);


            // The ODT statements mirror the ONT ones, target for target.
            str = "Update ThuaDat set  Ma_MDSD = 'ODT*BHK*'  Where Ma_MDSD = 'ODT*COC*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*'  Where Ma_MDSD = 'ODT*LNK*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*'  Where Ma_MDSD = 'ODT*LNQ*' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*'  Where Ma_MDSD = 'ODT*LNC*' ";
            prd.DoSQL(str);

            str = "Update ThuaDat set  Ma_MDSD = 'ODT*NTS*'  Where Ma_MDSD = 'ODT*TSL*' or Ma_MDSD = 'ODT*TSN*'";
            prd.DoSQL(str);
            str = "Update ThuaDat set  Ma_MDSD = 'ODT*CLN*NTS*'  Where Ma_MDSD = 'ODT*LNC*TSN*' or Ma_MDSD = 'ODT*LNC*TSL*'";
            prd.DoSQL(str);

            str = "Update ThuaDat set  Ma_MDSD = 'ODT*RSX*'  Where Ma_MDSD = 'ODT*RSM*' or Ma_MDSD = 'ODT*RSN*' or Ma_MDSD = 'ODT*RST*' or Ma_MDSD = 'ODT*RSK*'";
            prd.DoSQL(str);


            // For TON compounds only the LNK, LNC and LNQ parts are merged, into 'TON*CLN*'.
            str = "Update ThuaDat set  Ma_MDSD = 'TON*CLN*'  Where Ma_MDSD = 'TON*LNK*' or Ma_MDSD = 'TON*LNC*' or Ma_MDSD = 'TON*LNQ*' ";
            prd.DoSQL(str);

            str = "Update ThuaDat set  Ma_MDSD = 'DSK'  Where Ma_MDSD = 'TSK' ";
            prd.DoSQL(str);


        }

        
        /// <summary>
        /// There is no WHERE clause, so every NguonGoc row is removed.
        /// </summary>
        private void deleteNguonGoc()
        {
            str = "Delete from NguonGoc";
            prd.DoSQL(str);
        }

        /// <summary>
        /// The statements only update existing rows by NguonGocTat and insert nothing. An
        /// abbreviation that is missing from the table stays missing, and only the four listed rows
        /// get new NguonGoc text.
        /// </summary>
        private void updateNguonGoc()
        {
            /// các nguồn gốc thường dùng
            str = "Update NguonGoc set NguonGoc = 'Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt'   Where  NguonGocTat = 'DG-KTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt'   Where  NguonGocTat = 'DG-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn mét lÇn'   Where  NguonGocTat = 'DT-TML' ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn h»ng n¨m'   Where  NguonGocTat = 'DT-THN' ";
            prd.DoSQL(str);
        }
        /// <summary>
        /// Origin abbreviations on ThuaDat rows are renamed in two columns, NguonGocTat and
        /// NguonGocDatO, each matched by exact equality.
        /// </summary>
        private void updateNguonGocThua()
        {
            //// xử lý nguồn gốc trên thửa đất
            str = "Update ThuaDat set NguonGocTat = 'CNQ-CTT'   Where  NguonGocTat = 'CN-CTT' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set NguonGocTat = 'CNQ-KTT'   Where  NguonGocTat = 'CN-KTT' ";
            prd.DoSQL(str);
            // Two combined source values merge into one. 'CN-CTT*NCN' and 'CN-CTT*NTL' both become
            // 'NCQ-CNQ-CTT', and the KTT pair follows the same pattern.
            str = "Update ThuaDat set NguonGocTat = 'NCQ-CNQ-CTT'   Where  NguonGocTat = 'CN-CTT*NCN' or NguonGocTat = 'CN-CTT*NTL'  ";
            prd.DoSQL(str);
            str = "Update ThuaDat set NguonGocTat = 'NCQ-CNQ-KTT'   Where  NguonGocTat = 'CN-KTT*NCN' or NguonGocTat = 'CN-KTT*NTL' ";
            prd.DoSQL(str);
            // In NguonGocDatO only the two plain values, CN-CTT and CN-KTT, are renamed; the
            // combined forms are rewritten only in NguonGocTat.
            str = "Update ThuaDat set NguonGocDatO = 'CNQ-CTT'   Where  NguonGocDatO = 'CN-CTT' ";
            prd.DoSQL(str);
            str = "Update ThuaDat set NguonGocDatO = 'CNQ-KTT'   Where  NguonGocDatO = 'CN-KTT' ";
            prd.DoSQL(str);
        }

    }
}
