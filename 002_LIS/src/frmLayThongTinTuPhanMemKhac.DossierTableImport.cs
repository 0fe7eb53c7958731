/*
 * Copies land-dossier records from a source database into the local owner, parcel and co-owner
 * tables, in five passes followed by a cleanup. The first pass reads HOSO in map-sheet and parcel
 * order and writes one CHUSD owner row and one ThuaDat parcel row per record. Both rows are keyed
 * by a running counter. Each source row's To_Anh and Thua_Anh are copied into spare columns
 * (NamMat/NamMatVC on CHUSD, ThoiHanSoHuu/TenCongTrinhCu on ThuaDat), so the passes over Old_HoSo,
 * W_Don and W_InCN can find the rows to update and DONGSOHUU rows can be linked to an owner. The
 * copies are cleared at the end, so the passes must keep their order, and SqlText and SqlNumber
 * format every inlined value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;


namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Runs the whole import synchronously on the UI thread when the button is clicked. The
        /// database work goes through clsQuestion.DoSQL, and each source query is read back through
        /// ConnectMDB and oDataSetMDB. The locals declared here are reused across passes, so each
        /// pass resets the ones it reads before using them.
        /// </summary>
        private void btnTien_Click(object sender, EventArgs e)
        {
            // The bar stays visible for the whole import and is hidden only after the final
            // message step, so an exception thrown anywhere below leaves it on screen.
            progressBar1.Visible = true;
            long mhainDangKy = 0;
            // If the returned text does not parse as a long, TryParse sets mhainDangKy to 0, and
            // the first imported owner then gets code 1.
            long.TryParse(clsRes.F_MaxCongDon(new OleDbConnection(LIS.Components.GlobalDefining.sConn)), out mhainDangKy);
            int intVitri = 0;
            // In the first pass strNoiDung first holds the spouse's full name for the CHUSD insert
            // and is then overwritten with the ThuaDat insert text. In the W_Don pass it holds the
            // trimmed TH_SD value.
            string strNoiDung = "";
            string strNoiDung1 = "";
            string strNoiDung2 = "";
            string strNoiDung0 = "";
            string strMa0 = "";
            // Shared by every NgayKy_CN parse in the first pass; TryParse overwrites it on each
            // call, including failed ones.
            DateTime dtmdata;
            // Placeholder land user with Ma_CSD '-1'. The counter below starts after the largest
            // Ma_CSD in use, so it never produces this value.
            strsql1 = $@"Insert into CHUSD(Ma_Xa,MSCSDSH, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('{LIS.Components.GlobalDefining.strMaXa}','SD', '..Thùng rác','..','-1','3') ";
            clsQuestion.DoSQL(strsql1);
            // The place-name text inserted here is the same literal written into Dia_DanhO for
            // every imported owner below, which ties those owners to this Dia_Danh row.
            strsql1 = $@"Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('{LIS.Components.GlobalDefining.strMaXa}', ";
            strsql1 += " 'Xâm canh', '10')";
            clsQuestion.DoSQL(strsql1);

            // Ordering by sheet then parcel fixes which counter value each record gets. For
            // example, sheet 3 parcel 12 is numbered before sheet 3 parcel 15, and both come
            // before any parcel on sheet 4.
            strsql1 = $@"select * from HOSO order by TO_ANH,THUA_ANH";
            ConnectMDB(strsql1);

            // When the query returns no table the pass is skipped, and the counter and progress
            // bar stay unchanged.
            if (oDataSetMDB.Tables.Count > 0)
            {
                oDataTable = oDataSetMDB.Tables[0];
                foreach (DataRow rowItem1 in oDataTable.Rows)
                {
                    // The counter is the next free code for each HOSO row and becomes Ma_CSD for
                    // both the CHUSD row and its ThuaDat row, which links them.
                    mhainDangKy = mhainDangKy + 1;
                    // The 31 columns listed here are matched by position. Each block below appends
                    // exactly one value in this order, so adding or removing a column means adding
                    // or removing its value block at the same place.
                    strsql1 = $@" INSERT INTO CHUSD(Ma_CSD, Ma_Xa, MSCSDSH,  MA_DTSD, HO_CSD, TEN_CSD, NAM_SINH, Gioi_Tinh,";
                    strsql1 += " Dia_DanhO, Dia_Chi, [HO_TEN(V/C)],HoTenVoChong, NamSinhVC,  DiaChiVC, DN, ChuHo, VoChong,";
                    strsql1 += " SO_CMND, NGAY_CAP, CAP_TAI,CMNDVC, NgayCapVC,  CapTaiVC, SO_HOKHAU, NgayCapHK, DongChuSuDung,";
                    strsql1 += " NamMat, NamMatVC, codeten2, codeten3, QuocTich )";
                    //Values
                    strsql1 += $@" Values( '{mhainDangKy}', '{LIS.Components.GlobalDefining.strMaXa}', 'SD'";
                    //  Ma_DTSD
                    if (rowItem1["LOAIQL"].ToString().Trim() != "")
                    {
                        // Convert.ToInt32 throws a FormatException on a non-blank LOAIQL that is
                        // not an integer, such as "A", and that ends the whole handler. A blank
                        // LOAIQL falls back to '3', the same code given to every co-owner in the
                        // DONGSOHUU pass.
                        strsql1 += $@",'{ChuyenDoi_Response(Convert.ToInt32(rowItem1["LOAIQL"].ToString().Trim()))}' ";
                    }                    
                    else
                    {
                        strsql1 += ", '3' ";
                    }
                    // HO_CSD
                    if (rowItem1["HO"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["HO"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // Ten_CSD
                    if (rowItem1["ten"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["ten"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //  NAM_SINH
                    if (rowItem1["nam_Sinh"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["nam_Sinh"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // Gioi_Tinh
                    if (rowItem1["gioiTinh"].ToString() == "1" || rowItem1["gioiTinh"].ToString() == "True")
                    {
                        strsql1 += ", False ";
                    }
                    else
                    {
                        strsql1 += ", True ";
                    }
                    //  Dia_DanhO
                    strsql1 += ", 'Xâm canh' ";
                    // Dia_Chi
                    if (rowItem1["DiaChi"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["DiaChi"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // [HO_TEN(V/C)]
                    strNoiDung = rowItem1["Ho_VC"].ToString() + " " + rowItem1["Ten_VC"].ToString();
                    if (strNoiDung.Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(strNoiDung.Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // HoTenVoChong
                    if (strNoiDung.Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(strNoiDung.Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // NamSinhVC
                    if (rowItem1["nam_Sinh_VC"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["nam_Sinh_VC"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //   DiaChiVC
                    if (rowItem1["DIACHI_VC"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["DIACHI_VC"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //   DN
                    if (rowItem1["LOAIHOSO"].ToString().Trim() != "")
                    {
                        if (rowItem1["LOAIHOSO"].ToString().Trim() != "0")
                        {
                            strsql1 += ", true ";
                        }
                        else
                        {
                            strsql1 += ", False ";
                        }
                    }
                    else
                    {
                        strsql1 += ", False ";
                    }
                    //   ChuHo
                    if (rowItem1["hoGiaDinh"].ToString().Trim() == "1" || rowItem1["hoGiaDinh"].ToString().Trim() == "True")
                    {
                        strsql1 += ", True ";
                    }
                    else
                    {
                        strsql1 += ", False ";
                    }
                    //    VoChong
                    strsql1 += ", True ";
                    //    SO_CMND
                    if (rowItem1["CMND"].ToString().Trim() != string.Empty)
                    {
                        // Quotes are doubled inline here instead of through SqlText, which gives
                        // the same result on a trimmed string.
                        strsql1 += $@",'{rowItem1["CMND"].ToString().Trim().Replace("'","''")}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //   NGAY_CAP
                    if (rowItem1["CMND_NGAYCAP"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["CMND_NGAYCAP"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //   CAP_TAI
                    if (rowItem1["CMND_NOICAP"].ToString().Trim() != "")
                    {
                        // Text shorter than 21 characters is stored whole, and 21 or more is cut
                        // to its first 19. So a 20-character value keeps 20 characters, while a
                        // 25-character one keeps 19.
                        if (rowItem1["CMND_NOICAP"].ToString().Length < 21 )
                        {
                            strsql1 += $@",'{SqlText(rowItem1["CMND_NOICAP"])}' ";
                        }
                        else
                        {
                            strsql1 += $@",'{SqlText(rowItem1["CMND_NOICAP"].ToString().Substring(0,19))}' ";
                        }
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // CMNDVC
                    if (rowItem1["CMND_VC"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["CMND_VC"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // NgayCapVC
                    if (rowItem1["CMND_NGAYCAP_VC"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["CMND_NGAYCAP_VC"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // CapTaiVC
                    if (rowItem1["CMND_NOICAP_VC"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["CMND_NOICAP_VC"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // SO_HOKHAU
                    if (rowItem1["SOHOKHAU"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["SOHOKHAU"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //   NgayCapHK
                    if (rowItem1["SOHOKHAU_NGAY"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["SOHOKHAU_NGAY"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //    DongChuSuDung
                    if (rowItem1["DONG_SOHUU"].ToString().Trim() != "")
                    {
                        strsql1 += ", true ";
                    }
                    else
                    {
                        strsql1 += ", False ";
                    }

                    //   NamMat 
                    if (rowItem1["To_Anh"].ToString().Trim() != "")
                    {
                        strsql1 += $@", '{SqlText(rowItem1["To_Anh"])}'";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // NamMatVC
                    if (rowItem1["Thua_Anh"].ToString().Trim() != "")
                    {
                        strsql1 += $@", '{SqlText(rowItem1["Thua_Anh"])}'";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // codeten2
                    if (rowItem1["To_BD_CT"].ToString().Trim() != "")
                    {
                        // SqlNumber inlines the sheet number bare when it parses as an
                        // invariant-culture number. For example "12" becomes 12, while "12a"
                        // becomes '12a'.
                        strsql1 += $@", {SqlNumber(rowItem1["To_BD_CT"])}";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //   codeten3
                    if (rowItem1["so_Thua_CT"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["so_Thua_CT"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    //   QuocTich
                    strsql1 += ",  'Việt Nam')";
                    bool c3  = clsQuestion.DoSQL(strsql1);

                    // The column list has 25 columns, but some blocks below append several values
                    // at once: Dien_Tich appends three, Ma_MDSD appends three and NguonGoc appends
                    // two. Any change must keep the total value count at 25.
                    strNoiDung = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dia_Danh,Dien_Tich, ";
                    strNoiDung += " HinhThucSuDungRieng,HinhThucSuDungChung,  DienTichTho, Ma_MDSD, ";
                    strNoiDung += " MDSDKiemKe, Ma_LD,  NguonGocTat, NguonGoc, NguonGocDatO, SoPhatHanhGCN, SoGCN, NgayCapGCN,  ";
                    strNoiDung += " HanCheQSDD, GhiChu,QuaTrinhThayDoi,ThoiHanSoHuu,TenCongTrinhCu, ";
                    strNoiDung += " LoaiDon, DuDieuKienCapGiay )";
                    //Values
                    strNoiDung += $@" Values( '{LIS.Components.GlobalDefining.strMaXa}', '{mhainDangKy}'";
                    //  SH_BD
                    if (rowItem1["To_BD_CT"].ToString() != "")
                    {
                        strNoiDung += $@", {SqlNumber(rowItem1["To_BD_CT"])}";
                    }
                    else
                    {
                        // A blank sheet or parcel number is stored as 0 rather than null.
                        strNoiDung += ", 0 ";
                    }
                    // Ma_Thua
                    if (rowItem1["so_Thua_CT"].ToString().Trim() != "")
                    {
                        strNoiDung += $@",'{SqlText(rowItem1["so_Thua_CT"])}' ";
                    }
                    else
                    {
                        strNoiDung += ", 0 ";
                    }
                    // Dia_Danh
                    if (rowItem1["XU_DONG"].ToString().Trim() != "")
                    {
                        // Place text shorter than 48 characters is stored whole, and 48 or more is
                        // cut to its first 48.
                        if (rowItem1["XU_DONG"].ToString().Length < 48)
                        {
                            strNoiDung += $@",'{SqlText(rowItem1["XU_DONG"])}' ";
                        }
                        else
                        {
                            strNoiDung += $@",'{SqlText(rowItem1["XU_DONG"].ToString().Substring(0,48))}' ";
                        }
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    
                    //  Dien_Tich
                    if (rowItem1["DIEN_TICH"].ToString().Trim() != "")
                    {
                        // The same area fills Dien_Tich and HinhThucSuDungRieng, and
                        // HinhThucSuDungChung gets '0', so imported land is treated as wholly
                        // private use. A blank area writes 0 to all three.
                        strNoiDung += $@",'{SqlText(rowItem1["DIEN_TICH"])}', '{SqlText(rowItem1["DIEN_TICH"])}', '0' ";
                    }  
                    else
                    {
                        strNoiDung += ", 0, 0, 0 ";
                    }
                    // DienTichTho
                    if (rowItem1["DIEN_TICH_NHA"].ToString().Trim() != "")
                    {
                        strNoiDung += $@", {SqlNumber(rowItem1["DIEN_TICH_NHA"])}";
                    }
                    else
                    {
                        strNoiDung += ", 0 ";
                    }
                    
                    // Ma_MDSD
                    strNoiDung1 = "";
                    strNoiDung2 = "";
                    strNoiDung0 = "";
                    strMa0 = "55";
                    if (rowItem1["LRD"].ToString().Trim() != "")
                    {
                        strNoiDung2 = rowItem1["LRD"].ToString();
                        strNoiDung1 = One_PLUS_DC(strNoiDung2);
                        strNoiDung0 = clsRes.Get_Ma_HT_SD(clsQuestion.oConnect, strNoiDung1);
                        strMa0 = clsRes.Get_NHOM_SD(clsQuestion.oConnect, strNoiDung1);
                        if (strNoiDung0 != "")
                        {
                            strNoiDung += $@",'{SqlText(strNoiDung1)}','{SqlText(strNoiDung0)}', '{SqlText(strMa0)}'";
                        }
                        else
                        {
                            if (strNoiDung1 != "")
                            {
                                strNoiDung += $@",'{SqlText(strNoiDung1)}','{SqlText(strNoiDung1)}', '{SqlText(strMa0)}'";
                            }
                            else
                            {
                                strNoiDung += ", 'BCS', 'BCS', '55' ";
                            }
                        }
                    }
                    else
                    {
                        strNoiDung += ", 'BCS', 'BCS', '55' ";
                    }

                   //  NguonGocTat, NguonGoc
                    strNoiDung1 = "";
                    strNoiDung2 = "";
                    strNoiDung0 = "";
                    if (rowItem1["NGUONGOC_SD"].ToString().Trim() != "")
                    {
                        strNoiDung1 = rowItem1["NGUONGOC_SD"].ToString().Trim();
                        strNoiDung2 = Proc_NGUONGOC_SD(strNoiDung1);
                        strNoiDung0 = clsRes.NGUONGOC_CN_2(clsQuestion.oConnect, strNoiDung2);
                        if (strNoiDung0 != "")
                        {
                            strNoiDung += $@",'{SqlText(strNoiDung2)}','{SqlText(strNoiDung0)}'";
                        }
                        else
                        {
                            if (strNoiDung2 != "")
                            {
                                strNoiDung += $@",'{SqlText(strNoiDung2)}', null ";
                            }
                            else
                            {
                                strNoiDung += ", 'CN-KTT'";
                                strNoiDung += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
                            }
                        }
                    }
                    else
                    {
                        strNoiDung += ", 'CN-KTT'";
                        strNoiDung += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'";
                    }

                    // NguonGocDatO
                    if (rowItem1["LRD"].ToString().Trim().Contains('T'))
                    {
                        strNoiDung += ", 'CN-CTT'";
                    }
                    else
                    {
                        strNoiDung += ", null";
                    }

                    //  SoPhatHanhGCN
                    if (rowItem1["Giay_CN"].ToString().Trim() != "")
                    {
                        strNoiDung += $@",'{SqlText(LIS.Core.Window_Common.Get_result_number(rowItem1["Giay_CN"].ToString())) }' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    // SoGCN
                    if (rowItem1["VaoSo"].ToString().Trim() != "")
                    {
                        strNoiDung += $@",'{SqlText(LIS.Core.Window_Common.Get_result_number(rowItem1["VaoSo"].ToString())) }' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    //   NgayCapGCN
                    if (rowItem1["NgayKy_CN"].ToString() != "")
                    {
                        // The date is parsed with the current culture. On failure TryParse leaves
                        // DateTime.MinValue, so an unreadable value is stored as "1/1/1". The text
                        // has no zero padding, so day 5 of month 3 is written as 5/3/ followed by
                        // the year.
                        DateTime.TryParse(rowItem1["NgayKy_CN"].ToString(),
                                          out dtmdata );
                        strNoiDung1 = dtmdata.Day + "/" + dtmdata.Month + "/" + dtmdata.Year;
                        strNoiDung += $@",'{strNoiDung1}' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    // HanCheQSDD
                    if (rowItem1["DIEN_TICH_LG"].ToString().Trim() != "")
                    {
                        // DIEN_TICH_LG is stored as text in HanCheQSDD without any numeric check.
                        strNoiDung += $@",'{SqlText(rowItem1["DIEN_TICH_LG"])}' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    // GhiChu
                    if (rowItem1["GCN_GHI_CHU"].ToString().Trim() != "")
                    {
                        strNoiDung += $@",'{SqlText(rowItem1["GCN_GHI_CHU"])}' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }

                    //  QuaTrinhThayDoi
                    if (rowItem1["GHI_CHU"].ToString().Trim() != "")
                    {
                        strNoiDung += $@",'{SqlText(rowItem1["GHI_CHU"])}' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    //  ThoiHanSoHuu
                    if (rowItem1["To_Anh"].ToString().Trim() != "")
                    {
                        strNoiDung += $@",'{SqlText(rowItem1["To_Anh"])}' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    //   TenCongTrinhCu
                    if (rowItem1["Thua_Anh"].ToString().Trim() != "")
                    {
                        strNoiDung += $@",'{SqlText(rowItem1["Thua_Anh"])}' ";
                    }
                    else
                    {
                        strNoiDung += ", null ";
                    }
                    // LoaiDon
                    if (rowItem1["LyDo"].ToString() != "")
                    {
                        // LyDo is compared trimmed and case-sensitively against fixed source
                        // strings, which is why each casing is listed separately. Three values
                        // give 1 and two give 2. Every other value, including an unmatched one or
                        // a blank, gives 0.
                        if (rowItem1["LyDo"].ToString().Trim() == "cÊp l¹i"
                         || rowItem1["LyDo"].ToString().Trim() == "cÊp ®æi"
                         || rowItem1["LyDo"].ToString().Trim() == "CÊp l¹i")
                        {
                            strNoiDung += ", 1 ";
                        }
                        else
                        {
                            if (rowItem1["LyDo"].ToString().Trim() == "biÕn ®éng"
                            || rowItem1["LyDo"].ToString().Trim() == "BiÕn ®éng")
                            {
                                strNoiDung += ", 2 ";
                            }
                            else
                            {
                                if (rowItem1["LyDo"].ToString().Trim() == "CÊp míi"
                                 || rowItem1["LyDo"].ToString().Trim() == "cÊp míi")
                                {
                                    strNoiDung += ", 0 ";
                                }
                                else
                                {
                                    strNoiDung += ", 0 ";
                                }
                            }
                        }
                    }
                    else
                    {
                        strNoiDung += ", 0 ";
                    }
                    // DuDieuKienCapGiay is always False, and this closes the 25-value list.
                    strNoiDung += ", False ) ";


                    bool c4 = clsQuestion.DoSQL(strNoiDung);
                    // The bar moves one step per row and drops to 0 on the row after it reaches
                    // 100, so it shows activity rather than a fraction done. For example, at 99 it
                    // goes to 100 and on the next row returns to 0. The same bar is shared by all
                    // passes.
                    if (progressBar1.Value < 100)
                    {
                        intVitri = progressBar1.Value;
                        progressBar1.Value = intVitri + 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
            }

            //Cap_Nhat
            strsql1 = $@"select  To_BD_CT, So_Thua_CT,  b.* from HOSO a, Old_HoSo b Where a.TO_Anh  = b.To_Anh and a.Thua_Anh = b.Thua_Anh";
            ConnectMDB(strsql1);
            if (oDataSetMDB.Tables.Count > 0)
            {
                oDataTable = oDataSetMDB.Tables[0];
                foreach (DataRow rowItem1 in oDataTable.Rows)
                {
                    strsql1 = $@"Update ThuaDat set ";
                    // NguoiSDCu
                    strNoiDung0 = rowItem1["old_Ho"].ToString().Trim() + " " + rowItem1["old_Ten"].ToString();
                    if (strNoiDung0.Trim() != string.Empty)
                    {
                        strsql1 += $@" NguoiSDCu = '{strNoiDung0.Trim().Replace("'", "''")}'";
                    }
                    else
                    {
                        strsql1 += " NguoiSDCu = null ";
                    }
                    // DiaChiCu
                    if (rowItem1["Old_DiaChi"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", DiaChiCu = '{rowItem1["Old_DiaChi"].ToString().Trim().Replace("'","''")}'";

                    }
                    else
                    {
                        strsql1 += ", DiaChiCu = null ";
                    }

                    // MDSDCu
                    if (rowItem1["Old_LRD"].ToString().Trim() != "")
                    {
                        // Old_LRD values containing 'T' have every 'T' removed and are then
                        // mapped, looked up and wrapped as ONT*code* or ODT*code*. The prefix is
                        // chosen from strLoaiHoSo: 1, 6, 7, 8 or 10 give ONT and any other value
                        // gives ODT. After wrapping the value is never empty, so only the branch
                        // without 'T' can fall back to 'BCS'.
                        strNoiDung0 = rowItem1["Old_LRD"].ToString();
                        if (strNoiDung0.Contains('T') == true)
                        {
                            strNoiDung0 = strNoiDung0.Replace("T", "");
                            // Codes "17" and "18" are looked up as "20". For example "T18" becomes
                            // "18", then "20", and the lookup result is then wrapped.
                            if (strNoiDung0 == "17" || strNoiDung0 == "18") strNoiDung0 = "20";
                            strNoiDung0 = clsRes.Get_HT_SD_CU(clsQuestion.oConnect, strNoiDung0);
                            if (strLoaiHoSo == "1" || strLoaiHoSo == "6" || strLoaiHoSo == "7"
                               || strLoaiHoSo == "8" || strLoaiHoSo == "10")
                            {
                                strNoiDung0 = "ONT*" + strNoiDung0 + "*";
                            }
                            else
                            {
                                strNoiDung0 = "ODT*" + strNoiDung0 + "*";
                            }
                        }
                        else
                        {
                            if (strNoiDung0 == "17" || strNoiDung0 == "18") strNoiDung0 = "20";
                            strNoiDung0 = clsRes.Get_HT_SD_CU(clsQuestion.oConnect, strNoiDung0);
                        }
                        if (strNoiDung0 != "")
                        {
                            strsql1 += $@",MDSDCu = '{SqlText(strNoiDung0)}' ";
                        }
                        else
                        {
                            strsql1 += ",MDSDCu =  'BCS' ";
                        }
                    }
                    else
                    {
                        strsql1 += ",MDSDCu =  'BCS' ";
                    }

                    //  ToCu
                    if (rowItem1["Old_To_BD_CT"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", ToCu = '{rowItem1["Old_To_BD_CT"].ToString().Trim().Replace("'","''")}'";
                    }
                    else
                    {
                        strsql1 += ", ToCu = null ";
                    }
                    // ThuaCu
                    if (rowItem1["Old_So_Thua_CT"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", ThuaCu = '{rowItem1["Old_So_Thua_CT"].ToString().Trim().Replace("'","''")}'";
                    }
                    else
                    {
                        strsql1 += ", ThuaCu = null ";
                    }
                    // DienTichCu
                    if (rowItem1["Old_Dien_Tich"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", DienTichCu = '{rowItem1["Old_Dien_Tich"].ToString().Trim().Replace("'","''")}'";
                    }
                    else
                    {
                        strsql1 += ", DienTichCu = null ";
                    }

                    // SoPhatHanhCu
                    if (rowItem1["Old_Giay_CN"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@",  SoPhatHanhCu = '{rowItem1["Old_Giay_CN"].ToString().Trim().Replace("'","''")}'";
                    }
                    else
                    {
                        strsql1 += ",  SoPhatHanhCu = null ";
                    }

                    //SoVaoSoGCNCu
                    if (rowItem1["Old_VaoSo"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", SoVaoSoGCNCu = '{rowItem1["Old_VaoSo"].ToString().Trim().Replace("'","''")}'";
                    }
                    else
                    {
                        strsql1 += ", SoVaoSoGCNCu = null ";
                    }

                    // NgayCapCu
                    if (rowItem1["Old_NgayKy_CN"].ToString().Trim() != "")
                    {
                        DateTime dtmData;
                        // Same parse and format as the first pass: a value that fails to parse
                        // gives DateTime.MinValue and is stored as "1/1/1".
                        DateTime.TryParse(rowItem1["Old_NgayKy_CN"].ToString(), out dtmData);
                        strNoiDung0 = dtmData.Day + "/" + dtmData.Month + "/" + dtmData.Year;
                        strsql1 += $@", NgayCapCu = '{strNoiDung0}'";
                    }
                    else
                    {
                        strsql1 += ", NgayCapCu = null ";
                    }

                    // DienTichThoCu
                    if (rowItem1["OLD_DIEN_TICH_NHA"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@",  DienTichThoCu = '{rowItem1["OLD_DIEN_TICH_NHA"].ToString().Trim().Replace("'","''")}'";
                    }
                    else
                    {
                        strsql1 += ",  DienTichThoCu = null ";
                    }

                    // The update matches on the parked sheet and parcel plus the commune. When two
                    // HOSO records share a sheet and parcel, both of their parcels receive the
                    // same values.
                    strsql1 += $@" Where ThoiHanSoHuu = '{SqlText(rowItem1["TO_Anh"])}' and TenCongTrinhCu = '{SqlText(rowItem1["Thua_Anh"])}' and Ma_Xa = '{LIS.Components.GlobalDefining.strMaXa}'";
                    clsQuestion.DoSQL(strsql1);
                    if (progressBar1.Value < 100)
                    {
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
            }

            // W_Don rows are matched to HOSO by sheet and parcel. This pass runs after the
            // Old_HoSo pass, so the old-value columns it sets override what that pass wrote.
            strsql1 = $@"select b.* from HOSO a, W_Don b Where a.TO_Anh  = b.To_Anh and a.Thua_Anh = b.Thua_Anh";
            ConnectMDB(strsql1);
            if (oDataSetMDB.Tables.Count > 0)
            {
                oDataTable = oDataSetMDB.Tables[0];
                foreach (DataRow rowItem1 in oDataTable.Rows)
                {
                    // When the checkbox is ticked, DN is forced to true on owners found through
                    // NamMat/NamMatVC, the keys parked in the first pass. This overrides the value
                    // derived from LOAIHOSO.
                    if (ck_Dong_Duag.Checked == true)
                    {
                        strsql1 = $@"Update ChuSD set ";
                        strsql1 += " DN = true ";
                        strsql1 += $@" Where NamMat = '{SqlText(rowItem1["TO_Anh"])}' and NamMatVC = '{SqlText(rowItem1["Thua_Anh"])}' and Ma_Xa = '{LIS.Components.GlobalDefining.strMaXa}'";
                        bool c9 = clsQuestion.DoSQL(strsql1);
                    }

                    strsql1 = $@"Update ThuaDat set ";
                    // NguonGoc 
                    if (rowItem1["NG_SD"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@" NguonGoc = '{rowItem1["NG_SD"].ToString().Trim().Replace("'", "''")}'";
                    }
                    else
                    {
                        strsql1 += " NguonGoc = null ";
                    }


                    //HanSuDung
                    if (rowItem1["TH_SD"].ToString().Trim() != string.Empty)
                    {
                        strNoiDung = rowItem1["TH_SD"].ToString().Trim();
                        strNoiDung1 = "";
                        strNoiDung2 = "";
                        // The length test uses the untrimmed text. Values under 12 characters are
                        // stored whole after trimming. Longer values keep only the text after the
                        // last space, so "abc def ghijk" stores "ghijk". With no space after the
                        // first character, the whole trimmed value is stored.
                        if (rowItem1["TH_SD"].ToString().Length < 12)
                        {
                            strsql1 += $@", HanSuDung = '{rowItem1["TH_SD"].ToString().Trim().Replace("'", "''")}'";
                        } 
                        else
                        {
                            intVitri = strNoiDung.LastIndexOf(' ');
                            if (intVitri > 0)
                            {
                                strNoiDung1 = strNoiDung.Substring(intVitri);
                                strNoiDung2 = strNoiDung.Substring(0, intVitri);
                            }
                            else
                            {
                                strNoiDung1 = strNoiDung;
                                strNoiDung2 = ".";
                            }
                            strsql1 += $@", HanSuDung = '{SqlText(strNoiDung1.Trim())}'";
                        }
                        
                    }
                    else
                    {
                        strsql1 += ", HanSuDung = null ";
                    }
                    // ToCu
                    if (rowItem1["Old_To_BD_CT"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", ToCu = '{rowItem1["Old_To_BD_CT"].ToString().Trim().Replace("'", "''")}'";
                    }
                    // ThuaCu
                    if (rowItem1["Old_So_Thua_CT"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", ThuaCu = '{rowItem1["Old_So_Thua_CT"].ToString().Trim().Replace("'", "''")}'";
                    }
                    // DienTichCu
                    if (rowItem1["Old_Dien_Tich"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", DienTichCu = '{rowItem1["Old_Dien_Tich"].ToString().Trim().Replace("'", "''")}'";
                    }
                    // DienTichThoCu
                    if (rowItem1["OLD_DIEN_TICH_NHA"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", DienTichThoCu = '{rowItem1["OLD_DIEN_TICH_NHA"].ToString().Trim().Replace("'", "''")}'";
                    }
                    // MDSDCu
                    if (rowItem1["Old_LRD"].ToString().Trim() != string.Empty)
                    {
                        // Here Old_LRD is stored as raw text, without the mapping and lookup used
                        // in the Old_HoSo pass.
                        strsql1 += $@", MDSDCu = '{rowItem1["Old_LRD"].ToString().Trim().Replace("'", "''")}'";
                    }
                    // SoPhatHanhCu
                    if (rowItem1["Old_Giay_CN"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@",  SoPhatHanhCu = '{rowItem1["Old_Giay_CN"].ToString().Trim().Replace("'", "''")}'";
                    }
                    // SoVaoSoGCNCu
                    if (rowItem1["Old_VaoSo"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", SoVaoSoGCNCu = '{rowItem1["Old_VaoSo"].ToString().Trim().Replace("'", "''")}'";
                    }
                    // NgayCapCu
                    if (rowItem1["Old_NgayKy_CN"].ToString().Trim() != string.Empty)
                    {
                        // The date is copied as raw text, not reparsed and reformatted as in the
                        // Old_HoSo pass.
                        strsql1 += $@", NgayCapCu = '{rowItem1["Old_NgayKy_CN"].ToString().Trim().Replace("'", "''")}'";
                    }
                    strsql1 += $@" Where ThoiHanSoHuu = '{SqlText(rowItem1["TO_Anh"])}' and TenCongTrinhCu = '{SqlText(rowItem1["Thua_Anh"])}' and Ma_Xa = '{LIS.Components.GlobalDefining.strMaXa}'";
                    bool c10 = clsQuestion.DoSQL(strsql1);
                    if (progressBar1.Value < 100)
                    {
                        intVitri = progressBar1.Value;
                        progressBar1.Value = intVitri + 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
            }

            // W_InCN rows update the same parcels after the W_Don pass. NguonGoc is written again
            // here, so a matching W_InCN row replaces the W_Don value, and a blank NG_SD sets it
            // to null.
            strsql1 = $@"select b.* from HOSO a, W_InCN b Where a.TO_Anh  = b.To_Anh and a.Thua_Anh = b.Thua_Anh";
            ConnectMDB(strsql1);
            if (oDataSetMDB.Tables.Count > 0)
            {
                oDataTable = oDataSetMDB.Tables[0];
                foreach (DataRow rowItem1 in oDataTable.Rows)
                {
                    strsql1 = $@"Update ThuaDat set ";
                    // NguonGoc
                    if (rowItem1["NG_SD"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@" NguonGoc = '{rowItem1["NG_SD"].ToString().Trim().Replace("'", "''")}'";
                    }
                    else
                    {
                        strsql1 += " NguonGoc = null ";
                    }

                    //  MaVach
                    if (rowItem1["GCN_MaVach"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@", MaVach = '{rowItem1["GCN_MaVach"].ToString().Trim().Replace("'", "''")}'";
                    }
                    else
                    {
                        strsql1 += ", MaVach = null ";
                    }
                    strsql1 += $@" Where ThoiHanSoHuu = '{SqlText(rowItem1["TO_Anh"])}' and TenCongTrinhCu = '{SqlText(rowItem1["Thua_Anh"])}' and Ma_Xa = '{LIS.Components.GlobalDefining.strMaXa}'";
                    bool c10 = clsQuestion.DoSQL(strsql1);
                    if (progressBar1.Value < 100)
                    {
                        intVitri = progressBar1.Value;
                        progressBar1.Value = intVitri + 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
            }

            // Each DONGSOHUU row becomes a DongChuSuDung co-owner row attached to an owner found
            // by sheet and parcel.
            strsql1 = $@"select * from DONGSOHUU order by TO_Anh ,Thua_Anh ";
            ConnectMDB(strsql1);

            if (oDataSetMDB.Tables.Count > 0)
            {
                oDataTable = oDataSetMDB.Tables[0];
                // The co-owner number starts at 0 on each click and runs across all co-owner rows,
                // not per owner. For example, three co-owner rows spread over two parcels get 1, 2
                // and 3.
                long mhainDangKy1 = 0;
                string strMa_CSD = "";
                string strTo_Bando = "";
                string strThuaDat = "";
                foreach (DataRow rowItem1 in oDataTable.Rows)
                {
                    //  Ma_CSD
                    strTo_Bando = rowItem1["TO_Anh"].ToString();
                    strThuaDat = rowItem1["Thua_Anh"].ToString();
                    // The owner code is looked up from sheet and parcel, and this lookup runs
                    // before the cleanup below nulls the parked key columns. Its result is
                    // inserted as quoted text.
                    strMa_CSD = clsRes.Get_Ma_CSD(clsQuestion.oConnect, strTo_Bando, strThuaDat);
                    mhainDangKy1 = mhainDangKy1 + 1;
                    // The 16 columns are matched by position. Each block below appends one value
                    // in this order.
                    strsql1 = $@" INSERT INTO DongChuSuDung(Ma_CSD, Ma_Xa, MaDongChuSuDung,  Ho, Ten, GioiTinh, NamSinh, SoCMND,";
                    strsql1 += " NgayCap, NoiCap, SoHoKhau,NgayCapHK, DiaChiXamCanh,  MaDTSD, ";
                    strsql1 += " NgheNghiep, QuocTich )";
                    //Values
                    strsql1 += $@" Values( '{SqlText(strMa_CSD)}', '{LIS.Components.GlobalDefining.strMaXa}', '{mhainDangKy1}'";
                    //  Ho
                    if (rowItem1["HO"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["HO"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // Ten
                    if (rowItem1["TEN"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["TEN"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // GioiTinh
                    if (rowItem1["GIOITINH"].ToString() == "1" || rowItem1["GIOITINH"].ToString() == "True")
                    {
                        strsql1 += ", False ";
                    }
                    else
                    {
                        strsql1 += ", True ";
                    }
                    //   NamSinh
                    if (rowItem1["NAM_SINH"].ToString() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["NAM_SINH"])}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }

                    // SoCMND
                    if (rowItem1["CMND"].ToString().Trim() != string.Empty)
                    {
                        strsql1 += $@",'{rowItem1["CMND"].ToString().Trim().Replace("'","''")}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }

                    // NgayCap
                    if (rowItem1["CMND_NGAYCAP"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["CMND_NGAYCAP"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // NoiCap
                    if (rowItem1["CMND_NOICAP"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["CMND_NOICAP"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }

                    //  SoHoKhau
                    if (rowItem1["SOHOKHAU"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["SOHOKHAU"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // NgayCapHK
                    if (rowItem1["SOHOKHAU_NGAY"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["SOHOKHAU_NGAY"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                    // DiaChiXamCanh
                    if (rowItem1["DIACHI"].ToString().Trim() != "")
                    {
                        // Addresses shorter than 50 characters are stored trimmed. Addresses of 50
                        // or more are cut to their first 49 characters without trimming.
                        if (rowItem1["DIACHI"].ToString().Length < 50)
                        {
                            strsql1 += $@",'{SqlText(rowItem1["DIACHI"].ToString().Trim())}' ";
                        } 
                        else
                        {
                            strsql1 += $@",'{SqlText(rowItem1["DIACHI"].ToString().Substring(0,49))}' ";
                        }
                        
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }

                    //   MaDTSD
                    strsql1 += ", '3' ";
                    //   NgheNghiep
                    if (rowItem1["NG_NGHIEP"].ToString().Trim() != "")
                    {
                        strsql1 += $@",'{SqlText(rowItem1["NG_NGHIEP"].ToString().Trim())}' ";
                    }
                    else
                    {
                        strsql1 += ", null ";
                    }
                   //   QuocTich
                    strsql1 += ",  'Việt Nam')";
                    bool c5 = clsQuestion.DoSQL(strsql1);
                    if (progressBar1.Value < 100)
                    {
                        intVitri = progressBar1.Value;
                        progressBar1.Value = intVitri + 1;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
            }

            // These updates null the columns on every row of the commune in both tables. They
            // must run after every pass that matches on these columns.
            strsql1 = $@"Update ChuSD set NamMat = null, NamMatVC = null Where Ma_Xa = '{LIS.Components.GlobalDefining.strMaXa}'";
            clsQuestion.DoSQL(strsql1);
            strsql1 = $@"Update thuadat set ThoiHanSoHuu = null, TenCongTrinhCu = null Where Ma_Xa = '{LIS.Components.GlobalDefining.strMaXa}'";
            clsQuestion.DoSQL(strsql1);

            // Runs after all passes and after the key columns are cleared.
            Capnhat_NgayCapGCN_CNDK();
            progressBar1.Visible = false;
            MessageBox.Show("Đã chuyển xong thông tin từ phần mềm Tiền Giang vào Mellaza !", LIS.Components.GlobalDefining.messCaption);
        }

        /// <summary>
        /// Convert.ToString turns null and DBNull.Value into an empty string, so a missing value
        /// becomes empty text rather than null. Doubling single quotes turns O'Neil into O''Neil.
        /// The result is not wrapped in quotes, so callers must add the surrounding quotes
        /// themselves.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// The parse only checks the text, and the trimmed original text is returned, not the
        /// parsed double. NumberStyles.Float with the invariant culture accepts "12.5" and returns
        /// it bare. It rejects "12,5" and blank text, which come back quoted as '12,5' and ''.
        /// </summary>
        private static string SqlNumber(object value)
        {
            string text = Convert.ToString(value).Trim();
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return text;
            }
            return "'" + SqlText(text) + "'";
        }
    }
}
