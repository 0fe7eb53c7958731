/*
 * Creates and seeds tables in the form's database by sending Access-style SQL (Text, Memo, Number,
 * AUTOINCREMENT) through prd, with each statement built in the form-level str before it runs.
 * CreateLoaiBienDong builds LoaiBienDong and fills it with 35 fixed rows, while
 * CreateChiTietTaiLieuDoDac only builds an empty table. CreateDotDangKy builds DotDangKy and uses
 * getMaXa to pick one Ma_Xa value from ThuaDat. When no parcel of that code yet has a MSDotDangKy,
 * it adds a default 'Dot 1' row, then uses getDotDangKyID to write the highest DotDangKy id into
 * qualifying parcels. Query results are read from prd.oDataSet right after prd.ConnectDB, and both
 * lookup helpers advance the shared prbar for each row read. Every CREATE and INSERT sits in an
 * empty catch, so a failing statement is skipped and the following ones still run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;


namespace UpdateDatabase 
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates LoaiBienDong, then inserts its rows one statement at a time. Because
        /// KyHieuBienDong is the primary key, on a second run the database rejects the CREATE and
        /// any insert whose code is already present, so existing rows stay as they are rather than
        /// being duplicated.
        /// </summary>
        private void CreateLoaiBienDong()
        {
            // If the CREATE fails, for example because the table already exists, the catch hides
            // it and the inserts below still run against whatever table is there.
            try
            {
                // Only KyHieuBienDong is keyed, and MSLoaiBienDong and ThuTu carry no uniqueness
                // rule, so their values come only from the literals below. TenLoaiBienDong is
                // capped at Text(255), while MoTa, as Memo, takes longer text.
                str = "CREATE TABLE LoaiBienDong(MSLoaiBienDong Number, KyHieuBienDong Text(50) null, TenLoaiBienDong Text(255) null, MoTa Memo null , ThuTu int null, CONSTRAINT LoaiBienDong PRIMARY KEY (KyHieuBienDong))";
                prd.DoSQL(str);
            }
            catch { }

            // Each row gets its own try so that one rejected insert, such as a code left from an
            // earlier run, does not stop the rows after it. MSLoaiBienDong runs 1 to 35 in
            // statement order, while ThuTu is a separate ordering value.
            try
            {
                // Each statement is built in two pieces in str: this prefix carries MSLoaiBienDong
                // and KyHieuBienDong, and the next line appends TenLoaiBienDong, MoTa and ThuTu.
                // The text literals are embedded without quote doubling, so a single quote added
                // inside one of them would end the SQL string early.
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (1, 'CT', ";
                str = str + " 'Cho thuª, cho thuª l¹i quyÒn sö dông ®Êt', 'Cho thuª, cho thuª l¹i quyÒn sö dông ®Êt (trõ tr\u00ADêng hîp cho thuª, cho thuª l¹i quyÒn sö dông ®Êt trong khu c«ng nghiÖp, côm c«ng nghiÖp, khu chÕ xuÊt, khu c«ng nghÖ cao, khu kinh tÕ), tµi s¶n g¾n liÒn víi ®Êt',  18 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (2, 'TL', ";
                str = str + " 'Doanh nghiÖp ®Çu t\u00AD h¹ tÇng cho thuª, cho thuª l¹i quyÒn sö dông ®Êt', 'Doanh nghiÖp ®Çu t\u00AD h¹ tÇng trong khu c«ng nghiÖp, côm c«ng nghiÖp, khu chÕ xuÊt, khu c«ng nghÖ cao, khu kinh tÕ cho thuª, cho thuª l¹i ®Êt',  19 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (3, 'XT', ";
                str = str + " 'Xo¸ ®¨ng ký cho thuª, cho thuª l¹i', 'Xo¸ ®¨ng ký cho thuª, cho thuª l¹i ®Êt tµi s¶n g¾n liÒn víi ®Êt',  20 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (4, 'TC', ";
                str = str + " 'ThÕ chÊp hoÆc thay ®æi néi dung thÕ chÊp b»ng quyÒn sö dông ®Êt', 'ThÕ chÊp hoÆc thay ®æi néi dung thÕ chÊp b»ng quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt, thÕ chÊp tµi s¶n g¾n liÒn víi ®Êt h×nh thµnh trong t-¬ng lai',  21 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (5, 'XC', ";
                str = str + " 'Xo¸ ®¨ng ký thÕ chÊp', 'Xo¸ ®¨ng ký thÕ chÊp b»ng quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt, thÕ chÊp tµi s¶n g¾n liÒn víi ®Êt h×nh thµnh trong t¬¬ng lai',  22 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (6, 'CD', ";
                str = str + " 'ChuyÓn ®æi quyÒn sö dông ®Êt', 'ChuyÓn ®æi quyÒn sö dông ®Êt',  2 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                // This row shows how the two orders differ. 'CN' is MSLoaiBienDong 7 but ThuTu 1,
                // and 'CD' above is 6 with ThuTu 2, so ordering by ThuTu puts 'CN' first while
                // ordering by MSLoaiBienDong puts 'CT' first.
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (7, 'CN', ";
                str = str + " 'ChuyÓn nh\u00ADîng quyÒn sö dông ®Êt', 'ChuyÓn nh\u00ADîng quyÒn sö dông ®Êt, quyÒn së h÷u tµi s¶n g¾n liÒn víi ®Êt',  1 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (8, 'TK', ";
                str = str + " 'Thõa kÕ quyÒn sö dông ®Êt', 'Thõa kÕ quyÒn sö dông ®Êt, quyÒn së h÷u tµi s¶n g¾n liÒn víi ®Êt',  3 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (9, 'TA', ";
                str = str + " 'TÆng cho quyÒn sö dông ®Êt', 'TÆng cho quyÒn sö dông ®Êt, quyÒn së h÷u tµi s¶n g¾n liÒn víi ®Êt',  4 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (10, 'GP', ";
                str = str + " 'Gãp vèn b»ng quyÒn sö dông ®Êt', 'Gãp vèn b»ng quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt',  23 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (11, 'XV', ";
                str = str + " 'Xo¸ ®¨ng ký gãp vèn b»ng quyÒn sö dông ®Êt', 'Xo¸ ®¨ng ký gãp vèn b»ng quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt',  24)";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (12, 'XN', ";
                str = str + " 'ChuyÓn quyÒn sö dông ®Êt theo tháa thuËn xö lý nî thÕ chÊp', 'ChuyÓn quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt theo tháa thuËn xö lý nî thÕ chÊp',  5)";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (13, 'GT', ";
                str = str + " 'ChuyÓn quyÒn theo kÕt qu¶ gi¶i quyÕt tranh chÊp ®Êt ®ai', 'ChuyÓn quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt theo kÕt qu¶ gi¶i quyÕt tranh chÊp ®Êt ®ai', 6)";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (14, 'GK', ";
                str = str + " 'ChuyÓn quyÒn sö dông ®Êt theo quyÕt ®Þnh gi¶i quyÕt khiÕu n¹i, tè c¸o vÒ ®Êt ®ai', 'ChuyÓn quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt theo quyÕt ®Þnh gi¶i quyÕt khiÕu n¹i, tè c¸o vÒ ®Êt ®ai',  7 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (15, 'GA', ";
                str = str + " 'ChuyÓn quyÒn sö dông c¶ thöa ®Êt theo b¶n ¸n, quyÕt ®Þnh cña toµ ¸n, c¬ quan thi hµnh ¸n', 'ChuyÓn quyÒn sö dông c¶ thöa ®Êt, tµi s¶n g¾n liÒn víi ®Êt theo b¶n ¸n, quyÕt ®Þnh cña toµ ¸n, quyÕt ®Þnh cña c¬ quan thi hµnh ¸n', 8 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (16, 'DG', ";
                str = str + " 'ChuyÓn quyÒn sö dông ®Êt theo kÕt qu¶ ®Êu gi¸ ®Êt', 'ChuyÓn quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt theo kÕt qu¶ ®Êu gi¸ ®Êt',  9)";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (17, 'VC', ";
                str = str + " 'Hîp nhÊt hoÆc ph©n chia quyÒn sö dông ®Êt cña vî hoÆc cña chång', 'Hîp nhÊt hoÆc ph©n chia quyÒn sö dông ®Êt, quyÒn së h÷u nhµ ë vµ tµi s¶n kh¸c g¾n liÒn víi ®Êt cña vî hoÆc cña chång thµnh cña chung hai vî, chång',  15 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (18, 'TQ', ";
                str = str + " 'Hîp nhÊt hoÆc ph©n chia quyÒn sö dông ®Êt cña hé gia ®×nh', 'Hîp nhÊt hoÆc ph©n chia quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt cña hé gia ®×nh cho thµnh viªn hé gia ®×nh hoÆc cña nhãm ng¬êi cïng së h÷u, sö dông cho thµnh viªn nhãm ng¬êi ®ã theo tho¶ thuËn hoÆc theo quy ®Þnh cña ph¸p luËt',  16 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong,KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (19, 'CP', ";
                str = str + " 'Tr\u00ADêng hîp chuyÓn ®æi c«ng ty; chia, t¸ch, hîp nhÊt, s¸p nhËp doanh nghiÖp', 'Tr\u00ADêng hîp chuyÓn ®æi c«ng ty; chia, t¸ch, hîp nhÊt, s¸p nhËp doanh nghiÖp', 25 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (20, 'DT', ";
                str = str + " 'Ng\u00ADêi sö dông ®Êt ®æi tªn, thay ®æi th«ng tin', 'Ng\u00ADêi sö dông ®Êt, chñ së h÷u tµi s¶n g¾n liÒn víi ®Êt ®æi tªn, thay ®æi th«ng tin vÒ giÊy tê ph¸p nh©n, nh©n th©n hoÆc ®Þa chØ',  13 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (21, 'DC', ";
                str = str + " 'ChuyÓn ®æi hé gia ®×nh, c¸ nh©n sö dông ®Êt thµnh tæ chøc kinh tÕ', 'ChuyÓn ®æi hé gia ®×nh, c¸ nh©n sö dông ®Êt thµnh tæ chøc kinh tÕ cña hé gia ®×nh c¸ nh©n ®ã mµ kh«ng thuéc tr¬êng hîp chuyÓn nh¬îng quyÒn sö dông ®Êt, quyÒn së h÷u tµi s¶n g¾n liÒn víi ®Êt', 17 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (22, 'BN', ";
                str = str + " 'Chñ ®Çu t\u00AD x©y dùng nhµ chung c¬ b¸n c¨n hé vµ lµm thñ tôc ®¨ng ký biÕn ®éng ®ît ®Çu', 'Chñ ®Çu t\u00AD x©y dùng nhµ chung c¬ b¸n c¨n hé vµ lµm thñ tôc ®¨ng ký biÕn ®éng ®ît ®Çu',  26 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (23, 'LK', ";
                str = str + " 'X¸c lËp hoÆc thay ®æi, chÊm døt quyÒn sö dông h¹n chÕ thöa ®Êt liÒn kÒ', 'X¸c lËp hoÆc thay ®æi, chÊm døt quyÒn sö dông h¹n chÕ thöa ®Êt liÒn kÒ',  27 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (24, 'SA', ";
                str = str + " 'Thay ®æi diÖn tÝch do s¹t lë tù nhiªn mét phÇn thöa ®Êt', 'Thay ®æi diÖn tÝch do s¹t lë tù nhiªn mét phÇn thöa ®Êt',  28 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (25, 'CM', ";
                str = str + " 'ChuyÓn môc ®Ých sö dông ®Êt', 'ChuyÓn môc ®Ých sö dông ®Êt',  14 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (26, 'GH', ";
                str = str + " 'Gia h¹n sö dông ®Êt', 'Gia h¹n sö dông ®Êt (kÓ c¶ tr\u00ADêng hîp tiÕp tôc sö dông ®Êt n«ng nghiÖp cña hé gia ®×nh, c¸ nh©n)',  29 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (27, 'TG', ";
                str = str + " 'ChuyÓn ®æi h×nh thøc thuª ®Êt, giao ®Êt', 'ChuyÓn tõ h×nh thøc thuª ®Êt sang h×nh thøc giao ®Êt cã thu tiÒn sö dông ®Êt hoÆc chuyÓn tõ h×nh thøc thuª ®Êt tr¶ tiÒn hµng n¨m sang h×nh thøc thuª ®Êt tr¶ tiÒn mét lÇn hoÆc chuyÓn tâ h×nh thøc Nhµ n\u00ADíc giao ®Êt kh«ng thu tiÒn sang h×nh thøc giao ®Êt cã thu tiÒn hay thuª ®Êt',  30 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (28, 'TS', ";
                str = str + " 'Thay ®æi th«ng tin vÒ tµi s¶n g¾n liÒn víi ®Êt', 'Thay ®æi th«ng tin vÒ tµi s¶n g¾n liÒn víi ®Êt ®· ghi trªn GiÊy chøng nhËn hoÆc ®· thÓ hiÖn trong c¬ së d÷ liÖu',  31 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (29, 'HC', ";
                str = str + " 'Cã thay ®æi ®èi víi nh÷ng h¹n chÕ vÒ quyÒn sö dông ®Êt', 'Cã thay ®æi ®èi víi nh÷ng h¹n chÕ vÒ quyÒn sö dông ®Êt, tµi s¶n g¾n liÒn víi ®Êt',  32 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (30, 'SN', ";
                str = str + " 'Ph¸t hiÖn cã sai sãt, nhÇm lÉn vÒ néi dung th«ng tin', 'Ph¸t hiÖn cã sai sãt, nhÇm lÉn vÒ néi dung th«ng tin trong hå s¬ ®Þa chÝnh vµ trªn GiÊy chøng nhËn',  33 )";
                prd.DoSQL(str);
            }
            catch { }


            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (31, 'TH', ";
                str = str + " 'Thu håi quyÒn sö dông ®Êt', 'Thu håi quyÒn sö dông ®Êt',  34 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (32, 'TN', ";
                str = str + " 'T¸ch thöa hoÆc hîp thöa ®Êt', 'T¸ch thöa hoÆc hîp thöa ®Êt',  10 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (33, 'CL', ";
                str = str + " 'CÊp ®æi hoÆc cÊp l¹i GiÊy chøng nhËn bÞ mÊt', 'CÊp ®æi hoÆc cÊp l¹i GiÊy chøng nhËn bÞ mÊt', 11 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (34, 'TD', ";
                // 'TD' is given ThuTu 32, the same value as 'HC' (MSLoaiBienDong 29). With no
                // unique rule on ThuTu, both rows are accepted, and sorting on ThuTu alone leaves
                // their relative order to the database.
                str = str + " 'Tr\u00ADêng hîp ®o ®¹c l¹i mµ cã thay ®æi diÖn tÝch, sè hiÖu thöa, tê b¶n ®å ', 'Tr\u00ADêng hîp ®o ®¹c l¹i thöa ®Êt mµ cã thay ®æi diÖn tÝch, sè hiÖu thöa ®Êt, sè hiÖu tê b¶n ®å ',  32 )";
                prd.DoSQL(str);
            }
            catch { }

            try
            {
                str = "Insert into LoaiBienDong(MSLoaiBienDong, KyHieuBienDong, TenLoaiBienDong, MoTa, ThuTu) Values (35, 'DH', ";
                str = str + " 'Thay ®æi tªn ®¬n vÞ hµnh chÝnh, ®iÒu chØnh ®Þa giíi hµnh chÝnh', 'Thay ®æi tªn ®¬n vÞ hµnh chÝnh, ®iÒu chØnh ®Þa giíi hµnh chÝnh theo quyÕt ®Þnh cña c¬ quan nhµ n¬íc cã thÈm quyÒn',  35 )";
                prd.DoSQL(str);
            }
            catch { }

        }

        /// <summary>
        /// Creates the ChiTietTaiLieuDoDac table and seeds no rows; MSChiTietTaiLieuDoDac is
        /// generated by AUTOINCREMENT. A failure, such as the table already existing, is swallowed
        /// by the empty catch.
        /// </summary>
        private void CreateChiTietTaiLieuDoDac()
        {
            try
            {
                // ThoiDiemHoanThanhDo, ThoiDiemNghiemThu and TyLe are plain Text(255), so the
                // database does no date or number checking on them. MSTaiLieuDoDac is the only
                // Number column besides the key.
                str = "CREATE TABLE ChiTietTaiLieuDoDac(MSChiTietTaiLieuDoDac AUTOINCREMENT PRIMARY KEY, MSXa Text(20) null, MSTaiLieuDoDac Number null, DonViDoDac Text(255) null, ThoiDiemHoanThanhDo Text(255) null , ";
                str = str + " ThoiDiemNghiemThu Text(255) null, TyLe Text(255) null, SoBanVe Text(255) null, RanhSoHieuThua Text(255) null, SoTaiLieuDoDac Text(255) null, DonViNghiemThu Text(255) null )  ";
                str = str + " ";
                prd.DoSQL(str);
            }
            catch { }
        }

        /// <summary>
        /// Creates DotDangKy, then links parcels of one Ma_Xa to it. First it adds a 'Dot 1' row
        /// when no parcel has MSDotDangKy yet, then it writes the highest DotDangKy id for that
        /// code into parcels that lack one. ThuaDat and ChuSD must exist, since the queries and
        /// update on them are not inside a try.
        /// </summary>
        private void CreateDotDangKy()
        {
            try
            {
                // The key is AUTOINCREMENT, so the insert below omits MSDotDangKy and the database
                // assigns it. TuNgay and DenNgay are Text(255), not date columns.
                str = "CREATE TABLE DotDangKy(MSDotDangKy AUTOINCREMENT PRIMARY KEY, MSXa Text(20) null, TenDot Text(255) null, TuNgay Text(255) null , ";
                str = str + " DenNgay Text(255) null, GhiChu Text(255) null )  ";
                str = str + " ";
                prd.DoSQL(str);
            }
            catch { }

            // getMaXa returns the Ma_Xa of the last ThuaDat row read, or "" when ThuaDat is empty
            // or that value is null. In the empty case the linking steps below are skipped and
            // only the table creation takes effect.
            string strMaXa = getMaXa();
            if (strMaXa != "")
            {
                //Them vao bang DotDangKy
                str = "select MSDotDangKy from ThuaDat  Where Ma_Xa = '" + strMaXa.Replace("'", "''") + "' and MSDotDangKy is not null";
                // ConnectDB runs the query and the result is read back from
                // prd.oDataSet.Tables[0]. The Tables.Count check covers a data set holding no
                // table.
                prd.ConnectDB(str);

                if (prd.oDataSet.Tables.Count > 0)
                {
                    DataTable Table = prd.oDataSet.Tables[0];
                    // The default row is added only when no parcel of this Ma_Xa already has
                    // MSDotDangKy set; the check reads ThuaDat rather than DotDangKy.
                    if (Table.Rows.Count == 0)
                    {
                        try
                        {
                            // Ma_Xa is written into MSXa with single quotes doubled, so a code A'B
                            // is sent as 'A''B'. getDotDangKyID quotes the value the same way, so
                            // its Max lookup matches this row.
                            str = "Insert into DotDangKy(TenDot, MSXa) Values ( 'Dot 1' , ";
                            str = str + " '" + strMaXa.Replace("'", "''") + "' )";
                            prd.DoSQL(str);
                        }
                        catch { }
                    }
                    Table.Dispose();
                }

                //Them vao bang ThuaDat
                string strDotDKID = getDotDangKyID(strMaXa);
                if (strDotDKID != "")
                {
                    // The id is concatenated without quotes because it comes from Max over the
                    // numeric key. Only parcels whose MSDotDangKy is still null are touched, so
                    // ids already assigned are kept. This statement is not in a try, so an
                    // exception from DoSQL here reaches the caller.
                    str = "Update  ThuaDat Set MSDotDangKy =  " + strDotDKID + " Where MSDotDangKy is null ";
                    str = str + " and Ma_Xa = '" + strMaXa.Replace("'", "''") + "' ";
                    // Limits the update to parcels whose Ma_CSD appears in ChuSD with DN equal to
                    // 1 or -1. Parcels whose owners have DN of 0, null or any other value keep a
                    // null MSDotDangKy.
                    str = str + " and Ma_CSD in (Select Distinct Ma_CSD from ChuSD Where abs(DN) =  1 ) ";
                    prd.DoSQL(str);
                }
            }
        }

        /// <summary>
        /// Reads every Ma_Xa in ThuaDat and returns the value from the last row visited. With no
        /// ORDER BY, which row comes last is up to the database, so the result is predictable only
        /// when all parcels carry the same Ma_Xa. Returns "" when there are no rows or no table,
        /// and a DBNull value also converts to "" through ToString.
        /// </summary>
        private string getMaXa()
        {
            string strMaXa = "";
            string strSQL;
            strSQL = "select Ma_Xa from ThuaDat ";
            prd.ConnectDB(strSQL);

            int count = 1;
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable Table = prd.oDataSet.Tables[0];
                if (Table.Rows.Count > 0)
                {
                    count = 0;
                    for (; count < Table.Rows.Count; count++)
                    {
                        DataRow R = Table.Rows[count];
                        // Overwritten on each pass, so only the final row's value survives the
                        // loop.
                        strMaXa = R["Ma_Xa"].ToString();

                        // The progress bar wraps instead of stopping: once Value exceeds 99 it is
                        // reset to 0, otherwise it advances by the bar's Step. For example, with
                        // Step 1 and Maximum 100, a row at 99 steps to 100 and the next row resets
                        // it to 0.
                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                            prbar.PerformStep();
                    }
                }
                Table.Dispose();
            }

            return strMaXa;
        }

        /// <summary>
        /// Looks up Max(MSDotDangKy) for one MSXa. A null argument is treated as "", and single
        /// quotes are doubled before the value is embedded. The aggregate has no GROUP BY, so it
        /// yields a single row and the loop body runs once, stepping prbar once.
        /// </summary>
        private string getDotDangKyID(string strMSXa)
        {
            string strMSDotDangKy = "";
            string strSQL;
            strSQL = "select Max(MSDotDangKy) as a from DotDangKy Where MSXa =  '" + (strMSXa ?? "").Replace("'", "''") + "'";
            prd.ConnectDB(strSQL);

            int count = 1;
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable Table = prd.oDataSet.Tables[0];
                if (Table.Rows.Count > 0)
                {
                    count = 0;
                    for (; count < Table.Rows.Count; count++)
                    {
                        DataRow R = Table.Rows[count];
                        // With no matching DotDangKy rows the aggregate is null, and DBNull's
                        // ToString gives "", which CreateDotDangKy treats as no id.
                        strMSDotDangKy = R["a"].ToString();

                        if (prbar.Value > 99)
                        {
                            prbar.Value = 0;
                        }
                        else
                            prbar.PerformStep();
                    }
                }
                Table.Dispose();
            }
            // Returns the id as text, which the caller concatenates directly into its UPDATE
            // statement.
            return strMSDotDangKy;

        }

    }
}
