/*
 * Maps a parcel database's local category abbreviations onto standard numeric ids. A single method
 * first adds three nullable columns. It then fills two of them with one UPDATE per abbreviation,
 * each sent through objData.DoSQL using the form's shared strSQL field. The column additions must
 * come first, because every later UPDATE writes to a column they create. Rows whose abbreviation
 * matches no statement keep NULL in the new columns.
 */
using System.Windows.Forms;

using System.Data.SqlClient;



using System.Net.NetworkInformation;
using System.Security.Cryptography;

using System.Data.OleDb;
using System.Data.Odbc;

namespace LIS
{
    public partial class frmLayThongTinTugCadas: System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs a fixed sequence of roughly a hundred SQL statements and returns nothing. Each
        /// statement is a separate DoSQL call, and nothing here groups them into a transaction.
        /// strSQL is overwritten before every call, so it only ever holds the statement currently
        /// being sent. Because statements run top to bottom, when two of them match the same row,
        /// the later one decides the final value.
        /// </summary>
        private void CapNhatMaDanhMucChuan(){
    // NguonGocSuDungCu is only created here. Nothing in this method writes to it, so it stays NULL
    // for every existing ThuaDat row.
    strSQL = "ALTER TABLE ThuaDat  add  NguonGocSuDungCu Text(255) Null";
    objData.DoSQL(strSQL);
    // LoaiMucDichSuDungID is the target of every LoaiDat update below. It has to exist before the
    // first of them runs, and it starts as NULL for all rows.
    strSQL = "ALTER TABLE LoaiDat  add  LoaiMucDichSuDungID int Null";
    objData.DoSQL(strSQL);
    // loaiNguonGocSuDungDatId is the target of every NguonGoc update that follows. Like the other
    // new columns it is nullable, so unmatched rows simply stay NULL.
    strSQL = "ALTER TABLE NguonGoc add  loaiNguonGocSuDungDatId int Null ";
    objData.DoSQL(strSQL);
    // Each NguonGoc update matches the abbreviation in NguonGocTat by equality against a literal,
    // so a row is touched only when its text equals one listed here. For example, a row holding
    // 'DG-KTT' gets 1, while a row holding anything not named below keeps NULL.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 1  Where NguonGocTat = 'DG-KTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 2  Where NguonGocTat = 'DG-CTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 5  Where NguonGocTat = 'CNQ-KTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 6  Where NguonGocTat = 'CNQ-CTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 3  Where NguonGocTat = 'DT-TML' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 4  Where NguonGocTat = 'DT-THN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 7  Where NguonGocTat = 'CN-TML' ";
    objData.DoSQL(strSQL);
    // 'CN-THN' receives 8 here but is matched again further down with 28. Since the statements run
    // in order, the row ends up holding 28.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 8  Where NguonGocTat = 'CN-THN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 27  Where NguonGocTat = 'DT-KCN' ";
    objData.DoSQL(strSQL);
    // This matches 'CN-THN' a second time, replacing the 8 written by the earlier statement. It is
    // the last write to that row in this method.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 28  Where NguonGocTat = 'CN-THN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 34  Where NguonGocTat = 'SH-NCC' ";
    objData.DoSQL(strSQL);
    // Matching is on the whole string, so 'DT-KCN' above does not catch 'DT-KCN-TML' or
    // 'DT-KCN-THN'. Those two get their own ids, 39 and 40, from this statement and the next.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 39  Where NguonGocTat = 'DT-KCN-TML' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 40  Where NguonGocTat = 'DT-KCN-THN' ";
    objData.DoSQL(strSQL);
    // From here on, most statements match two abbreviations joined with OR, a longer form
    // beginning 'NCQ-' and a shorter one. Both forms receive the same id; for example,
    // 'NCQ-DTC-CNQ-CTT' and 'NTC-CNQ-CTT' both end with 41.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 41  Where NguonGocTat = 'NCQ-DTC-CNQ-CTT'or NguonGocTat = 'NTC-CNQ-CTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 42 Where NguonGocTat = 'NCQ-DTC-CNQ-KTT' or NguonGocTat = 'NTC-CNQ-KTT'";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 49  Where NguonGocTat = 'NCQ-NCN-CNQ-CTT' or NguonGocTat = 'NCN-CNQ-CTT'";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 50  Where NguonGocTat = 'NCQ-NCN-CNQ-KTT'   or NguonGocTat = 'NCN-CNQ-KTT'";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 51  Where NguonGocTat = 'NCQ-NCN-DG-CTT' or NguonGocTat = 'NCN-DG-CTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 52 Where NguonGocTat = 'NCQ-NCN-DG-KTT' or NguonGocTat = 'NCN-DG-KTT' ";
    objData.DoSQL(strSQL);
    // 'NTK-CNQ-KTT' appears only in the second of these statements, so it ends with 46. Its pair
    // 'NTK-CNQ-CTT' ends with 45 from the first.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 45  Where NguonGocTat = 'NCQ-NTK-CNQ-CTT' or NguonGocTat = 'NTK-CNQ-CTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 46 Where NguonGocTat = 'NCQ-NTK-CNQ-KTT' or NguonGocTat = 'NTK-CNQ-KTT'";
    objData.DoSQL(strSQL);
    // Ids 43 and 44 are set after 45 and 46. Each statement here names abbreviations that no other
    // statement touches, so their order has no effect on the result.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 43 Where NguonGocTat = 'NCQ-DTC-DG-CTT' or NguonGocTat = 'NTC-DG-CTT'";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 44 Where NguonGocTat = 'NCQ-DTC-DG-KTT' or NguonGocTat = 'NTC-DG-KTT'";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 53 Where NguonGocTat = 'NCQ-NGV-CNQ-CTT' or NguonGocTat = 'NGV-CNQ-CTT'";
    objData.DoSQL(strSQL);
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 54 Where NguonGocTat = 'NCQ-NGV-CNQ-KTT' or NguonGocTat = 'NGV-CNQ-KTT'";
    objData.DoSQL(strSQL);
    // 'DG-QL' is matched alone, without a paired long form, and ends the NguonGoc updates. No
    // later statement touches NguonGoc.
    strSQL = "Update NguonGoc  Set loaiNguonGocSuDungDatId = 71 Where NguonGocTat = 'DG-QL'";
    objData.DoSQL(strSQL);
    // The LoaiDat updates match on MDSuDung in the same exact-equality way. For example, a row
    // whose MDSuDung is 'LUA' gets 85, and codes absent from this list keep NULL in
    // LoaiMucDichSuDungID.
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 85  Where MDSuDung = 'LUA' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 86  Where MDSuDung = 'LUC' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 87  Where MDSuDung = 'LUN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 88  Where MDSuDung = 'LUK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 90  Where MDSuDung = 'HNK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 91  Where MDSuDung = 'BHK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 92  Where MDSuDung = 'NHK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 93  Where MDSuDung = 'CLN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 98  Where MDSuDung = 'RSX' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 99  Where MDSuDung = 'RSN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 100  Where MDSuDung = 'RST' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 101  Where MDSuDung = 'RSK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 102  Where MDSuDung = 'RSM' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 103  Where MDSuDung = 'RPH' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 104  Where MDSuDung = 'RPN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 105  Where MDSuDung = 'RPT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 106  Where MDSuDung = 'RPK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 107  Where MDSuDung = 'RPM' ";
    objData.DoSQL(strSQL);
    // The RD codes reuse ids 103 to 107, already given to RPH through RPM just above. As a result
    // 'RDD' and 'RPH' both hold 103, and 'RDM' and 'RPM' both hold 107. The id alone cannot tell
    // these pairs apart.
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 103  Where MDSuDung = 'RDD' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 104  Where MDSuDung = 'RDN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 105  Where MDSuDung = 'RDT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 106  Where MDSuDung = 'RDK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 107  Where MDSuDung = 'RDM' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 113  Where MDSuDung = 'NTS' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 116  Where MDSuDung = 'LMU' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 117  Where MDSuDung = 'NKH' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 120  Where MDSuDung = 'ONT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 121  Where MDSuDung = 'ODT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 124  Where MDSuDung = 'TSC' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 125  Where MDSuDung = 'TSK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 126  Where MDSuDung = 'CQP' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 127  Where MDSuDung = 'CAN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 128  Where MDSuDung = 'CSK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 129  Where MDSuDung = 'SKK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 130  Where MDSuDung = 'SKC' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 131  Where MDSuDung = 'SKS' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 132  Where MDSuDung = 'SKX' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 134  Where MDSuDung = 'DGT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 135  Where MDSuDung = 'DTL' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 136  Where MDSuDung = 'DNL' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 137  Where MDSuDung = 'DBV' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 138  Where MDSuDung = 'DVH' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 139  Where MDSuDung = 'DYT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 140  Where MDSuDung = 'DGD' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 141  Where MDSuDung = 'DTT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 142  Where MDSuDung = 'DKH' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 143  Where MDSuDung = 'DXH' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 144  Where MDSuDung = 'DCH' ";
    objData.DoSQL(strSQL);
    // 'DDT' gets 145 here, but a later statement matches it again with 1477. That later value is
    // the one the row keeps.
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 145  Where MDSuDung = 'DDT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 146  Where MDSuDung = 'DRA' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 148  Where MDSuDung = 'TIN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 149  Where MDSuDung = 'TON' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 150  Where MDSuDung = 'NTD' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 151  Where MDSuDung = 'SMN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 152  Where MDSuDung = 'SON' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 153  Where MDSuDung = 'MNC' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 156  Where MDSuDung = 'BCS' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 157  Where MDSuDung = 'DCS' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 158  Where MDSuDung = 'NCS' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 159  Where MDSuDung = 'MVB' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 160  Where MDSuDung = 'MVR' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 161  Where MDSuDung = 'MVT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 162  Where MDSuDung = 'MVK' ";
    objData.DoSQL(strSQL);
    // The values from this point are four-digit ids. They are written as given, and each matches
    // its own abbreviation, apart from the repeated 'DDT'.
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1470  Where MDSuDung = 'DSN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1471  Where MDSuDung = 'DTS' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1472  Where MDSuDung = 'DNG' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1473  Where MDSuDung = 'DSK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1474  Where MDSuDung = 'SKN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1475  Where MDSuDung = 'DKT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1476  Where MDSuDung = 'TMD' ";
    objData.DoSQL(strSQL);
    // This second 'DDT' statement overwrites the 145 written earlier. 'DDT' rows therefore end
    // with 1477.
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1477  Where MDSuDung = 'DDT' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1478  Where MDSuDung = 'DSH' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1479  Where MDSuDung = 'DKV' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1480  Where MDSuDung = 'DCK' ";
    objData.DoSQL(strSQL);
    // Combined codes such as 'ONT+CLN' are matched as one whole string and are not split on '+'.
    // Such a row gets 1482, not ONT's 120 or CLN's 93. A combination not listed here, for example
    // one pairing ODT with NTS, stays NULL.
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1482  Where MDSuDung = 'ONT+CLN' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1483  Where MDSuDung = 'ONT+NTS' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1488  Where MDSuDung = 'ONT+BHK' ";
    objData.DoSQL(strSQL);
    // The ids for combined codes are not in the order of their abbreviations; here 'ODT+BHK' gets
    // 1486 while 'ONT+BHK' above got 1488. Each row receives exactly the literal written in its
    // own statement.
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1486  Where MDSuDung = 'ODT+BHK' ";
    objData.DoSQL(strSQL);
    strSQL = "Update LoaiDat  Set LoaiMucDichSuDungID = 1487  Where MDSuDung = 'ODT+CLN' ";
    // This is the last statement. After it returns, strSQL still holds its text, and no result or
    // count is checked or passed back to the caller.
    objData.DoSQL(strSQL);
}
    }
}
