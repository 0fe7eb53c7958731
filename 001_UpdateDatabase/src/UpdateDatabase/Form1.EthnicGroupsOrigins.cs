/*
 * Creates and fills two coded lookup tables, DanToc and NguonGoc, by sending one SQL string at a
 * time through prd.DoSQL, then rewrites stored text so NguonGoc and the ThuaDat rows that copy its
 * values agree. Every statement is first built in the shared field str and sent by the DoSQL call
 * right after it, so each assignment must stay paired with that call. createDanToc creates DanToc
 * and inserts keys 1 to 55. addNguonGoc alters MSNguonGoc and inserts the first NguonGoc codes,
 * ignoring each failure, then calls addNguonGocThem. addNguonGocThem inserts further codes with no
 * guard, renumbers rows by NguonGocTat, rewrites text row by row and advances prbar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using LIS.Components;

namespace UpdateDatabase
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds DanToc from nothing, so the CREATE TABLE must run first: every insert after it
        /// relies on its columns and on the primary key over MSDanToc. Nothing here is wrapped in
        /// try/catch. Whatever prd.DoSQL does with a failed statement, such as a CREATE against a
        /// table that already exists, decides whether the remaining inserts run at all. Keys go
        /// from 1 to 55 in order with no gaps, so a new row needs an unused MSDanToc or the primary
        /// key rejects it.
        /// </summary>
        private void createDanToc()
        {
            // MSDanToc is a Number and the only column in the key constraint named DanToc.
            // TenDanToc takes at most 100 characters and TenGoiKhac at most 255, and both accept
            // NULL.
            str = "CREATE TABLE DanToc(MSDanToc  Number, TenDanToc Text(100) null, TenGoiKhac Text(255) null,  CONSTRAINT DanToc PRIMARY KEY (MSDanToc))";
            prd.DoSQL(str);

            // Dan tôc
            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (1,  ";
            // Each row's SQL is built in two pieces. The first fixes the key and ends in a comma;
            // the second appends the two quoted texts and closes the value list. For key 1 the
            // joined statement ends in Values (1, followed by 'Kinh', 'ViÖt' ). The texts are
            // written straight into the SQL with no quote escaping, so any value containing a
            // single quote would have to be written with that quote doubled.
            str += " 'Kinh', 'ViÖt' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (2,  ";
            str += " 'Tµy', 'Thæ, Ng¹n, PhÐn, Thï lao, Pa DÝ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (3,  ";
            str += " 'Th¸i', 'Tµy Khao, Tµy D¨m, Tµy M\u00ADêi T©y Thanh,Mµn Thanh ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (4,  ";
            str += " 'Hoa', 'H¸n, TriÒu Ch©u, Phóc KiÕn, Qu¶ng §«ng, Hµ Nam, H¹, X¹ Ph¹ng' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (5,  ";
            str += " 'Kh¬ me', 'Cur, Cul, Thæ, ViÖt gèc Miªn, Kr«m' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (6,  ";
            str += " 'M\u00ADêng', 'Mol, Mual, Mäi, Mäi Bi, Ao T¸' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (7,  ";
            str += " 'Nïng', 'Xuång, Giang, Nïng An, Phµn Sinh, Nïng Ch¸o, Nïng Lßi' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (8,  ";
            str += " 'Hm«ng', 'MÌo, MÑo, MÌo Xanh, MÌo Dá, MÌo §en, N¸ MÌo, M¸n Tr¾ng' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (9,  ";
            // From key 9 onward TenGoiKhac is stored as a single space, not as NULL, even though
            // the column allows NULL. A check for NULL or for an empty string therefore misses
            // these rows, while a check that trims first finds them.
            str += " 'Dao', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (10,  ";
            str += " 'Gia rai', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (11,  ";
            str += " 'Ng¸i', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (12,  ";
            str += " '£ ®ª', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (13,  ";
            str += " 'Ba na', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (14,  ";
            str += " 'X¬ ®¨ng', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (15,  ";
            str += " 'S¸n chay', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (16,  ";
            str += " 'C¬ ho', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (17,  ";
            str += " 'Ch¨m', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (18,  ";
            str += " 'S¸n d×u', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (19,  ";
            str += " 'Hrª', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (20,  ";
            str += " 'Mn«ng', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (21,  ";
            str += " 'Ra glai', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (22,  ";
            str += " 'XTiªng', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (23,  ";
            str += " 'Bru V©n KiÒu', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (24,  ";
            str += " 'Thæ', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (25,  ";
            str += " 'Gi¸y', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (26,  ";
            str += " 'C¬ tu', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (27,  ";
            str += " 'GiÐ triªng', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (28,  ";
            str += " 'M¹', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (29,  ";
            str += " 'Kh¬ mó', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (30,  ";
            str += " 'Co', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (31,  ";
            str += " 'Tµ «i', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (32,  ";
            str += " 'Ch¬ ro', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (33,  ";
            str += " 'Kh¸ng', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (34,  ";
            str += " 'Xinh mun', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (35,  ";
            str += " 'Hµ nh×', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (36,  ";
            str += " 'Chu ru', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (37,  ";
            str += " 'Lµo', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (38,  ";
            str += " 'La chi', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (39,  ";
            str += " 'La h¹', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (40,  ";
            str += " 'Phï l¸', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (41,  ";
            str += " 'La hñ¸', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (42,  ";
            str += " 'Lù', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (43,  ";
            str += " 'Lå «', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (44,  ";
            str += " 'Chót', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (45,  ";
            str += " 'Mµng', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (46,  ";
            str += " 'Pµ thÌn', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (47,  ";
            str += " 'C¬ lao', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (48,  ";
            str += " 'Cèng', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (49,  ";
            str += " 'Bè y', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (50,  ";
            str += " 'Si la', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (51,  ";
            str += " 'Pu pÐo', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (52,  ";
            str += " 'Br©u', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (53,  ";
            str += " '¥ ®u', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (54,  ";
            str += " 'R¬ m¨m', ' ' )";
            prd.DoSQL(str);

            str = "Insert into DanToc(MSDanToc, TenDanToc, TenGoiKhac) Values (55,  ";
            str += " 'Ch\u00ADa x¸c ®Þnh', ' ' )";
            prd.DoSQL(str);
        }

      

        /// <summary>
        /// Each statement runs inside its own try with an empty catch, so any exception a statement
        /// raises is dropped and the next statement still runs. A NguonGoc table that already holds
        /// some of these rows therefore does not stop the rest from being attempted. The method
        /// ends by calling addNguonGocThem, whose statements have no such guard.
        /// </summary>
        private void addNguonGoc()
        {
            // Them nguon goc
            try 
            {
                // Makes MSNguonGoc a not-null Number before any insert. If the ALTER fails, the
                // catch drops the error and the inserts go ahead against the column as it already
                // was.
                str = "alter table  NguonGoc  alter column MSNguonGoc Number  not null  ";
                prd.DoSQL(str);
            }
            catch{}
            try 
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (1, 'CNQ', 'C«ng nhËn quyÒn sö dông ®Êt')";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (2, 'CNQ-KTT', 'C«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt ')";
                prd.DoSQL(str);
            }
            catch{}
            try{
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (3, 'CNQ-CTT', 'C«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            }catch{}
            // The codes jump from 3 to 5: no row with MSNguonGoc 4 is inserted anywhere here.
            try {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (5, 'DG-KTT', 'Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (6, 'DG-CTT', 'Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt')";
                prd.DoSQL(str);
            }
            catch{}
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (7, 'DT-TML', 'Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn mét lÇn')";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (8, 'DT-THN', 'Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn h»ng n¨m')";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (9, 'NCQ-CNQ', 'NhËn chuyÓn quyÒn ®\u00ADîc c«ng nhËn quyÒn sö dông ®Êt')";
                prd.DoSQL(str);
            }
            catch 
            {
            }
            // Codes 10 to 13 are inserted here and again at the start of addNguonGocThem with the
            // same NguonGocTat values. Here the text of code 10 ends in a trailing space, while
            // the later insert has none.
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (10, 'NCN-CNQ-KTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt ')";
                prd.DoSQL(str);
            }
            catch{}
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (11, 'NCN-CNQ-CTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
                prd.DoSQL(str);
            }
            catch{}
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (12, 'NCN-DG-KTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
                prd.DoSQL(str);
            }
            catch{}
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (13, 'NCN-DG-CTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt')";
                prd.DoSQL(str);
            }
            catch{}
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (14, 'NCQ-DT-TML', 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn mét lÇn')";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (15, 'NCQ-DT-THN', 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn h»ng n¨m')";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (16, 'DT-KCN-TML', 'Thuª ®Êt khu c«ng nghiÖp (hoÆc côm c«ng nghiÖp, khu chÕ xuÊt ...) tr¶ tiÒn mét lÇn')";
                prd.DoSQL(str);
            }
            catch { }
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (17, 'DT-KCN-THN', 'Thuª ®Êt khu c«ng nghiÖp (hoÆc côm c«ng nghiÖp, khu chÕ xuÊt ...) tr¶ tiÒn hµng n¨m')";
                prd.DoSQL(str);
            }
            catch { }
            // Code 18, NguonGocTat DG-QL, carries exactly the text that addNguonGocThem later
            // copies into matching ThuaDat rows. Changing this text means changing that update as
            // well.
            try
            {
                str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (18, 'DG-QL', 'Nhµ n\u00ADíc giao ®Êt ®Ó qu¶n lý')";
                prd.DoSQL(str);
            }
            catch { }
            // Called last, after every guarded insert, so the renumbering and text rewrites in
            // addNguonGocThem see all the rows added above.
            addNguonGocThem();
        }

        /// <summary>
        /// Finishes the NguonGoc codes in a fixed order. It inserts codes 10 to 13 and 19 to 42,
        /// then forces text and MSNguonGoc by NguonGocTat, and then copies code 18's values into
        /// ThuaDat. After that it walks every NguonGoc row to rewrite one phrase, and last it
        /// resets the texts of CNQ-KTT and CNQ-CTT. No call here is wrapped in try/catch, so what
        /// happens after a failed statement rests on prd.DoSQL alone.
        /// </summary>
        private void addNguonGocThem()
        {
            // These four repeat codes 10 to 13, which addNguonGoc already attempted. Whether a
            // second copy of a row appears depends on the constraints NguonGoc carries; the only
            // one set here is MSNguonGoc being not null.
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (10, 'NCN-CNQ-KTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (11, 'NCN-CNQ-CTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (12, 'NCN-DG-KTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (13, 'NCN-DG-CTT', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);

            // Each of codes 19 to 42 has a distinct NguonGocTat. This matters because the updates
            // and the rewrite loop below find rows by NguonGocTat, not by MSNguonGoc.
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (19, 'NCQ-CNQ-KTT', 'NhËn chuyÓn quyÒn ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (20, 'NCQ-CNQ-CTT', 'NhËn chuyÓn quyÒn ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (21, 'NCQ-DG-KTT', 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (22, 'NCQ-DG-CTT', 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (23, 'NTC-CNQ-CTT', 'NhËn tÆng cho ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (24, 'NTC-CNQ-KTT', 'NhËn tÆng cho ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (25, 'NTK-CNQ-CTT', 'NhËn thõa kÕ ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (26, 'NTK-CNQ-KTT', 'NhËn thõa kÕ ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (27, 'NTC-DG-CTT', 'NhËn tÆng cho ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (28, 'NTC-DG-KTT', 'NhËn tÆng cho ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (29, 'NTK-DG-CTT', 'NhËn thõa kÕ ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (30, 'NTK-DG-KTT', 'NhËn thõa kÕ ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (31, 'NCD-CNQ-KTT', 'NhËn chuyÓn ®æi ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (32, 'NCD-CNQ-CTT', 'NhËn chuyÓn ®æi ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (33, 'NCD-DG-KTT', 'NhËn chuyÓn ®æi ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (34, 'NCD-DG-CTT', 'NhËn chuyÓn ®æi ®Êt ®\u00ADîc Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (35, 'NCN-DT-TML', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn mét lÇn')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (36, 'NCN-DT-THN', 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn h»ng n¨m')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (37, 'NCA-CNQ-KTT', 'NhËn quyÒn theo quyÕt ®Þnh thi hµnh ¸n ®\u00ADîc C«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (38, 'NTA-CNQ-KTT', 'NhËn quyÒn theo b¶n ¸n ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (39, 'NGV-CNQ-KTT', 'NhËn gãp vèn ®Êt ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (40, 'NTB-CNQ-KTT', 'NhËn quyÒn theo hîp ®ång thÕ chÊp, b¶o l·nh xö lý nî ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (41, 'NPC-CNQ-KTT', 'NhËn quyÒn theo tháa thuËn ph©n chia tµi s¶n ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);
            str = "Insert into NguonGoc(MSNguonGoc, NguonGocTat, NguonGoc) Values (42, 'NPC-CNQ-CTT', 'NhËn quyÒn theo tháa thuËn ph©n chia tµi s¶n ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt')";
            prd.DoSQL(str);

            // These updates find rows by NguonGocTat and set both the text and the number. A row
            // with one of these abbreviations becomes code 19 to 22, or 9 for NCQ-CNQ, whatever
            // number it had before. The text set here for NCQ-CNQ-KTT contains the longer phrase
            // that the loop below replaces. After the loop its text is identical to the text
            // inserted for code 19.
            str = "Update NguonGoc set NguonGoc = 'NhËn chuyÓn quyÒn ®\u00ADîc c«ng nhËn quyÒn nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt', MSNguonGoc = 19  Where NguonGocTat = 'NCQ-CNQ-KTT'  ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'NhËn chuyÓn quyÒn ®\u00ADîc c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt', MSNguonGoc = 20  Where NguonGocTat = 'NCQ-CNQ-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sö dông ®Êt', MSNguonGoc = 21  Where NguonGocTat = 'NCQ-DG-KTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc giao ®Êt cã thu tiÒn sö dông ®Êt', MSNguonGoc = 22  Where NguonGocTat = 'NCQ-DG-CTT' ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'NhËn chuyÓn quyÒn ®\u00ADîc c«ng nhËn quyÒn sö dông ®Êt', MSNguonGoc = 9  Where NguonGocTat = 'NCQ-CNQ' ";
            prd.DoSQL(str);
            // Only the text is reset for NCQ-DT-TML and NCQ-DT-THN. Their MSNguonGoc stays as it
            // is, which is 14 and 15 when addNguonGoc inserted them.
            str = "Update NguonGoc set NguonGoc = 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn mét lÇn' Where NguonGocTat = 'NCQ-DT-TML' ";
            prd.DoSQL(str);
            str = "Update NguonGoc set NguonGoc = 'NhËn chuyÓn quyÒn ®\u00ADîc Nhµ n\u00ADíc cho thuª ®Êt tr¶ tiÒn h»ng n¨m'  Where NguonGocTat = 'NCQ-DT-THN' ";
            prd.DoSQL(str);

            // Copies code 18's text and the abbreviation DG-QL into every ThuaDat row whose
            // Ma_MDSD is one of the six listed codes, overwriting what those rows held. Rows with
            // any other Ma_MDSD keep their values. The loop below only writes to NguonGoc, so the
            // ThuaDat text stays exactly as written here.
            str = "Update ThuaDat set NguonGoc = 'Nhµ n\u00ADíc giao ®Êt ®Ó qu¶n lý',  NguonGocTat = 'DG-QL'  Where Ma_MDSD = 'DGT' or Ma_MDSD = 'DTL' or Ma_MDSD = 'SON' or Ma_MDSD =  'MNC' or Ma_MDSD = 'DCS' or Ma_MDSD = 'MVT' ";
            prd.DoSQL(str);

            // prd.ConnectDB is given a query over all of NguonGoc, and the rows are then read from
            // the first table in prd.oDataSet. The two checks below skip the loop when there is no
            // table or the table has no rows.
            str = "select * from NguonGoc ";
            prd.ConnectDB(str);
            int i = 1;
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable tbl = prd.oDataSet.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    i = 0;
                    for (; i < tbl.Rows.Count; i++)
                    {
                        DataRow dr = tbl.Rows[i];

                        string nguonGoc = dr["NguonGoc"].ToString();
                        nguonGoc = nguonGoc.Replace("c«ng nhËn quyÒn nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt", "c«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt");
                        nguonGoc = nguonGoc.Replace("c«ng nhËn quyÒn nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt", "c«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt");

                        // The text comes from the database, so its single quotes are doubled
                        // before it goes inside the SQL literal. The row is found by its
                        // NguonGocTat, escaped the same way, so every row sharing that
                        // abbreviation receives this text.
                        str = "Update NguonGoc set NguonGoc = '" + nguonGoc.Replace("'", "''") + "'";
                        str += " Where NguonGocTat = '" + dr["NguonGocTat"].ToString().Replace("'", "''") + "'";
                        prd.DoSQL(str);

                        // prbar wraps around instead of stopping at its end. Once Value passes 99
                        // it is set back to 0 rather than stepped. For example, at Value 100 the
                        // next row resets it to 0 and the row after that steps it again.
                        if (prbar.Value > 99) prbar.Value = 0;
                        else prbar.PerformStep();

                    }
                }
                // The first table is disposed once the loop ends, whether or not it had any rows.
                tbl.Dispose();
            }

            // Runs after the loop and overwrites the texts of CNQ-KTT and CNQ-CTT outright. For
            // CNQ-KTT this also drops the trailing space left by its insert in addNguonGoc.
            str = "Update NguonGoc set NguonGoc = 'C«ng nhËn QSD§ nh\u00AD giao ®Êt kh«ng thu tiÒn sö dông ®Êt'  Where NguonGocTat = 'CNQ-KTT' ";
            prd.DoSQL(str);

            str = "Update NguonGoc set NguonGoc = 'C«ng nhËn QSD§ nh\u00AD giao ®Êt cã thu tiÒn sö dông ®Êt'  Where NguonGocTat = 'CNQ-CTT' ";
            prd.DoSQL(str);
        }
    }
}
