/*
 * Builds XML fragments as hand-built strings for the people, organisations and land-use purposes
 * stored against one change record, and starts the export from a button handler. Each stored row
 * carries its data as text in a noidung column, which _Convert turns into a DataSet; only the
 * first row of that parsed table is read. For each record the code runs more lookups for
 * addresses, identity papers and land origins through the shared oProcessDB, reading
 * oProcessDB.oDataSet.Tables[0] right after each ConnectDB call. The form fields strQuery and
 * dtKetQua are reused by both builders, and prbThucHien is stepped by one and wraps to 0 after
 * reaching 100. The button handler reads three text boxes as integers and hands them to
 * cmdGmlXmlFile, asking for confirmation first when txtSoTo is blank.
 */
#region

using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using LIS.Components;

#endregion

namespace LIS
{
    public partial class frmGMLXML : Form
    {
        /// <summary>
        /// Turns any value into an integer SQL literal for the queries in this file: the value's
        /// string form is trimmed and parsed as a long, and a success is written back with the
        /// invariant culture, so no separators appear. Anything that does not parse, such as "abc",
        /// an empty string or a number too large for a long, becomes the word NULL. A condition
        /// like "= NULL" matches no row in SQL, so a bad id gives an empty result rather than a
        /// broken query. Example: " 42 " gives "42".
        /// </summary>
        private static string _SoSql(object giaTri)
        {
            long so;
            return long.TryParse(Convert.ToString(giaTri).Trim(), out so)
                       ? so.ToString(CultureInfo.InvariantCulture)
                       : "NULL";
        }

        /// <summary>
        /// Builds the owner part of the XML for one change id and returns five strings: [0] the
        /// last parsed NguoiId, [1] the XML fragment, [2] the last address id found for a person,
        /// [3] the last address id found for an organisation, [4] the classification code from
        /// LoadLaChuThe. The first stored row decides the branch: codes 0, 1 and 2 give person
        /// blocks and any other code gives organisation blocks.
        /// </summary>
        private string[] _LuaChonBienDong(string bienDongID)
        {
            // All five slots start empty; value[0] serves as the text buffer until the slots are
            // rearranged just before returning.
            string[] value = new string[5] {"", "", "", "", ""};

            // iNguoi keeps the NguoiId of the last parsed row and becomes 0 when that id does not
            // parse; iNguoi2 keeps the id made up for a second person.
            long iNguoi = 0;
            long iNguoi2 = 0;

            string danToc = "";

            string diaChi = "";
            // blah is a shared flag that is reset and set by several loops; what it holds after a
            // loop decides whether a placeholder element is appended.
            bool blah = false;
            // Holds the gender of the last first person written and is read later by the marriage
            // block.
            bool gapGender = true;
            bool comma1 = true;
            // chu1 is set once any row has a second name and is never cleared, so it stays true
            // for the rest of the call.
            bool chu1 = false;
            string diaChiId = "";
            string diaChiId2 = "";
            string loaiDoiTuong = "";
            DateTime iNgayThangNam;

            // Stays 0 when there are no stored rows or the first row parses to an empty table,
            // which leads into the person branch.
            int iDoiTuong = 0;

            // Descending order on NguoiTruocBienDongID puts the highest id first, and that row
            // alone feeds LoadLaChuThe.
            strQuery = " select *  ";
            strQuery += " from NguoiTruocBienDong   Where ";
            strQuery += " BienDongID = " + _SoSql(bienDongID);
            strQuery += " order by  NguoiTruocBienDongID desc ";
            oProcessDB.ConnectDB(strQuery);


            // When the query returns no table, nothing is appended, so the caller gets an empty
            // fragment in [1] and "0" in [4].
            if(oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];
                
                // loc ut HO

                if(dtKetQua.Rows.Count > 0)
                {
                    // Only this first row is parsed here; the loops below parse every row again,
                    // this one included.
                    DataRow rRow= dtKetQua.Rows[0];
                    string noiDung = rRow["noidung"].ToString().Trim();
                    DataSet oDataLocHo = _Convert(noiDung);
                    DataTable oDTable = oDataLocHo.Tables[0];
                    if(oDTable.Rows.Count > 0)
                    {
                        DataRow aRow = oDataLocHo.Tables[0].Rows[0];

                        // Defaults passed to LoadLaChuThe when the parsed table lacks the matching
                        // column.
                        string HoGiaDinh = "0";
                        string dt = "";                        
                        string houten2 = "";

                        DataColumnCollection oCol = oDTable.Columns;

                        // The parsed content can have different columns from row to row, so each
                        // optional column is checked before it is read.
                        if(oCol.Contains("loaiDoiTuongId"))
                        {
                            dt = aRow["loaiDoiTuongId"].ToString().Trim();
                        }

                        if(oCol.Contains("HoGiaDinh"))
                        {
                             HoGiaDinh = aRow["HoGiaDinh"].ToString().Trim();
                        }

                        if(oCol.Contains("HoTen2"))
                        {
                            houten2 = aRow["HoTen2"].ToString().Trim();
                        }

                        // The returned code picks the output branch below: 1 adds a marriage
                        // block, 2 a household block, 0 neither, and any other value switches to
                        // organisation output.
                        iDoiTuong = LoadLaChuThe(dt, HoGiaDinh, houten2);
                    }

                    oDataLocHo.Dispose();
                    oDTable.Dispose();


                }

                // Person branch: each stored row becomes one ThongTinCaNhan block, plus a second
                // block when the parsed row has a non-empty HoTen2.
                if(iDoiTuong == 0 || iDoiTuong == 1 || iDoiTuong == 2)
                {

                    int iHoGiadinh = 1;
                    if(dtKetQua.Rows.Count > 0)
                    {
                        foreach(DataRow iRow in dtKetQua.Rows)
                        {

                            // lấy noi Dung

                            string noiDung = iRow["noidung"].ToString().Trim();

                            // Each stored row's noidung is parsed on its own; a row whose parsed
                            // table is empty adds nothing.
                            DataSet oData = _Convert(noiDung);

                            DataTable oDTable = oData.Tables[0];

                            if(oDTable.Rows.Count > 0)
                            {
                                DataRow aRow = oData.Tables[0].Rows[0];

                                // A NguoiId that fails to parse sets iNguoi to 0; the parse result
                                // in blah is overwritten before it is ever read.
                                blah = long.TryParse(aRow["NguoiId"].ToString(), out iNguoi);

                                danToc = aRow["dantocID"].ToString().Trim();
                                diaChi = aRow["diaChi"].ToString().Trim();
                                // The type code is written as loaiDoiTuongSuDungDat; the
                                // organisation branch uses the same conversion.
                                loaiDoiTuong = _LoaiDoiTuong(aRow["LoaiDoiTuongID"].ToString());



                                value[0] += "               <ThongTinCaNhan>\n";
                                value[0] += "                  <DC_CaNhan>\n";
                                value[0] += "                     <caNhanId>" + aRow["NguoiId"] + "</caNhanId>\n";
                                value[0] +=
                                    "                     <loaiDoiTuongSuDungDat>" + loaiDoiTuong + "</loaiDoiTuongSuDungDat>\n";
                                value[0] +=
                                    "                     <hoTen>" + aRow["HoTen"].ToString().Trim() + "</hoTen>\n";
                                value[0] += "                     <ngaySinh />\n";
                                value[0] +=
                                    "                     <namSinh>" + aRow["namSinh"].ToString().Trim() + "</namSinh>\n";
                                // A bit column renders as "True" and a numeric one as "1"; any
                                // other text, empty included, is written as 0 and records the
                                // person as not male.
                                if(aRow["gioiTinh"].ToString() == "True" || aRow["gioiTinh"].ToString() == "1")
                                {
                                    value[0] += "                     <gioiTinh>1</gioiTinh>\n";
                                    gapGender = true;
                                }
                                else
                                {
                                    value[0] += "                     <gioiTinh>0</gioiTinh>\n";
                                    gapGender = false;
                                }

                                value[0] += "                     <maSoThue></maSoThue>\n";
                                // Nationality is always written as VNM, whatever the stored data
                                // holds.
                                value[0] += "                     <quocTichId>VNM</quocTichId>\n";

                                value[0] += "                     <danTocId>" + danToc + "</danTocId>\n";
                                value[0] += "                     <diaChi>" + diaChi + "</diaChi>\n";
                                //them dia chi chuan
                                value[0] += "                     <ThongTinDiaChiChuan>\n";
                                blah = false;
                                // Picks the person's standard addresses where both the address and
                                // its link are active (TrangThai = 1). Ascending order on DiaChiId
                                // leaves the largest id in diaChiId after the loop. The person id
                                // is taken from the stored row's NguoiID column.
                                strQuery = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                strQuery += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + _SoSql(iRow["NguoiID"]);
                                strQuery += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                strQuery += " order by  a.DiaChiId";

                                oProcessDB.ConnectDB(strQuery);

                                // When no address is found the ThongTinDiaChiChuan element is
                                // closed with nothing inside, with no placeholder child.
                                if(oProcessDB.oDataSet.Tables.Count > 0)
                                {
                                    DataTable dataTable = oProcessDB.oDataSet.Tables[0];

                                    if(dataTable.Rows.Count > 0)
                                    {
                                        foreach(DataRow bRow in dataTable.Rows)
                                        {
                                            value[0] += "                        <DiaChiChuan>\n";
                                            value[0] += "                           <diaChiId>" +bRow["DiaChiId"] + "</diaChiId>\n";
                                            value[0] += "                        </DiaChiChuan>\n";
                                            blah = true;
                                            diaChiId = bRow["DiaChiId"].ToString();
                                        }
                                    }

                                    dataTable.Dispose();
                                }

                                value[0] += "                     </ThongTinDiaChiChuan>\n";

                                // end
                                value[0] += "                     <ThongTinGiayToTuyThan>\n";
                                // Reset so the check after the loop can tell whether any identity
                                // paper was written.
                                blah = false;
                                strQuery = " select * from ThongTinBoSung Where  ";
                                strQuery += "  NguoiID =  " + _SoSql(aRow["NguoiID"]);
                                // laThongTinCuaChuThe = 1 picks the first person's papers; the
                                // second person's query below uses 0 on the same NguoiID.
                                strQuery += " and TrangThai = 1 and laThongTinCuaChuThe = 1 ";
                                strQuery += " order by  ThongTinBoSungId";
                                oProcessDB.ConnectDB(strQuery);

                                if(oProcessDB.oDataSet.Tables.Count > 0)
                                {
                                    DataTable dataTable = oProcessDB.oDataSet.Tables[0];

                                    if(dataTable.Rows.Count > 0)
                                    {
                                        foreach(DataRow bRow in dataTable.Rows)
                                        {
                                            value[0] += "                        <DC_GiayToTuyThan>\n";
                                            value[0] +=
                                                "                           <giayToTuyThanId>" +
                                                bRow["ThongTinBoSungId"].ToString().Trim() + "</giayToTuyThanId>\n";
                                            value[0] +=
                                                "                           <loaiGiayToTuyThan>" +
                                                bRow["loaiGiayTo"].ToString().Trim() + "</loaiGiayToTuyThan>\n";
                                            value[0] += "                           <soGiayTo>" +
                                                        bRow["SoGiayTo"] + "</soGiayTo>\n";
                                            // An empty ngayCap gives an empty element. Otherwise
                                            // the text is parsed and written as dd/MM/yyyy; text
                                            // that does not parse leaves DateTime.MinValue, which
                                            // prints as 01/01/0001.
                                            if(bRow["ngayCap"].ToString() != "")
                                            {
                                                DateTime.TryParse(bRow["ngayCap"].ToString(), out iNgayThangNam);
                                                value[0] +=
                                                    "                           <ngayCap>" +
                                                    iNgayThangNam.ToString("dd/MM/yyyy").Trim() + "</ngayCap>\n";
                                            }
                                            else
                                            {
                                                value[0] += "                           <ngayCap></ngayCap>\n";
                                            }
                                            value[0] += "                           <noiCap>" +
                                                        bRow["noiCap"].ToString().Trim() + "</noiCap>\n";
                                            value[0] += "                        </DC_GiayToTuyThan>\n";

                                            blah = true;
                                        }
                                    }
                                    dataTable.Dispose();
                                }

                                // A self-closing DC_GiayToTuyThan keeps the element present when
                                // the person has no active papers.
                                if(!blah)
                                {
                                    value[0] += "                     <DC_GiayToTuyThan />\n";
                                }

                                value[0] += "                     </ThongTinGiayToTuyThan>\n";

                                // CHU THE
                                value[0] += "                  </DC_CaNhan>\n";

                                iHoGiadinh++;


                                // Marks that a person block was written, so the placeholder person
                                // at the end is skipped.
                                blah = true;
                                value[0] += "               </ThongTinCaNhan>\n";


                                DataColumnCollection oCol = oDTable.Columns;

                                if(oCol.Contains("HoTen2"))
                                {
                                    // A second person is written only when HoTen2 holds text; the
                                    // parsed row then has to contain namSinh2, gioiTinh2 and
                                    // diaChi2, because those columns are read without a Contains
                                    // check.
                                    if(aRow["HoTen2"].ToString() != "")
                                    {
                                        // The second id is the first id shifted by the offset in
                                        // lngMaxNguoiID. This shift keeps it
                                        // distinct from the stored person ids it is offset from.
                                        iNguoi2 = lngMaxNguoiID + iNguoi;

                                        // chu1 lets the household block fill voChongChuHoId with
                                        // iNguoi2.
                                        chu1 = true;

                                        if(oCol.Contains("dantocID2"))
                                        {
                                            // The column check is made on the parsed table, and
                                            // the values dantocID2, namSinh2, gioiTinh2 and
                                            // diaChi2 are read from the parsed row as well.
                                            danToc = aRow["dantocID2"].ToString().Trim();
                                        }
                                        else
                                        {
                                            // With no dantocID2 column the second person's
                                            // danTocId element is written empty.
                                            danToc = "";
                                        }

                                        value[0] += "               <ThongTinCaNhan>\n";
                                        value[0] += "                  <DC_CaNhan>\n";
                                        value[0] += "                     <caNhanId>" + iNguoi2 + "</caNhanId>\n";
                                        value[0] += "                     <hoTen>" + aRow["HoTen2"] + "</hoTen>\n";
                                        value[0] += "                     <ngaySinh />\n";
                                        value[0] += "                     <namSinh>" + aRow["namSinh2"] + "</namSinh>\n";
                                        if(aRow["gioiTinh2"].ToString() == "True" || aRow["gioiTinh2"].ToString() == "1")
                                        {
                                            value[0] += "                     <gioiTinh>1</gioiTinh>\n";
                                        }
                                        else
                                        {
                                            value[0] += "                     <gioiTinh>0</gioiTinh>\n";
                                        }

                                        value[0] += "                     <maSoThue></maSoThue>\n";
                                        value[0] += "                     <quocTichId>VNM</quocTichId>\n";

                                        value[0] += "                     <danTocId>" + danToc + "</danTocId>\n";
                                        value[0] +=
                                            "                     <diaChi>" + aRow["diaChi2"] + "</diaChi>\n";

                                        value[0] += "                     <ThongTinGiayToTuyThan>\n";
                                        blah = false;
                                        strQuery = " select * from ThongTinBoSung Where  ";
                                        // Papers for the second person are kept under the first
                                        // person's NguoiID and told apart only by
                                        // laThongTinCuaChuThe = 0.
                                        strQuery += "  NguoiID =  " + _SoSql(aRow["NguoiID"]);
                                        strQuery += " and TrangThai = 1  and laThongTinCuaChuThe = 0 ";
                                        strQuery += " order by  ThongTinBoSungId";
                                        oProcessDB.ConnectDB(strQuery);

                                        if(oProcessDB.oDataSet.Tables.Count > 0)
                                        {
                                            DataTable dataTable = oProcessDB.oDataSet.Tables[0];

                                            if(dataTable.Rows.Count > 0)
                                            {
                                                foreach(DataRow bRow in dataTable.Rows)
                                                {
                                                    value[0] += "                        <DC_GiayToTuyThan>\n";
                                                    value[0] +=
                                                        "                           <giayToTuyThanId>" +
                                                        bRow["ThongTinBoSungId"].ToString() + "</giayToTuyThanId>\n";
                                                    value[0] +=
                                                        "                           <loaiGiayToTuyThan>" +
                                                        bRow["loaiGiayTo"].ToString() + "</loaiGiayToTuyThan>\n";
                                                    value[0] +=
                                                        "                           <soGiayTo>" +
                                                        bRow["SoGiayTo"].ToString() + "</soGiayTo>\n";
                                                    if(bRow["ngayCap"].ToString() != "")
                                                    {
                                                        DateTime.TryParse(bRow["ngayCap"].ToString(), out iNgayThangNam);
                                                        value[0] +=
                                                            "                           <ngayCap>" +
                                                            iNgayThangNam.ToString("dd/MM/yyyy") + "</ngayCap>\n";
                                                    }
                                                    else
                                                    {
                                                        value[0] += "                           <ngayCap></ngayCap>\n";
                                                    }
                                                    value[0] +=
                                                        "                           <noiCap>" +
                                                        bRow["noiCap"].ToString() + "</noiCap>\n";
                                                    value[0] += "                        </DC_GiayToTuyThan>\n";
                                                    blah = true;
                                                }
                                            }
                                            dataTable.Dispose();
                                        }

                                        if(!blah)
                                        {
                                            value[0] += "                     <DC_GiayToTuyThan />\n";
                                        }

                                        value[0] += "                     </ThongTinGiayToTuyThan>\n";

                                        // No address query runs for the second person; an empty
                                        // DiaChiChuan is always written.
                                        value[0] += "                     <ThongTinDiaChiChuan>\n";
                                        value[0] += "                        <DiaChiChuan />\n";
                                        value[0] += "                     </ThongTinDiaChiChuan>\n";

                                        value[0] += "                  </DC_CaNhan>\n";

                                        iHoGiadinh++;
                                        blah = true;
                                        value[0] += "               </ThongTinCaNhan>\n";
                                    }
                                }
                            }

                            // The parsed DataSet is disposed before the next stored row is parsed.
                            oData.Dispose();
                            oDTable.Dispose();

                        }

                        // Sits after the row loop, so the bar moves one step per call whatever the
                        // row count; from 100 it drops back to 0.
                        if (prbThucHien.Value < 100)
                        {
                            prbThucHien.Value += 1;
                        }
                        else
                        {
                            prbThucHien.Value = 0;
                        }
                    }


                    dtKetQua.Dispose();

                    // When no person block was written, a placeholder person with empty ids,
                    // gender 0 and danTocId 1 is appended so the fragment still holds one
                    // ThongTinCaNhan.
                    if(!blah)
                    {
                        value[0] += "               <ThongTinCaNhan>\n";
                        value[0] += "                  <DC_CaNhan>\n";
                        value[0] += "                     <caNhanId></caNhanId>\n";
                        value[0] += "                     <hoTen></hoTen>\n";
                        value[0] += "                     <namSinh></namSinh>\n";
                        value[0] += "                     <gioiTinh>0</gioiTinh>\n";
                        value[0] += "                     <quocTichId>VNM</quocTichId>\n";
                        value[0] += "                     <danTocId>1</danTocId>\n";
                        value[0] += "                     <diaChi></diaChi>\n";
                        value[0] += "                     <ThongTinGiayToTuyThan>\n";
                        value[0] += "                        <DC_GiayToTuyThan>\n";
                        value[0] += "                           <giayToTuyThanId></giayToTuyThanId>\n";
                        value[0] += "                           <loaiGiayToTuyThan></loaiGiayToTuyThan>\n";
                        value[0] += "                           <soGiayTo></soGiayTo>\n";
                        value[0] += "                           <ngayCap></ngayCap>\n";
                        value[0] += "                           <noiCap></noiCap>\n";
                        value[0] += "                        </DC_GiayToTuyThan>\n";
                        value[0] += "                     </ThongTinGiayToTuyThan>\n";
                        value[0] += "                     <ThongTinDiaChiChuan>\n";
                        value[0] += "                        <DiaChiChuan>\n";
                        value[0] += "                           <diaChiId></diaChiId>\n";
                        value[0] += "                        </DiaChiChuan>\n";
                        value[0] += "                     </ThongTinDiaChiChuan>\n";
                        value[0] += "                  </DC_CaNhan>\n";
                        value[0] += "               </ThongTinCaNhan>\n";
                    }

                    // Uses iNguoi and iNguoi2 as left by the last row; with no second person
                    // iNguoi2 is still 0. Example: iNguoi 523, iNguoi2 100523 and gapGender true
                    // give voId 100523 and chongId 523.
                    if(iDoiTuong == 1)
                    {
                        value[0] += "               <ThongTinVoChong>\n";
                        value[0] += "                     <DC_VoChong>\n";
                        value[0] += "                     <voChongId>" + iNguoi + "</voChongId>\n";

                        // gapGender is true when the first person is male, so that person is the
                        // husband.
                        if(gapGender)
                        {

                            value[0] += "                     <voId>" + iNguoi2 + "</voId>\n";
                            value[0] += "                     <chongId>" + iNguoi + "</chongId>\n";

                        }
                        else
                        {
                            value[0] += "                     <voId>" + iNguoi + "</voId>\n";
                            value[0] += "                     <chongId>" + iNguoi2 + "</chongId>\n";
                        }

                        value[0] += "                     </DC_VoChong>\n";

                        value[0] += "               </ThongTinVoChong>\n";
                    }
                    else if(iDoiTuong == 2)
                    {
                        // Both hoGiaDinhId and chuHoId are the last row's iNguoi, and diaChi is
                        // the last row's free-text address.
                        value[0] += "               <ThongTinHoGiaDinh>\n";
                        value[0] += "                  <DC_HoGiaDinh>\n";
                        value[0] += "                     <hoGiaDinhId>" + iNguoi + "</hoGiaDinhId>\n";
                        value[0] += "                     <chuHoId>" + iNguoi + "</chuHoId>\n";
                        // chu1 is true only when a second person was found, and then
                        // voChongChuHoId is filled with that person's id.
                        if(chu1)
                        {
                            value[0] += "                     <voChongChuHoId>" + iNguoi2 + "</voChongChuHoId>\n";
                        }
                        else
                        {
                            value[0] += "                     <voChongChuHoId />\n";
                        }

                        value[0] += "                     <diaChi>" + diaChi + "</diaChi>\n";
                        value[0] += "                     <ThanhVienHoGiaDinh />\n";
                        value[0] += "                  </DC_HoGiaDinh>\n";

                        value[0] += "               </ThongTinHoGiaDinh>\n";

                    }
                    else
                    {
                        // Code 0 writes empty marriage and household elements so both tags are
                        // always present.
                        value[0] += "               <ThongTinVoChong />\n";
                        value[0] += "               <ThongTinHoGiaDinh />\n";

                    }
                }
                else
                {
                    // Organisation branch: empty person, marriage and household elements come
                    // first, then one DC_ToChuc per parsed row inside a single ThongTinToChuc.
                    value[0] += "               <ThongTinCaNhan />\n";
                    value[0] += "               <ThongTinVoChong />\n";
                    value[0] += "               <ThongTinHoGiaDinh />\n";

                    blah = false;
                    int iToChuc = 1;
                    if(dtKetQua.Rows.Count > 0)
                    {

                        comma1 = true;
                        value[0] += "               <ThongTinToChuc>\n";


                        foreach(DataRow iRow in dtKetQua.Rows)
                        {

                            // lấy noi Dung

                            string noiDung = iRow["noidung"].ToString().Trim();

                            DataSet oData = _Convert(noiDung);

                            DataTable oDTable = oData.Tables[0];

                            if(oDTable.Rows.Count > 0)
                            {
                                DataRow aRow = oData.Tables[0].Rows[0];

                                danToc = aRow["dantocID"].ToString().Trim();
                                loaiDoiTuong = _LoaiDoiTuong(aRow["LoaiDoiTuongID"].ToString());

                                value[0] += "                     <DC_ToChuc>\n";
                                value[0] += "                        <toChucId>" + aRow["NguoiId"] + "</toChucId>\n";
                                value[0] += "                        <loaiDoiTuongSuDungDat>" + loaiDoiTuong + "</loaiDoiTuongSuDungDat>\n";
                                // The ampersand in the organisation name is replaced with a word
                                // so it does not appear raw in the element text.
                                value[0] += "                        <tenToChuc>" + aRow["HoTen"].ToString().Trim().Replace("&", "và") + "</tenToChuc>\n";
                                value[0] += "                        <tenVietTat />\n";
                                value[0] += "                        <tenToChucTa />\n";
                                value[0] += "                        <nguoiDaiDienId />\n";
                                value[0] += "                        <soQuyetDinh />\n";
                                value[0] += "                        <ngayQuyetDinh />\n";
                                value[0] += "                        <loaiQuyetDinhThanhLap />\n";
                                value[0] += "                        <maDoanhNghiep />\n";
                                value[0] += "                        <maSoThue />\n";
                                value[0] += "                        <loaiToChuc>" + loaiDoiTuong + "</loaiToChuc>\n";
                                value[0] += "                        <diaChi>" + aRow["diaChi"].ToString().Trim() + "</diaChi>\n";
                                //them dia chi chuan
                                value[0] += "                     <ThongTinDiaChiChuan>\n";
                                blah = false;
                                // Same address lookup as for persons but in descending order, so
                                // diaChiId2 ends up holding the smallest active DiaChiId.
                                strQuery = " select * from DiaChi a, LienKetDiaChi b Where  ";
                                strQuery += "  a.DiaChiID = b.DiaChiID and b.NguoiID =  " + _SoSql(aRow["NguoiID"]);
                                strQuery += " and a.TrangThai = 1 and b.trangThai = 1  ";
                                strQuery += " order by  a.DiaChiId desc ";

                                oProcessDB.ConnectDB(strQuery);

                                if(oProcessDB.oDataSet.Tables.Count > 0)
                                {
                                    DataTable dataTable = oProcessDB.oDataSet.Tables[0];

                                    if(dataTable.Rows.Count > 0)
                                    {
                                        foreach(DataRow bRow in dataTable.Rows)
                                        {
                                            value[0] += "                        <DiaChiChuan>\n";
                                            value[0] += "                           <diaChiId>" +bRow["DiaChiId"] + "</diaChiId>\n";
                                            value[0] += "                        </DiaChiChuan>\n";
                                            blah = true;
                                            diaChiId2 = bRow["DiaChiId"].ToString();
                                        }
                                    }

                                    dataTable.Dispose();
                                }

                                value[0] += "                     </ThongTinDiaChiChuan>\n";
                                // end
                               
                                value[0] += "                     </DC_ToChuc>\n";

                                iToChuc++;
                                // Marks that an organisation was written, so the self-closing
                                // ThongTinToChuc below is not added.
                                blah = true;
                            }

                            oData.Dispose();
                            oDTable.Dispose();

                        }

                       value[0] += "               </ThongTinToChuc>\n";
                        if (prbThucHien.Value < 100)
                        {
                            prbThucHien.Value += 1;
                        }
                        else
                        {
                            prbThucHien.Value = 0;
                        }

                    }

                    if(!blah)
                    {
                        // Added only when blah is still false after the loop, meaning no
                        // organisation element was written.
                        value[0] += "               <ThongTinToChuc />\n";
                    }

                }

                dtKetQua.Dispose();

                if(!comma1)
                {
                    value[0] += "               <ThongTinToChuc />\n";
                }
            }

            // Rearranges the slots: the text built in value[0] moves to [1] and [0] gets the
            // person id. Example: iNguoi 523 and code 2 return {"523", fragment, diaChiId, "",
            // "2"}.
            value[1] = value[0];
            value[0] = iNguoi.ToString();
            value[2] = diaChiId;
            value[3] = diaChiId2;
            value[4] = iDoiTuong.ToString();

            return value;
        }

        /// <summary>
        /// Builds the land-use purpose XML for one change id. It writes one DC_MucDichSuDung per
        /// stored row whose noidung parses to a non-empty table, and each purpose holds its origin
        /// entries. It returns an empty string when nothing is found.
        /// </summary>
        private string _LoaiMucDich(string bienDongID)
        {
            string thangNam = "";

            // Sequence number written as soThuTuMucDichSuDung; it starts at 1 and grows only when
            // a purpose element is written.
            int iMucDich = 1;

            bool chu = false;

            // Descending order gives sequence number 1 to the row with the highest
            // daMucDichSuDungTruocBienDongID.
            strQuery = " select * from daMucDichSuDungTruocBienDong Where bienDongID = " + _SoSql(bienDongID);
            strQuery += " order by daMucDichSuDungTruocBienDongID desc ";
            oProcessDB.ConnectDB(strQuery);

            if(oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = oProcessDB.oDataSet.Tables[0];



                if(dtKetQua.Rows.Count > 0)
                {

                    foreach(DataRow iRow in dtKetQua.Rows)
                    {
                        // lấy noi Dung

                        string noiDung = iRow["noidung"].ToString().Trim();

                        DataSet oData = _Convert(noiDung);

                        DataTable oDTable = oData.Tables[0];

                        if(oDTable.Rows.Count > 0)
                        {
                            DataRow aRow = oData.Tables[0].Rows[0];
                            // chu records whether any origin entry was written for this purpose
                            // and decides the placeholder below.
                            chu = false;
                            thangNam += "                     <DC_MucDichSuDung>\n";
                            thangNam += "                        <mucDichSuDungId>" +aRow["daMucDichSuDungId"].ToString().Trim() + "</mucDichSuDungId>\n";
                            thangNam += "                        <soThuTuMucDichSuDung>" + iMucDich + "</soThuTuMucDichSuDung>\n";
                            // The stored purpose type id is converted by _Ma_LoaiMucDich before it
                            // is written.
                            thangNam += "                        <maMucDichSuDung>" +
                                        _Ma_LoaiMucDich(aRow["LoaiMucDichSuDungKiemKeId"].ToString().Trim()) +
                                        "</maMucDichSuDung>\n";
                            thangNam += "                        <maMucDichSuDungQuyHoach />\n";
                            thangNam += "                        <dienTich>" +   aRow["DienTich"].ToString().Trim() + "</dienTich>\n";
                            thangNam += "                        <thoiHanSuDung>" + aRow["thoiHanSuDung"].ToString().Trim() + "</thoiHanSuDung>\n";
                            thangNam += "                        <ThongTinNguonGocDat>\n";
                            chu = false;
                            // thong tin nguon goc
                            strQuery = " select  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                            strQuery += "  from DaMucDichSuDung a, nguonGocGiaoDat b, loaiNguonGocSuDungDat c  Where b.loaiNguonGocSuDungDatId = c.loaiNguonGocSuDungDatId  ";
                            strQuery += " and a.DaMucDichSuDungID =  b.DaMucDichSuDungID ";
                            strQuery += " and a.TrangThai = 1 and b.trangThai = 1 and c.TrangThai = 1  ";
                            strQuery += " and a.daMucDichSuDungId = " + _SoSql(aRow["daMucDichSuDungId"]);
                            strQuery += " Group by  b.loaiNguonGocSuDungDatId, c.maNguonGocSuDungDat, nguonGocGiaoDatId ";
                            strQuery += " order by  nguonGocGiaoDatId";

                            oProcessDB.ConnectDB(strQuery);

                            if(oProcessDB.oDataSet.Tables.Count > 0)
                            {
                                DataTable dataTable = oProcessDB.oDataSet.Tables[0];

                                foreach(DataRow rRow in dataTable.Rows)
                                {
                                    if(dataTable.Rows.Count > 0)
                                    {
                                        // The origin code takes one of three paths: the exact code
                                        // "NCQ", a code with fewer than two dashes, or a code with
                                        // two or more dashes.
                                        string ngSH = rRow["maNguonGocSuDungDat"].ToString().Trim();
                                        
                                        if(ngSH != "NCQ")
                                        {
                                            string[] ngusdSH = ngSH.Split(new[] {'-'});

                                            // lengthS is the number of dashes. Example: "A-B"
                                            // gives 1, so the whole code is written as nguonGoc;
                                            // "X-A-B" gives 2 and goes to the branch that splits
                                            // off the prefix.
                                            int lengthS = ngusdSH.Length - 1;

                                            if(lengthS < 2)
                                            {
                                                thangNam += "                           <DC_NguonGocDat>\n";
                                                thangNam += "                              <nguonGocDatId>" + rRow["nguonGocGiaoDatId"].ToString().Trim() +   "</nguonGocDatId>\n";
                                                thangNam += "                              <nguonGoc>" + ngSH  + "</nguonGoc>\n";
                                                thangNam += "                              <nguonGocChuyenQuyen />\n";
                                                thangNam += "                              <nguonGocChiTiet />\n";
                                                thangNam += "                              <dienTich />\n";
                                                thangNam += "                           </DC_NguonGocDat>\n";
                                            }
                                            else
                                            {
                                                string[] arr = ngSH.Split(new[] {'-'});
                                                // Drops the first segment and its dash; for "X-A-B"
                                                // this leaves "A-B" for nguonGoc, while "X" goes
                                                // through _GetLoaiNNSDChuyenQuyen_MaLoai into
                                                // nguonGocChuyenQuyen.
                                                ngSH = ngSH.Substring(arr[0].Length + 1).Trim();
                                                
                                                string nguonGocChuyenQuyen = arr[0];
                                                
                                                thangNam += "                           <DC_NguonGocDat>\n";
                                                thangNam += "                              <nguonGocDatId>" + rRow["nguonGocGiaoDatId"].ToString().Trim() + "</nguonGocDatId>\n";
                                                thangNam += "                              <nguonGoc>" + ngSH+"</nguonGoc>\n";
                                                thangNam += "                              <nguonGocChuyenQuyen>" + _GetLoaiNNSDChuyenQuyen_MaLoai(arr[0]) + "</nguonGocChuyenQuyen>\n";
                                                thangNam += "                              <nguonGocChiTiet />\n";
                                                thangNam += "                              <dienTich />\n";
                                                thangNam += "                           </DC_NguonGocDat>\n";
                                            }
                                        }
                                        else
                                        {
                                            // For "NCQ" nguonGoc stays empty, and the full code
                                            // goes through _GetLoaiNNSDChuyenQuyen into
                                            // nguonGocChuyenQuyen.
                                            thangNam += "                           <DC_NguonGocDat>\n";
                                            thangNam += "                              <nguonGocDatId>" + rRow["nguonGocGiaoDatId"].ToString().Trim() +  "</nguonGocDatId>\n";
                                            thangNam += "                              <nguonGoc />\n";
                                            thangNam += "                              <nguonGocChuyenQuyen>" + _GetLoaiNNSDChuyenQuyen(rRow["maNguonGocSuDungDat"].ToString().Trim()) + "</nguonGocChuyenQuyen>\n";
                                            thangNam += "                              <nguonGocChiTiet />\n";
                                            thangNam += "                              <dienTich />\n";
                                            thangNam += "                           </DC_NguonGocDat>\n";
                                        }

                                        chu = true;
                                    }
                                    // Here the bar moves once per origin row, wrapping to 0 after
                                    // 100.
                                    if (prbThucHien.Value < 100)
                                    {
                                        prbThucHien.Value += 1;
                                    }
                                    else
                                    {
                                        prbThucHien.Value = 0;
                                    }
                                }
                              

                                dtKetQua.Dispose();
                            }
                                // het nguon goc dat
                            if(!chu)
                            {
                                // A self-closing DC_NguonGocDat keeps ThongTinNguonGocDat
                                // non-empty when the purpose has no active origin.
                                thangNam += "                           <DC_NguonGocDat />\n";
                            }
                            thangNam += "                        </ThongTinNguonGocDat>\n";

                            thangNam += "                     </DC_MucDichSuDung>\n";

                            // Counts only purposes that were written, so the sequence numbers have
                            // no gaps when some rows parse to empty tables.
                            iMucDich++;
                        }

                        oData.Dispose();
                        oDTable.Dispose();

                    }
                }

                dtKetQua.Dispose();
            }

            return thangNam;
        }

        /// <summary>
        /// Click handler that starts the export. The three text boxes are read as integers and
        /// passed to cmdGmlXmlFile, and the number it returns is shown as the count of records
        /// exported.
        /// </summary>
        private void cmdGoMLXML(object sender, EventArgs e)
        {
            int iTstart = 0;
            int iTend = 0;
            int valid = 0;

            // Text that does not parse leaves the value at 0, so blank boxes reach cmdGmlXmlFile
            // as 0.
            int.TryParse(txtSoTo.Text, out iTstart);
            bool blah = int.TryParse(txtTuThua.Text, out iTend);
            bool blah1 = int.TryParse(txtDenThua.Text, out valid);

            int iTotal = 0;
            // A blank txtSoTo after trimming means the whole strTenXa is exported, so the user is
            // asked first; choosing No exports nothing and shows no message.
            if(txtSoTo.Text.Trim() == "")
            {
                if(MessageBox.Show(
                    "Bạn muốn kết xuất file XML cả " + strTenXa + " này không? ",
                    GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) ==
                   DialogResult.Yes)
                {
                    // cmdGmlXmlFile returns the number of records written, which is shown in the
                    // message that follows.
                    iTotal = cmdGmlXmlFile(iTstart, iTend, valid);
                    // Resets the bar, which the builders above stepped during the export.
                    prbThucHien.Value = 0;
                    DialogResult kKt = MessageBox.Show("Đã chuyển dữ liệu " + iTotal + " hồ sơ từ ViLIS sang file XML!");
                }
            }
            else
            {
                // With txtSoTo filled in, the export runs straight away with no confirmation.
                iTotal = cmdGmlXmlFile(iTstart, iTend, valid);
                prbThucHien.Value = 0;
                MessageBox.Show("Đã chuyển dữ liệu " + iTotal + " hồ sơ từ ViLIS sang file XML!");
            }
        }
    }
}
