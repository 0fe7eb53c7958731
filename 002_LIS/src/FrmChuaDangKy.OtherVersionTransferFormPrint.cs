/*
 * Builds a filled-in Word document for one land parcel from its owner and parcel record when the
 * button is clicked. The handler reads one joined ChuSD/ThuaDat row for the current commune, map
 * sheet and parcel number. It turns the row's columns and several form controls into display
 * strings, using dotted or blank fillers for missing values. It then opens the
 * PhieuChuyenTTDC5.dot template in a hidden Word instance and replaces each MERGEFIELD with the
 * matching string. The result is saved as "<sheet>-<parcel>-PhieuChuyenTTDC.doc" under the
 * commune's PhieuChuyen folder and opened, and the finally block releases the shared command,
 * reader, connection and Word instance once the try block is entered.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using LIS.Commons;
using LIS.Sql;
using LIS.Mbf.UiBase;
using LIS.Mbf.UiBase.Actions.MessageAction;
using LIS.Mbf.UiBase.CommonDialogs;
using LIS.Mbf.Core.Data;
using LIS.Mbf.Core.Data.Search;
using LIS.Mbf.UiBase.Data.CommonData;
using LIS.Mbf.Core.Data.Param;
using System.Data.SQLite;
using LIS.Mbf.Core.Data.Result;
using LIS.Mbf.Core.Data.Service;
using MdiTabControl;
using LIS.Mbf.UiBase.Actions.Window;
using LIS.Components;
using LIS.Mbf.Core.Serializing;

namespace LIS
{
    public partial class FrmChuaDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the query, the value preparation and the merge in one pass. The reader must stay on
        /// its row until the field loop ends, because ThuaDat, ToBanDo, NguonGoc and NgayKy still
        /// read columns from it while typing. If no row matches, Read returns false, nothing is
        /// built and only the finally block runs, with no message shown.
        /// </summary>
        private void btn_Tao_PhieuChuyenDC_Click(object sender, System.EventArgs e)
        {
             // A command is created before the try so that cmd is non-null when the finally block
             // disposes it, even if building the query throws.
             cmd = new OleDbCommand();
              // The connection opens outside the try, so if Open throws the finally block does not
              // run and this call has nothing open to close.
              fTLIS_SoLieu.oConnect.Open();            
              // Holds the Word instance until it has been quit normally. A non-null value here
              // tells the finally block to quit and release Word when an exception interrupts the
              // merge or the save.
              Microsoft.Office.Interop.Word.Application wordToQuit = null;
              try
              {
               // Joins owner and parcel rows on Ma_CSD and narrows them to one commune, map sheet
               // and parcel. Columns from both tables are read by name below, so the SELECT *
               // result must keep exposing names such as Ho_CSD, Dien_Tich and Ma_MDSD.
               sSQL = "select  * from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD  ";
                sSQL += " and a.Ma_Xa = ?";
                sSQL += " and SH_BD = ? and Ma_Thua = ?";
                cmd = new OleDbCommand(sSQL, fTLIS_SoLieu.oConnect);
                // OleDb binds "?" markers by position and ignores these parameter names, so the
                // three AddWithValue calls must stay in the same order as Ma_Xa, SH_BD and Ma_Thua
                // in the SQL. A null strMaXa is sent as an empty string rather than a database
                // null.
                cmd.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa ?? "");
                cmd.Parameters.AddWithValue("@SH_BD", sSH_BD);
                cmd.Parameters.AddWithValue("@Ma_Thua", sMa_Thua);
                 myReader = cmd.ExecuteReader();

            // Only the first row of the join is used; any further matches for the same commune,
            // sheet and parcel are ignored.
            if (myReader.Read())
            {
                        // These strings start as dotted leaders or runs of spaces. Whatever a
                        // column or control does not override is typed into the template
                        // unchanged, so each default is the blank that appears on the printed
                        // form.
                        string strThe = " ";
                        string strCHK = "………………………………";
                        string strTonggiao = "";
                        string strToigian = "";
                        string camket13 = "";
                        string strKythuat2 = "";

                        string ngayDung=  "……/……/…….";
                        string camket = "………………";
                        string dientichSan = "……………………………………………………………………";                        
                        string dientichXD = "………………………………………………………………………";
                        string soTang = "…………………………………";
                        string cChinhTho = "…………………………………";
                        string loaiNha = "………………………………";
                        string namHoanThanh = "…………………………………………………";
                        string camket3 = "……………….";
                        string camket4 = "……………………";
                        string camket5 = "……………….";
                        string sdRieng = "……………………";
                        string camket8 = "……………………";
                        string ooa = "";
                        string camket2 = "……………………";
                        string vanBanThue = "";
                        string camketNgaySinh = "";
                        string camketNgaySinh2 = "";
                        string camket10 = "";
                        string camket11 = "";
                        string camket12 = "";
                        string CMNDVC = "";
                        string camketNgaySinh3 = "            ";
                        string camket7 = "";
                        string camket6 = "";
                        // Both household strings have defaults, but every path through the
                        // household check below assigns them again.
                        string cunghoOngBa = "Hộ ông";
                        string oBaTen = "bà";
                        string dienTichKhuDanCu = "";
                        string dienTichNgoaiKhuDanCu = "";
                        string loaiDuong = "";
                        string viTri = "";
                        string viTri1 = "";
                        string viTri2 = "";
                        string khuVuc = "";
                        string phamVi = "";
                        string phamVi1 = "";
                        string phamVi2 = "";
                        string doituong = "";
                        string soBienNhan = "";
                        string sovaoSo = "……………";                    
                        string ngayCapGCN = "………………………….";

                        // The certificate issue number and date come from the reader as text. A
                        // DBNull column becomes an empty string through ToString, so null and
                        // empty take the same fallback.
                        sovaoSo = myReader["SoPhatHanhGCN"].ToString();
                        ngayCapGCN = myReader["NgayCapGCN"].ToString();                        

                        // An issue number of "0" counts as missing, like an empty one. A missing
                        // date gets a shorter dotted filler; these values feed the SoPhatHanh and
                        // NgayCapGCN fields.
                        if (sovaoSo == "" || sovaoSo == "0")
                            sovaoSo = " ………………………….  ";

                        if (ngayCapGCN == "")

                            ngayCapGCN = " ……………  ";


                        // Picks the household wording for a row flagged CHUHO. Gioi_Tinh True
                        // gives "Hộ ông" with the spouse label "bà:", and False gives "Hộ bà" with
                        // "ông:". Convert.ToBoolean accepts "True" or "False" in any case. An
                        // empty or other value throws FormatException, which ends the handler
                        // through the finally block.
                        if (Convert.ToBoolean(myReader["CHUHO"].ToString()))
                        {
                            if (Convert.ToBoolean(myReader["Gioi_Tinh"].ToString()))
                            {                               
                                cunghoOngBa = "Hộ ông";
                                oBaTen = "bà:";
                            }
                            else
                            {
                               
                                cunghoOngBa = "Hộ bà";
                                oBaTen = "ông:";                                
                            }
                        }
                        else
                        {
                            // For a row that is not CHUHO, the gender comes from the chk_Nam check
                            // box instead of Gioi_Tinh, and the wording drops the "Hộ" prefix.
                            if (chk_Nam.Checked)
                            {
                               
                                cunghoOngBa = "Ông ";
                                oBaTen = "bà:";
                               
                            }
                            else
                            {
                               
                                cunghoOngBa = "Bà";
                                oBaTen = "ông:";
                              
                            }
                        }

                        // The full name joins the family and given parts with one space; if either
                        // part is empty, the result carries a leading or trailing space.
                        string hoten = myReader["Ho_CSD"].ToString() + " " + myReader["Ten_CSD"].ToString(); // Ho_CSD
                        // Each of the following person fields falls back to a run of spaces when
                        // its column is empty, so the surrounding template text keeps roughly the
                        // same layout whether or not the value exists.
                        if (myReader["Nam_Sinh"].ToString() != "")
                        {
                            camketNgaySinh = myReader["Nam_Sinh"].ToString();                          
                        }
                        else
                        {
                            camketNgaySinh = "       ";                           
                        }

                        if (myReader["LoaiGiayTo1"].ToString() !="")
                        {
                            camket10 = myReader["LoaiGiayTo1"].ToString();                            
                        }
                        else
                        {
                            camket10 = "       ";                           
                        }

                        if (myReader["So_CMND"].ToString() != "")
                        {
                            camket12 = myReader["So_CMND"].ToString();                           
                        }
                        else
                        {
                            camket12 = "       ";                           
                        }

                        

                        // Ngay_Cap and CAP_TAI fall back to a long dotted line instead of spaces,
                        // which leaves room on the printed form to write the value by hand.
                        if (myReader["Ngay_Cap"].ToString() != "")
                        {
                            camket7 = myReader["Ngay_Cap"].ToString();                           
                        }
                        else
                        {
                            camket7 = "……………………………………………";                           
                        }
                        // CAP_TAI is used only when it is non-empty. With LoaiGiayTo1 equal to
                        // "CCCD", the stored issuer is replaced by the fixed text "Cục Cảnh sát".
                        // When CAP_TAI is empty, the dotted line is used even for CCCD.
                        if (myReader["CAP_TAI"].ToString() != "")
                        {
                            camket6 = myReader["CAP_TAI"].ToString();
                            if (myReader["LoaiGiayTo1"].ToString() == "CCCD")
                            {
                                camket6 = "Cục Cảnh sát";
                            }
                        }
                        else
                        {
                            camket6 = "……………………………………………";                           
                        }

                        // camket11 is the prefix ", số: " followed by LoaiGiayTo2, and it is
                        // printed by the LoaiGiayTo2 field.
                        if (myReader["LoaiGiayTo2"].ToString() != "")
                        {
                            camket11 = ", số: " + myReader["LoaiGiayTo2"].ToString();                        
                        }
                        else
                        {
                            camket11 = "       ";                           
                        }

                        // This check must come after the LoaiGiayTo2 check, because an empty
                        // CMNDVC also blanks camket11 and drops the ", số: ..." text. Example:
                        // LoaiGiayTo2 "CMND" with an empty CMNDVC prints spaces in both the
                        // LoaiGiayTo2 and SoGiayTo2 fields.
                        if (myReader["CMNDVC"].ToString() != "")
                        {
                            CMNDVC = myReader["CMNDVC"].ToString();
                        }
                        else
                        {
                            CMNDVC = "       ";
                            camket11 = "       ";
                        }

                        // camketNgaySinh3 is the ", sinh năm:" label typed by SinhNam2. It appears
                        // only when NamSinhVC has a value; otherwise both the label and the year
                        // become spaces.
                        if (myReader["NamSinhVC"].ToString() != "")
                        {
                            camketNgaySinh2 = myReader["NamSinhVC"].ToString();
                            camketNgaySinh3 = ", sinh năm:";
                        }
                        else
                        {
                            camketNgaySinh3 = "            ";
                            camketNgaySinh2 = "       ";
                        }

                        // When HO_TEN(V/C) has a value, oBaTen gains a "và " prefix and a trailing
                        // space, so "bà:" becomes "và bà: ", and ooa holds the spouse's name.
                        // Otherwise both become a single space, so the gender label set above
                        // never prints without a name.
                        if (myReader["HO_TEN(V/C)"].ToString() !="")
                        {
                            oBaTen = "và " + oBaTen + " ";
                            ooa = myReader["HO_TEN(V/C)"].ToString();
                        }
                        else
                        {
                            oBaTen = " ";
                            ooa = " ";
                        }

                        // Dia_DanhO is trimmed before it is compared. The listed spellings select
                        // Dia_Chi as stored, with no district appended. Any other value gets SoNha
                        // (if present) in front and ", " plus tenHuyenDiaChi after it; for
                        // example, SoNha "12" gives "12 <Dia_DanhO>, <tenHuyenDiaChi>".
                        string diachi = myReader["Dia_DanhO"].ToString().Trim();
                        if (diachi == "Xâm canh" || diachi == "Xâm canh" || diachi == "xâm canh")
                        {
                            diachi = myReader["Dia_Chi"].ToString();
                        }
                        else
                        {
                            if (myReader["SoNha"].ToString() != "")
                                diachi = myReader["SoNha"].ToString() + " " + diachi;

                            diachi = diachi + ", " + tenHuyenDiaChi;
                        }    
                            
                        
                        // The parcel address always appends tenHuyenDiaChi, while camket2 keeps
                        // the bare Dia_Danh for the DiaDanhDat field.
                        string diachidat = myReader["Dia_Danh"].ToString() + ", " + tenHuyenDiaChi;
                        camket2 = myReader["Dia_Danh"].ToString();
                       
                        
                        
                        // Both variables start as the same trimmed Ma_MDSD code. ma_mdsd is read
                        // for its leading code, while xdutux is later rewritten into the purpose
                        // text printed by the MDSD field.
                        string ma_mdsd = myReader["Ma_MDSD"].ToString().Trim();
                        string xdutux = myReader["Ma_MDSD"].ToString().Trim();
                       
                        //----phan doi tuong
                        if (myReader["dienTichSan"].ToString().Trim() != "" && myReader["dienTichSan"].ToString().Trim() != "0")
                            dientichSan=myReader["dienTichSan"].ToString().Trim();

                        // Like dienTichSan above, these building columns treat an empty value and
                        // "0" alike and keep the dotted default in both cases.
                        if (myReader["dienTichXayDung"].ToString().Trim() != "" && myReader["dienTichXayDung"].ToString().Trim() != "0")
                            dientichXD=myReader["dienTichXayDung"].ToString().Trim();
                        if (myReader["HinhThucSoHuuRieng"].ToString().Trim() != "" && myReader["HinhThucSoHuuRieng"].ToString().Trim() != "0")
                            camket4=myReader["HinhThucSoHuuRieng"].ToString().Trim();
                        if (myReader["HinhThucSoHuuChung"].ToString().Trim() != "" && myReader["HinhThucSoHuuChung"].ToString().Trim() != "0")
                            camket3=myReader["HinhThucSoHuuChung"].ToString().Trim();
                        // HinhThucSuDungChung is the one building column whose missing value
                        // prints a word, "không", instead of dots.
                        if (myReader["HinhThucSuDungChung"].ToString().Trim() != "" && myReader["HinhThucSuDungChung"].ToString().Trim() != "0")
                            camket5 = myReader["HinhThucSuDungChung"].ToString().Trim();
                        else
                            camket5 = "không";
                        if (myReader["HinhThucSuDungRieng"].ToString().Trim() != "" && myReader["HinhThucSuDungRieng"].ToString().Trim() != "0")
                            sdRieng = myReader["HinhThucSuDungRieng"].ToString().Trim();
                        // CapHang, KetCau, LoaiNha, soTang, dienThoai and ThoiDiemSuDungDat are
                        // tested only for empty, so a stored "0" is printed as it is.
                        if (myReader["CapHang"].ToString().Trim() != "")
                            camket = myReader["CapHang"].ToString().Trim();
                        if (myReader["KetCau"].ToString().Trim() != "")
                            cChinhTho = myReader["KetCau"].ToString().Trim();
                        if (myReader["LoaiNha"].ToString().Trim() != "")
                            loaiNha = myReader["LoaiNha"].ToString().Trim();
                        if (myReader["soTang"].ToString().Trim() != "")
                            soTang = myReader["soTang"].ToString().Trim();
                        if (myReader["dienThoai"].ToString().Trim() != "")
                            camket8 = myReader["dienThoai"].ToString().Trim();
                        if (myReader["ThoiDiemSuDungDat"].ToString().Trim() != "")
                            ngayDung = myReader["ThoiDiemSuDungDat"].ToString().Trim();

                        // truong hop de trong
                        if (dientichSan == "")
                            dientichSan = "  ";
                        if (camket == "")
                            camket = "  ";

                        //---phan thua dat
                        if (xdutux.Length > 5)
                        {                        
                       
                            // A compound code has three letters, a separator and three letters,
                            // for example "ONT+CLN". For such a code, strTonggiao gets the first
                            // part and strToigian the second. Substring(4, 3) needs at least seven
                            // characters. These values become Kep1 and Kep2 unless the parcel
                            // section below overwrites strTonggiao.
                            strTonggiao = ma_mdsd.Substring(0, 3);
                            strToigian = xdutux.Substring(4, 3);                        
                        }

                        // A blank area prints as " . . . " in the DienTich field; the split-area
                        // arithmetic below parses the raw column again instead of this string.
                        string Dientich = myReader["Dien_Tich"].ToString().Trim();
                        if (Dientich == "")
                            Dientich = " . . . ";
                        string so_gcn = myReader["SoGCN"].ToString().Trim();
                        string NoiCapGCN = myReader["NoiCapGCN"].ToString().Trim();
                        // The certificate number is zero-padded to five digits after the NoiCapGCN
                        // prefix: 7 gives "00007", 345 gives "00345", and 12345 or more is
                        // appended unchanged. A SoGCN that does not parse leaves SoGCNCap at 0,
                        // which produces the prefix followed by "00000".
                        int SoGCNCap = 0;
                        bool bRet = int.TryParse(so_gcn, out SoGCNCap);
                        if (SoGCNCap < 10)
                            so_gcn = NoiCapGCN + "0000" + SoGCNCap;
                        else if (SoGCNCap < 100)
                            so_gcn = NoiCapGCN + "000" + SoGCNCap;
                        else if (SoGCNCap < 1000)
                            so_gcn = NoiCapGCN + "00" + SoGCNCap;
                        else if (SoGCNCap < 10000)
                            so_gcn = NoiCapGCN + "0" + SoGCNCap;
                        else
                            so_gcn = NoiCapGCN + SoGCNCap;


                        // Builds camket13 for the ThoiHan field. An empty HanSuDung gives the
                        // dotted line below, whatever the code is. A code of exactly "ONT" gives
                        // "Lâu dài". Other codes take their term from HanSuDung, plus HanSuDung2
                        // for compound codes.
                        if (myReader["HanSuDung"].ToString().Trim() != "")
                        {
                            if (myReader["Ma_MDSD"].ToString().Trim() != "ONT" && myReader["Ma_MDSD"].ToString().Trim() != "ONT")
                            {
                                // For a compound code the text lists both uses, the residential
                                // one first. Example: "ONT+CLN" → name(ONT) + ": Lâu dài; " +
                                // name(CLN) + ": " + HanSuDung. ONT/ODT as the first part always
                                // gets "Lâu dài"; any other first code takes its term from
                                // HanSuDung2.
                                if (myReader["Ma_MDSD"].ToString().Trim().Length > 5)
                                {
                                    // The same three-letter split as before is repeated locally
                                    // here; tenMDSD's text for each code comes before that code's
                                    // term in the combined string.
                                    string strTonggiao3;
                                    string strToigian4;
                                    strTonggiao3 = ma_mdsd.Substring(0, 3);
                                    strToigian4 = xdutux.Substring(4, 3);
                                    camket13 = tenMDSD(strTonggiao3);

                                    if (strTonggiao3 == "ONT" || strTonggiao3 == "ODT")


                                        camket13 += ": Lâu dài";
                                        
                                    else
                                        camket13 += ": " + myReader["HanSuDung2"].ToString().Trim();


                                    camket13 += "; " + tenMDSD(strToigian4) + ": " + myReader["HanSuDung"].ToString().Trim();                                
                                }
                                else
                                {
                                    // A single code other than "ONT", including "ODT", prints
                                    // HanSuDung as it is stored.
                                    camket13 = myReader["HanSuDung"].ToString().Trim();                                
                                }
                            }
                            else
                            {
                                camket13 = "Lâu dài";                            }
                        }
                        else
                        {
                            camket13 = "";                        
                        }

                        // A blank term prints as a long dotted line in ThoiHan.
                        if (camket13 == "")
                            camket13 = "…………………………………………………………………";


                        // The road, area, position and range values come from text boxes on the
                        // form, not from the record; an empty box becomes nine spaces.
                        if (textBox7.Text !="")
                        {
                            loaiDuong = textBox7.Text;
                        }
                        else
                        {
                            loaiDuong = "         ";
                        }

                        if (textBox12.Text != "")
                        {
                            khuVuc = textBox12.Text;
                        }
                        else
                        {
                            khuVuc = "         ";
                        }

                        if (textBox3.Text != "")
                        {
                            viTri = textBox3.Text;
                        }
                        else
                        {
                            viTri = "         ";
                        }
                        // viTri and phamVi are not typed directly. The parcel section below copies
                        // them into slot 1 (ViTri1/PhamVi1) or slot 2 (ViTri2/PhamVi2), depending
                        // on the use code.
                        if (textBox4.Text != "")
                        {
                            phamVi = textBox4.Text;
                        }
                        else
                        {
                            phamVi = "         ";
                        }

            
                        // strThe is tenMDSD's text for the full code and is printed by LoaiDat;
                        // ma_mdsd is read again as the full trimmed code for the checks below.
                        strThe = tenMDSD(myReader["Ma_MDSD"].ToString().Trim()).Trim();
                        ma_mdsd = myReader["Ma_MDSD"].ToString().Trim();

                        // An empty code skips this whole section. MDSD then prints an empty
                        // string, the four position and range slots stay empty strings, and both
                        // area strings fall back to three spaces below.
                        if (ma_mdsd != "")
                        {
                            // Only codes longer than six characters are handled as two uses; any
                            // shorter non-empty code takes the single-code branch.
                            if (ma_mdsd.Length > 6)
                            {
                                string strTonggiao2, strToigian2;
                                // The two parts are taken from xdutux before the next line
                                // rewrites it; reversing these steps would split the display text
                                // instead of the code.
                                strTonggiao2 = xdutux.Substring(0, 3);
                                strToigian2 = xdutux.Substring(4, 3);
                                // Asterisks become spaces, the outer spaces are trimmed and the
                                // remaining spaces become '+'. So "ONT*CLN" becomes "ONT+CLN", and
                                // MDSD starts as "<strThe> (ONT+CLN)". A space already inside the
                                // code also becomes '+'.
                                xdutux = ma_mdsd.Replace('*', ' ').Trim().Replace(' ', '+');
                                xdutux = strThe + " (" + xdutux + ")";
                                // When DienTichTho is non-empty and not "0", the text names the
                                // residential area under the first code and the remainder under
                                // the second. If DienTichTho is empty or "0", none of this runs,
                                // only "<name> (codes)" remains, and both slots stay empty
                                // strings.
                                if (myReader["DienTichTho"].ToString().Trim() != "" && myReader["DienTichTho"].ToString().Trim() != "0")
                                {
                                    xdutux = xdutux + ", trong đó diện tích đất ở (" + strTonggiao2 + ") là: " + myReader["DienTichTho"].ToString().Trim() + " m²";

                                    double diendatsip;
                                    double tongdiendat;
                                    double iMauso;
                                    diendatsip = 0;
                                    tongdiendat = 0;
                                    iMauso = 0;

                                    bool dienttichatlnguon = double.TryParse(myReader["Dien_Tich"].ToString().Trim(), out iMauso);
                                    bool dienttichatl = double.TryParse(myReader["DienTichTho"].ToString().Trim(), out diendatsip);
                                    // The remainder is Dien_Tich minus DienTichTho, and a value
                                    // that fails to parse counts as 0. Example: 500 and 200 give
                                    // 300, so dienTichKhuDanCu becomes "300 m²", strTonggiao
                                    // becomes "ONT 200 m²" for Kep1, and position and range go to
                                    // slot 1.
                                    tongdiendat = iMauso - diendatsip;
                                    xdutux = xdutux + "," + tenMDSD(strToigian2) + "(" + strToigian2 + ") là: " + tongdiendat.ToString() + " m²";
                                    dienTichKhuDanCu = tongdiendat + " m²";
                                    strTonggiao = strTonggiao + " " + diendatsip + " m²";
                                    viTri1 = viTri;
                                    viTri2 = "     ";
                                    phamVi1 = phamVi;
                                    phamVi2 = "    ";
                                }
                            }
                            else
                            {
                                // A single code becomes "<strThe> (<code>)", for example "<name>
                                // (CLN)".
                                xdutux = strThe + " (" + xdutux + ")";
                                // Codes in this list put the whole Dien_Tich under
                                // DienTichNgoaiKhuDanCu and move position and range to slot 2.
                                // They also clear strTonggiao, so Kep1 prints a single space.
                                if (ma_mdsd == "CLN" || ma_mdsd == "LUK" || ma_mdsd == "LUN" || ma_mdsd == "LUC" || ma_mdsd == "NTS" || ma_mdsd == "BHK" || ma_mdsd == "NHK")
                                {
                                    dienTichNgoaiKhuDanCu = myReader["Dien_Tich"].ToString().Trim() + " m²";
                                    viTri2 = viTri;
                                    viTri1 = "   ";
                                    phamVi2 = phamVi;
                                    phamVi1 = "    ";
                                    strTonggiao = "";
                                }
                                
                                else
                                {
                                    // Every other single code puts the whole area, with " m²",
                                    // into strTonggiao for Kep1. It leaves DienTichKhuDanCu as
                                    // spaces and uses slot 1.
                                    dienTichKhuDanCu = "   ";
                                    viTri1 = viTri;
                                    viTri2 = "     ";
                                    phamVi1 = phamVi;
                                    phamVi2 = "    ";
                                    strTonggiao = myReader["Dien_Tich"].ToString().Trim() + " m²";
                                }
                            }
                        }
                        // Any area string that is still empty, as with an empty code or a compound
                        // code without DienTichTho, becomes three spaces.
                        if (dienTichKhuDanCu == "")
                            dienTichKhuDanCu = "   ";
                        if (dienTichNgoaiKhuDanCu == "")
                            dienTichNgoaiKhuDanCu = "   ";

                        // The record type, receipt number and tax document text come from form
                        // controls; empty values become runs of spaces.
                        if (ddlLoaiHoSo2.Text != "")

                        {
                            doituong = ddlLoaiHoSo2.Text;
                        }
                        else
                        {
                            doituong = "         ";
                        }


                        if (textBox8.Text != "")
                        {
                            soBienNhan = textBox8.Text;
                        }
                        else
                        {
                            soBienNhan = "         ";
                        }

                        if (textBox9.Text != "")
                        {
                            vanBanThue = textBox9.Text;
                        }
                        else
                        {
                            vanBanThue = "     ";
                        }

                        // textBox7 is read a second time here. This later assignment is the one
                        // LoaiDuong prints, so an empty box gives five spaces instead of the nine
                        // set earlier.
                        if (textBox7.Text != "")
                        {
                            loaiDuong = textBox7.Text;
                        }
                        else
                        {
                            loaiDuong = "     ";
                        }
                       


                        // Word starts hidden for the merge. wordToQuit is set at once, so any
                        // exception between here and the normal Quit lets the finally block shut
                        // this instance down.
                        wAPP = new Microsoft.Office.Interop.Word.Application();
                        wordToQuit = wAPP;
                        wDOC = null;

                        wAPP.Visible = false;

                        wDOC = wAPP.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        object path1 = System.Windows.Forms.Application.StartupPath + "\\Template\\PhieuChuyenTTDC5.dot";
                        // The document is created from the .dot template in the Template folder
                        // beside the executable. The template must exist there and contain the
                        // MERGEFIELD names handled below.
                        wDOC = wAPP.Documents.Add(ref path1, ref oMissing, ref oMissing, ref oMissing);

                        int ifield1 = 0;
                        // Each field's code text is inspected, and only codes that begin with "
                        // MERGEFIELD" (11 characters, including the leading space) are filled.
                        // Selecting a field and typing over it replaces the field with plain text,
                        // so the saved document keeps the values rather than the fields.
                        foreach (Microsoft.Office.Interop.Word.Field X in wDOC.Fields)
                        {
                            ifield1++;
                            Microsoft.Office.Interop.Word.Range rField = X.Code;
                            String stringFileChuaBiet = rField.Text;

                            // Trường --> Nhập giá trị
                            if (stringFileChuaBiet.StartsWith(" MERGEFIELD"))
                            {
                                // Lấy tên đích xác của trường,(Bỏ dấu cách,....)
                                Int32 endMerge = stringFileChuaBiet.IndexOf("\\");
                                // The name runs from index 11 to the first backslash, so a field
                                // is filled only if it carries a switch such as "\* MERGEFORMAT".
                                // Example: " MERGEFIELD HoTen \* MERGEFORMAT " has its backslash
                                // at 18, which gives Substring(11, 7) = " HoTen ", trimmed to
                                // "HoTen".
                                if (endMerge != -1)
                                {
                                    String fieldName = stringFileChuaBiet.Substring(11, endMerge - 11);
                                    fieldName = fieldName.Trim();

                                    // Điền giá trị vào trường dữ liệu.
                                    if (fieldName == "VanBanThue")
                                    {
                                        // The name checks are separate if statements with no else;
                                        // a name not listed here leaves its field in the document
                                        // as it is.
                                        X.Select();
                                        wAPP.Selection.TypeText(vanBanThue);
                                    }
                                    // Ngay, Thang and Nam print today's day, month and year from
                                    // the system clock without padding, for example 5 and 3 rather
                                    // than "05" and "03".
                                    if (fieldName == "Ngay")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(System.DateTime.Now.Day.ToString());
                                    }

                                    if (fieldName == "Thang")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(System.DateTime.Now.Month.ToString());
                                    }

                                    if (fieldName == "Nam")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(System.DateTime.Now.Year.ToString());
                                    }
                                    // HoOngBa, GioiTinh2 and HoTenVoChong print the household
                                    // wording and the spouse label and name prepared above; with
                                    // no spouse, the last two are single spaces.
                                    if (fieldName == "HoOngBa")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(cunghoOngBa);
                                    }
                                    if (fieldName == "HoTen")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(hoten);
                                    }
                                    if (fieldName == "GioiTinh2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(oBaTen);
                                    }
                                    if (fieldName == "HoTenVoChong")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(ooa);
                                    }

                                    // SinhNam prints the owner's birth year or spaces. SinhNam2
                                    // and SinhNamVC print the spouse's label and year, and both
                                    // are spaces when NamSinhVC is empty.
                                    if (fieldName == "SinhNam")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camketNgaySinh);
                                    }
                                    if (fieldName == "SinhNam2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camketNgaySinh3);
                                    }
                                    if (fieldName == "SinhNamVC")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camketNgaySinh2);
                                    }
                                    if (fieldName == "LoaiGiayTo1")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket10);
                                    }
                                    if (fieldName == "LoaiGiayTo2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket11);
                                    }
                                    if (fieldName == "SoGiayTo")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket12);
                                    }
                                    if (fieldName == "NgayCap")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket7);
                                    }
                                    if (fieldName == "NoiCap")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket6);
                                    }
                                    if (fieldName == "SoGiayTo2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(CMNDVC);
                                    }

                                    if (fieldName == "LoaiHoSo")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(doituong);
                                    }
                                    if (fieldName == "SoBienNhan")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(soBienNhan);
                                    }
                                    if (fieldName == "DiaChi")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(diachi);
                                    }
                                    if (fieldName == "LoaiDuong")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(loaiDuong);
                                    }
                                    if (fieldName == "KhuVuc")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(khuVuc);
                                    }
                                   
                                    // The slot fields get whichever of viTri and phamVi the parcel
                                    // section assigned. The other slot holds spaces, and both
                                    // slots are empty strings when Ma_MDSD is empty.
                                    if (fieldName == "ViTri1")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(viTri1);
                                    }
                                    if (fieldName == "PhamVi1")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(phamVi1);
                                    }
                                    if (fieldName == "ViTri2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(viTri2);
                                    }
                                    if (fieldName == "PhamVi2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(phamVi2);
                                    }
                                    // The parcel number and map sheet are read from the reader at
                                    // typing time, with " . . . . . " for a blank column.
                                    if (fieldName == "ThuaDat")
                                    {
                                        X.Select();
                                        if (myReader["Ma_Thua"].ToString().Trim() != "")
                                        {
                                            wAPP.Selection.TypeText(myReader["Ma_Thua"].ToString().Trim());
                                        }
                                        else
                                        {
                                            wAPP.Selection.TypeText(" . . . . . ");
                                        }
                                    }
                                    if (fieldName == "ToBanDo")
                                    {
                                        X.Select();
                                        if (myReader["SH_BD"].ToString().Trim() != "")
                                        {
                                            wAPP.Selection.TypeText(myReader["SH_BD"].ToString().Trim());
                                        }
                                        else
                                        {
                                            wAPP.Selection.TypeText(" . . . . . ");
                                        }
                                    }

                                    // DienTich prints the trimmed Dien_Tich text or " . . . ",
                                    // without the " m²" suffix that the split areas carry.
                                    if (fieldName == "DienTich")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(Dientich);
                                    }
                                    if (fieldName == "DienTichKhuDanCu")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(dienTichKhuDanCu);
                                    }
                                    if (fieldName == "DienTichNgoaiKhuDanCu")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(dienTichNgoaiKhuDanCu);
                                    }
                                    if (fieldName == "LoaiDat")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(strThe);
                                    }
                                    // MDSD prints the purpose text composed in xdutux, not the raw
                                    // code.
                                    if (fieldName == "MDSD")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(xdutux);
                                    }
                                    if (fieldName == "SDChung")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket5);
                                    }
                                    if (fieldName == "SDRieng")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(sdRieng);
                                    }

                                    // Kep1 and Kep2 print a single space when empty. Depending on
                                    // the parcel section, Kep1 may hold the first code, the first
                                    // code with its residential area, the whole area with " m²",
                                    // or nothing.
                                    if (fieldName == "Kep1")
                                    {
                                        X.Select();
                                        if (strTonggiao != "")
                                        {
                                            wAPP.Selection.TypeText(strTonggiao);
                                        }
                                        else
                                        {
                                            wAPP.Selection.TypeText(" ");
                                        }
                                    }
                                    if (fieldName == "Kep2")
                                    {
                                        X.Select();
                                        if (strToigian != "")
                                        {
                                            wAPP.Selection.TypeText(strToigian);
                                        }
                                        else
                                        {
                                            wAPP.Selection.TypeText(" ");
                                        }
                                    }
                                    // ViTri always prints the dotted strCHK line; the viTri text
                                    // box value reaches only ViTri1 or ViTri2.
                                    if (fieldName == "ViTri")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(strCHK);
                                    }
                                    if (fieldName == "DiaChiDat")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(diachidat);
                                    }
                                    if (fieldName == "DiaDanhDat")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket2);
                                    }
                                    // The commune and district names come from fields of the form;
                                    // the "2" variants print them upper-cased with the current
                                    // culture's casing rules.
                                    if (fieldName == "TenXa")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(tenxa);
                                    }
                                    
                                    if (fieldName == "TenXa2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(tenxa.ToUpper());
                                    }
                                    if (fieldName == "TenHuyen")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(tenhuyen);
                                    }
                                    if (fieldName == "TenHuyenDayDu")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(tenHuyenDayDu);
                                    }

                                    if (fieldName == "TenHuyenDayDu2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(tenHuyenDayDu.ToUpper());
                                    }
                                    // NguonGoc reads the column directly and falls back to a long
                                    // dotted line.
                                    if (fieldName == "NguonGoc")
                                    {
                                        X.Select();
                                        if (myReader["NguonGoc"].ToString().Trim() != "")
                                        {
                                            wAPP.Selection.TypeText(myReader["NguonGoc"].ToString().Trim());
                                        }
                                        else
                                        {
                                            wAPP.Selection.TypeText("……………………………………………………………………………………");
                                        }
                                    }

                                    // ThoiHan prints camket13; for a compound code, the two terms
                                    // are joined by "; ".
                                    if (fieldName == "ThoiHan")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket13);
                                    }
                                    if (fieldName == "ThoiHan2")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(strKythuat2);
                                    }
                                    if (fieldName == "SoGCN")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(so_gcn);
                                    }
                                    if (fieldName == "CapNha")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket);
                                    }
                                    if (fieldName == "DienTichSan")
                                    {

                                        X.Select();
                                        wAPP.Selection.TypeText(dientichSan);
                                    }
                                    if (fieldName == "DienTichXayDung")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(dientichXD);
                                    }
                                    if (fieldName == "SoHuuChung")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket3);
                                    }
                                    if (fieldName == "SoHuuRieng")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket4);
                                    }
                                    if (fieldName == "SoTang")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(soTang);
                                    }
                                    if (fieldName == "KetCau")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(cChinhTho);
                                    }
                                    if (fieldName == "LoaiNha")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(loaiNha);
                                    }
                                    if (fieldName == "ThoiDiemSuDung")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(ngayDung);
                                    }



                                    if (fieldName == "DienThoai")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(camket8);
                                    }
                                    if (fieldName == "NamHoanThanh")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(namHoanThanh);
                                    }

                                    // NgayKy reads NgayCapGCN again with its own rule: empty or
                                    // "0" prints " . . . . . . . ". The NgayCapGCN field instead
                                    // uses the value prepared at the top, where only an empty
                                    // value is replaced.
                                    if (fieldName == "NgayKy")
                                    {
                                        X.Select();
                                        if (myReader["NgayCapGCN"].ToString().Trim() != "" && myReader["NgayCapGCN"].ToString().Trim() != "0")
                                        {
                                            wAPP.Selection.TypeText(myReader["NgayCapGCN"].ToString().Trim());
                                        }
                                        else
                                        {
                                            wAPP.Selection.TypeText(" . . . . . . . ");
                                        }
                                    }
                                    if (fieldName == "SoPhatHanh")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(sovaoSo);
                                    }
                                    if (fieldName == "NgayCapGCN")
                                    {
                                        X.Select();
                                        wAPP.Selection.TypeText(ngayCapGCN);
                                    }
                                }

                            }
                        }
                        // The output name is "<SH_BD>-<Ma_Thua>", so generating the slip again for
                        // the same parcel targets the same file path.
                        string sTenFile;
                        sTenFile = myReader["SH_BD"].ToString().Trim() + "-" + myReader["Ma_Thua"].ToString().Trim();


                        // Output goes to a PhieuChuyen folder inside a folder named by the commune
                        // code beside the executable; CreateDirectory also creates any missing
                        // parent folder.
                        if (!System.IO.Directory.Exists(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuChuyen\"))
                        {
                            System.IO.DirectoryInfo directory = System.IO.Directory.CreateDirectory(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuChuyen\");
                        }
                        string folderCopy1 = Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\PhieuChuyen\";

                        if (!System.IO.Directory.Exists(folderCopy1))
                        {
                            System.IO.DirectoryInfo directory2 = System.IO.Directory.CreateDirectory(folderCopy1);
                        }

                        // The saved name adds the "-PhieuChuyenTTDC.doc" suffix. The path opened
                        // at the end is built the same way, so the two must stay in step.
                        object FileSaveAs = folderCopy1 + @"\" + sTenFile + "-PhieuChuyenTTDC.doc";
                        

                        ((Microsoft.Office.Interop.Word._Document)wDOC).SaveAs(ref FileSaveAs, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                      ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                        ((Microsoft.Office.Interop.Word._Document)wDOC).Close(ref oSaveChanges, ref oMissing, ref oMissing);

                        wAPP.Visible = false;

                        ((Microsoft.Office.Interop.Word._Application)wAPP).Quit(ref oMissing, ref oMissing,
                                                    ref oMissing);

                        // release the COM object memory used by the Interop.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wAPP);
                        // After Quit and release, wordToQuit is cleared so the finally block does
                        // not try to quit the same instance a second time.
                        wordToQuit = null;
                        int unreleasedObjects;
                        // The document's COM reference is released after Word has quit;
                        // ReleaseComObject returns the number of references still held on it.
                        unreleasedObjects = System.Runtime.InteropServices.Marshal.ReleaseComObject(wDOC);



                        // Process.Start on the .doc path opens it with the program Windows
                        // associates with that extension. If it throws, the file is already saved,
                        // and the finally block still closes the reader and the connection.
                        System.Diagnostics.Process.Start(folderCopy1 + "\\" + sTenFile+"-PhieuChuyenTTDC.doc");

              }
              }
              finally
              {
            // A non-null wordToQuit here means an exception came after Word started. Quit is told
            // not to save changes, and a COMException from Quit is ignored so the rest of the
            // cleanup still runs.
            if (wordToQuit != null)
            {
                object oNoSave = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                try { ((Microsoft.Office.Interop.Word._Application)wordToQuit).Quit(ref oNoSave, ref oMissing, ref oMissing); }
                catch (System.Runtime.InteropServices.COMException) { }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(wordToQuit);
            }
            // Cleanup disposes the command, closes the reader and only then closes the connection
            // the reader depends on.
            cmd.Dispose();
            if (myReader != null)
                myReader.Close();
            fTLIS_SoLieu.oConnect.Close();
              }
        }        
    }
}
