/*
 * Fills in the closing parts of the ledger built by this form: blank filler rows and page/volume
 * stamps per map sheet, note text split into short lines, per-volume land-use header rows, area
 * columns, and summary page numbers. Every query is built in the form field strSql; oLIS.ConnectDB
 * loads a result that is read from oLIS.oDataSet.Tables[0], and oLIS.DoSQL runs each statement.
 * The button handler calls TaoSMK and then TaoBLtuSMKHH. TaoBLtuSMKHH inserts the header rows
 * before Cập_Nhật_Thuyết_Minh joins on them, and it numbers the summary pages last. Progress is
 * shown on prbCuoiTrang, whose counters wrap it back to zero after a little over 100 steps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MdiTabControl;
using LIS.Components;
namespace LIS
{
    public partial class frmSoMucKe : System.Windows.Forms.Form
    {
        //Tạo sổ mục kê
        void SMK_Cuoi_Trang(int LuongTo,string TableName)
        {
            // The loop walks the rows by sheet (SH_BD). So_Sanh_Old holds the previous row's
            // sheet, dem counts the rows handled for the current sheet, Trang_Cuoi_Old is the page
            // to stamp next, and Quyen is the previous row's volume.
            int So_Sanh_Old = 0;
            int Trang_Cuoi_Old = 0;
            int Quyen = 0;
            int dem = 0;
            int dem_Trang=0;
            int so = 0;
            dem = 0;

            // Keeps rows whose MDSuDung is DGT, SON or DTL, or DNL with Ma_Thua above 3000. It
            // drops Ma_Thua 0 and object type GDC, and takes the highest Trang in TrangSoMucKe for
            // each sheet's parcel as TrangCuoi.
            strSql = "Select * from (Select SH_BD, Ma_Thua, Max(Trang) As TrangCuoi , MDSuDung , b.QuyenSoMucKe,  ThuaSo, Ma_DTSD ";
            strSql += " From " + TableName + "  a ";
            strSql += " , TrangSoMucKe b ";
            strSql += " Where a.SH_BD = b.ToBanDo and ( trim(MDSuDung) = 'DGT' or trim(MDSuDung) = 'SON' ";
            strSql += " or ( trim(MDSuDung) = 'DNL' and Ma_Thua > 3000) ";
            strSql += " or trim(MDSuDung) = 'DTL') and Ma_Thua <> 0 and loaidoituong <> 'GDC' ";
            strSql += " Group by  SH_BD, Ma_Thua,  MDSuDung, b.QuyenSoMucKe , ThuaSo, Ma_DTSD ";
            strSql += " Union ";
            // The UNION adds one all-zero row. With SH_BD sorted descending it comes last whenever
            // real sheet numbers are positive, so the sheet change it causes triggers the filler
            // rows for the final real sheet.
            strSql += " Select  Distinct  0 as SH_BD, 0 as Ma_Thua, 0 as TrangCuoi, 0 as MDSuDung, 0 As QuyenSoMucKe , '0' as ThuaSo, '4' As Ma_DTSD" + "  From SoMucKe )";
            strSql += " Order by SH_BD DESC, Ma_Thua DESC , MDSuDung , Ma_DTSD" ;
            oLIS.ConnectDB(strSql);
            DataTable dttemp = oLIS.oDataSet.Tables[0];
            // The row count includes that all-zero row, so the loop also processes it.
            int i4 = dttemp.Rows.Count;


            int Ix = 0;
            DataRow aRow;
            // Seeding these values from the first row means the first iteration sees no sheet
            // change and writes no filler.
            if (dttemp.Rows.Count > 0)
            {
                aRow = dttemp.Rows[0];
                So_Sanh_Old = int.Parse(aRow["SH_BD"].ToString());
                Trang_Cuoi_Old = int.Parse(aRow["TrangCuoi"].ToString());
                Quyen = int.Parse(aRow["QuyenSoMucKe"].ToString());
                dem = 0;

            }

            while (Ix < i4)
            {
                aRow =  dttemp.Rows[Ix];
                #region Đánh lấp trang
                // The sheet number changed, so the previous sheet is padded before this row is
                // stamped.
                if (So_Sanh_Old != int.Parse(aRow["SH_BD"].ToString()))
                {
                    if (dem < LuongTo + 1)
                    {
                        // With LuongTo 10, a sheet of 4 rows gets 10+1-4 = 7 blank rows. A sheet
                        // of 15 rows takes the else branch and gets 10+2-15%10 = 7.
                        dem_Trang = LuongTo + 1 - dem;
                    }
                    else
                    {
                        dem_Trang = (LuongTo + 2 - dem % LuongTo);
                    }


                    for (int k = 0; k < dem_Trang; k++)
                    {
                        // Each filler row has Ma_Thua 0, Dien_Tich 0, a blank MDSuDung and Ma_DTSD
                        // '10'. It carries the previous sheet's number, the last page computed for
                        // it and its volume, and the commune code is quote-doubled before being
                        // embedded.
                        strSql = "Insert into ";
                        strSql += TableName;
                        strSql += "(Ma_DTSD, DN,SH_BD, Ma_Thua, Dien_Tich , MDSuDung, TrangMucKe, QuyenSoMucKe, tachthua, Ma_Xa)";
                        strSql += " Values('10', true," + So_Sanh_Old + ", 0, 0, N'  ', " + Trang_Cuoi_Old + "," + Quyen + ", 0, '" + LIS.Components.GlobalDefining.strMaXa.Replace("'", "''") + "')";
                        oLIS.DoSQL(strSql);

                        }
                    // Restarts the count and takes the new sheet's last page, so the new sheet's
                    // first row is stamped with it.
                    dem = 0;
                    Trang_Cuoi_Old = int.Parse(aRow["TrangCuoi"].ToString());

                }

                #endregion

                #region Cập nhật lại Số mục kê
                // Stamps every row of this sheet/parcel pair with the page derived from the rows
                // before it, plus this row's own volume. This also runs for the all-zero row,
                // where it matches SH_BD 0 and Ma_Thua 0.
                strSql = "Update ";
                    strSql += TableName;
                    strSql += " set TrangMucKe = '" + Trang_Cuoi_Old + "'";
                    strSql = strSql + " , QuyenSoMucKe = '" + aRow["QuyenSoMucKe"].ToString() + "'  ";
                    strSql = strSql + " Where SH_BD = " + aRow["SH_BD"].ToString() + " and Ma_Thua = " + aRow["Ma_Thua"].ToString();
                    oLIS.DoSQL(strSql);

                    #endregion
                    
                    dem++;
                    So_Sanh_Old = int.Parse(aRow["SH_BD"].ToString());
                    Trang_Cuoi_Old = int.Parse(aRow["TrangCuoi"].ToString());
                    // The page is recomputed from the row's own TrangCuoi each time, so the steps
                    // never accumulate. With LuongTo 10 and TrangCuoi 50, rows 1 to 11 of a sheet
                    // get 50, rows 12 to 21 get 49, and later rows get 48.
                    if (dem > LuongTo * 2) Trang_Cuoi_Old = Trang_Cuoi_Old - 2;
                    if ((dem <= LuongTo * 2) && (dem > LuongTo)) Trang_Cuoi_Old = Trang_Cuoi_Old - 1;
                    Quyen = int.Parse(aRow["QuyenSoMucKe"].ToString());
                //Progress bar
                    so++;
                    // The bar is reset rather than allowed to reach its maximum, so long runs keep
                    // cycling.
                    if (so > 100)
                    {
                        so = 0;
                        prbCuoiTrang.Value = 0;
                    }
                    prbCuoiTrang.PerformStep();

                    Ix++;
                
            }
            oLIS.CloseDB();
        }

        //Tạo bảng ghi chú
        void TaoBangGhiChu()
        {
            // Each distinct page/volume pair in TrangSoMucKe, in volume-then-page order, has its
            // note column 1 and then column 2 split into lines.
            int SoThuTu = 0;
            strSql = "SELECT Trang,QuyenSoMucKe FROM TrangSoMucKe GROUP BY Trang,QuyenSoMucKe ORDER BY  QuyenSoMucKe,Trang";
            oLIS.ConnectDB(strSql);
            DataTable dt = oLIS.oDataSet.Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                TaoBangGhiChuConCho(row["QuyenSoMucKe"].ToString(), row["Trang"].ToString(), 1);
                TaoBangGhiChuConCho(row["QuyenSoMucKe"].ToString(), row["Trang"].ToString(), 2);
                SoThuTu++;
                // The counter wraps after 101 rows in the same way as the other loops on this bar.
                if (SoThuTu > 100)
                {
                    SoThuTu = 0;
                    prbCuoiTrang.Value = 0;
                }
                prbCuoiTrang.PerformStep();
                
            }
            dt.Dispose();
            oLIS.CloseDB();
        }

        void TaoBangGhiChuConCho(string SoQuyen, string SoTrang, int CotSo)
        {
            // Splits each note of one volume, page and column into at most three lines in
            // MucKeNoiDungThayDoi. ViTriDong numbers lines from 1 within this call, and Tach is 0
            // on a note's first line and 1 on its continuation lines.
            int SoThuTu = 1;
            string aNoiDung = strSql = "";
            string strNoiDung = "";
            string strNoiDung2 = "";
            string strNoiDung3 = "";
            string strToBanDo = "";
            int vt = 0;

            strSql = "SELECT SH_BD, Ma_Thua, Ma_Xa, GhiChu, TrangMucKe, QuyenSoMucKe, CotGhiChuMucKe";
            strSql += " FROM SoMucKe ";
            // SoQuyen and SoTrang come from TrangSoMucKe values and are embedded unquoted as
            // numbers.
            strSql = strSql +" WHERE GhiChu <> '' And TrangMucKe <> 0 and QuyenSoMucKe=" + SoQuyen + " and TrangMucKe=" + SoTrang +"";
            strSql += " and CotGhiChuMucKe= " + CotSo + "";
            strSql += " ORDER BY CotGhiChuMucKe, Ma_Thua ";
            oLIS.ConnectDB(strSql);
            DataTable dttemp1 = oLIS.oDataSet.Tables[0];
            SoThuTu = 1;
            
            #region Lấy nội dung, tách xâu
            foreach (DataRow arow in dttemp1.Rows)
            {
                // A note that is blank after trimming leaves all three strings empty, so no insert
                // branch fires, but SoThuTu still advances at the bottom of the loop.
                if (arow["GhiChu"].ToString().Trim() != string.Empty)
                {
                    aNoiDung = arow["GhiChu"].ToString().Trim();
                    // Example: in a 60-character note whose first space at or after index 24 is at
                    // 26, the first line is 26 characters. The 34-character remainder starts with
                    // that space and is not under 24, so it is cut again at its first space from
                    // index 24 (or at 24), giving the second and third lines.
                    if (aNoiDung.Length > 24)
                    {
                        vt = aNoiDung.IndexOf(' ', 24);
                        // With no space at or after index 24, the text is cut hard at 24
                        // characters.
                        if (vt == -1) vt = 24;
                        strNoiDung3 = aNoiDung.Substring(0,vt) ;
                        strNoiDung = strNoiDung3;
                        strNoiDung3 = aNoiDung.Substring(vt);
                        // A remainder of exactly 24 characters goes to the else branch. IndexOf
                        // starting at the string's end returns -1, so the cut at 24 takes the
                        // whole string and strToBanDo stays empty, which is the two-line case.
                        if (strNoiDung3.Length < 24)
                        {
                            strNoiDung2 = strNoiDung3;
                        }
                        else
                        {
                            vt = strNoiDung3.IndexOf(' ', 24);
                            if (vt == -1) vt = 24;
                            strNoiDung2 = strNoiDung3.Substring(0, vt);
                            strToBanDo =strNoiDung3.Substring(vt);
                        }
                    }
                    else
                    {
                        strNoiDung = aNoiDung;
                        strNoiDung2 = "";
                    }

                }
                #endregion
                #region Chèn dữ liệu
                // Two-line case: the lines get ViTriDong SoThuTu and SoThuTu+1.
                if (strNoiDung != "" && strNoiDung2 != "" && strToBanDo=="")
                {
                    strSql = "INSERT INTO MucKeNoiDungThayDoi (SH_BD,Ma_thua,Ma_Xa,GhiChu,TrangMucKe,QuyenSoMucKe,CotGhiChuMucKe,Tach,ViTriDong) ";
                    strSql += " Values (" + arow["SH_BD"].ToString() + "," + arow["Ma_thua"].ToString() + ",'" + arow["Ma_Xa"].ToString().Replace("'", "''") + "','" + strNoiDung.Trim().Replace("'", "''") + "'," + arow["TrangMucKe"].ToString() + "," + arow["QuyenSoMucKe"].ToString() + ", " + arow["CotGhiChuMucKe"].ToString() + ", 0, " + SoThuTu + " )";
                    bool bRunSQL = oLIS.DoSQL(strSql);
                    SoThuTu++;

                    strSql = "INSERT INTO MucKeNoiDungThayDoi (SH_BD,Ma_thua,Ma_Xa,GhiChu,TrangMucKe,QuyenSoMucKe,CotGhiChuMucKe,Tach,ViTriDong) ";
                    strSql += " Values (" + arow["SH_BD"].ToString() + "," + arow["Ma_thua"].ToString() + ",'" + arow["Ma_Xa"].ToString().Replace("'", "''") + "','" + strNoiDung2.Trim().Replace("'", "''") + "'," + arow["TrangMucKe"].ToString() + "," + arow["QuyenSoMucKe"].ToString() + ", " + arow["CotGhiChuMucKe"].ToString() + ", 1, " + SoThuTu + " )";
                    bool bRunSQL1 = oLIS.DoSQL(strSql);

                }
                else
                {
                    // Three-line case: the lines get SoThuTu, SoThuTu+1 and SoThuTu+2, and both
                    // continuation lines carry Tach 1.
                    if (strNoiDung != "" && strNoiDung2 != "" && strToBanDo != "")
                    {
                        strSql = "INSERT INTO MucKeNoiDungThayDoi (SH_BD,Ma_thua,Ma_Xa,GhiChu,TrangMucKe,QuyenSoMucKe,CotGhiChuMucKe,Tach,ViTriDong) ";
                        strSql += " Values (" + arow["SH_BD"].ToString() + "," + arow["Ma_thua"].ToString() + ",'" + arow["Ma_Xa"].ToString().Replace("'", "''") + "','" + strNoiDung.Trim().Replace("'", "''") + "'," + arow["TrangMucKe"].ToString() + "," + arow["QuyenSoMucKe"].ToString() + ", " + arow["CotGhiChuMucKe"].ToString() + ", 0, " + SoThuTu  + " )";
                        bool bRunSQL0 = oLIS.DoSQL(strSql);
                        SoThuTu++;
                        strSql = "INSERT INTO MucKeNoiDungThayDoi (SH_BD,Ma_thua,Ma_Xa,GhiChu,TrangMucKe,QuyenSoMucKe,CotGhiChuMucKe,Tach,ViTriDong) ";
                        strSql += " Values (" + arow["SH_BD"].ToString() + "," + arow["Ma_thua"].ToString() + ",'" + arow["Ma_Xa"].ToString().Replace("'", "''") + "','" + strNoiDung2.Trim().Replace("'", "''") + "'," + arow["TrangMucKe"].ToString() + "," + arow["QuyenSoMucKe"].ToString() + ", " + arow["CotGhiChuMucKe"].ToString() + ", 1, " + SoThuTu + " )";
                        oLIS.DoSQL(strSql);
                        SoThuTu++;
                        strSql = "INSERT INTO MucKeNoiDungThayDoi (SH_BD,Ma_thua,Ma_Xa,GhiChu,TrangMucKe,QuyenSoMucKe,CotGhiChuMucKe,Tach,ViTriDong) ";
                        strSql += " Values (" + arow["SH_BD"].ToString() + "," + arow["Ma_thua"].ToString() + ",'" + arow["Ma_Xa"].ToString().Replace("'", "''") + "','" + strToBanDo.Trim().Replace("'", "''") + "'," + arow["TrangMucKe"].ToString() + "," + arow["QuyenSoMucKe"].ToString() + ", " + arow["CotGhiChuMucKe"].ToString() + ", 1, " + SoThuTu + " )";
                        bool bRunSQL2 = oLIS.DoSQL(strSql);
                    }
                    else
                    {
                        // One-line case: a single row with Tach 0.
                        if (strNoiDung != ""&&strNoiDung2 == "")
                        {
                            strSql = "INSERT INTO MucKeNoiDungThayDoi (SH_BD,Ma_thua,Ma_Xa,GhiChu,TrangMucKe,QuyenSoMucKe,CotGhiChuMucKe,Tach,ViTriDong) ";
                            strSql += " Values (" + arow["SH_BD"].ToString() + "," + arow["Ma_thua"].ToString() + ",'" + arow["Ma_Xa"].ToString().Replace("'", "''") + "','" + strNoiDung.Trim().Replace("'", "''") + "'," + arow["TrangMucKe"].ToString() + "," + arow["QuyenSoMucKe"].ToString() + ", " + arow["CotGhiChuMucKe"].ToString() + ", 0, " + SoThuTu + " )";
                            bool bRunSQL = oLIS.DoSQL(strSql); 
                        }
                    }
                }
                #endregion

                // This final increment moves past a note's last line, so notes of one, two or
                // three lines take one, two or three consecutive positions.
                SoThuTu++;
                // Cleared per row so pieces cannot carry into the next note, notably strToBanDo,
                // which the one- and two-line paths never assign.
                strNoiDung = "";
                strNoiDung2 = "";
                strToBanDo = "";

            }
            dttemp1.Dispose();
            oLIS.CloseDB();
        }

        // Đếm số quyển sổ tổng hợp
        int DemQuyen()
        {
            // Counts the distinct volume numbers in TrangSoMucKe, and returns 0 when the query
            // yields no table.
            int SoQuyen = 0;
            strSql = "SELECT Distinct QuyenSoMucKe   From TrangSoMucKe ";
            oLIS.ConnectDB(strSql);
            if (oLIS.oDataSet.Tables.Count > 0)
            {
                DataTable dtQuyenSo = oLIS.oDataSet.Tables[0];
                SoQuyen = dtQuyenSo.Rows.Count;
            }
            oLIS.CloseDB();
            return SoQuyen;
        }

        private void handleCreateCuoiSMK(object sender, System.EventArgs e)
        {
            // The progress bar is visible only while TaoSMK and TaoBLtuSMKHH run, in that order.
            prbCuoiTrang.Visible = true;
            TaoSMK();
            TaoBLtuSMKHH();
            DialogResult dlr;
            dlr = MessageBox.Show("Đã tạo xong tổng hợp trang cuối sổ mục kê !", LIS.Components.GlobalDefining.messCaption);
            prbCuoiTrang.Visible = false;

        }

        // Tạo bảng liệt kê từ Sổ mục kê lưu vào Bảng tổng hợp
        void TaoBLtuSMKHH()
        {
            // Rebuilds the per-volume header rows, fills the area columns c1 to c25, and then
            // numbers the summary pages.
            int i;
            int SumSoThua = 0;
            string[] GhoQuyen = new string[26];

            // Clearing first means a rerun rebuilds every header row rather than adding
            // duplicates.
            oLIS.DoSQL("Delete from TieuDeTongHopMucKe");
            strSql = " Select DISTINCT QuyenSoMucKe From SoMucKe  Where QuyenSoMucKe <> 0 ";
            oLIS.ConnectDB(strSql);
            if (oLIS.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oLIS.oDataSet.Tables[0];
                SumSoThua = dt.Rows.Count;
                // The volume numbers are copied out before the loop, because the loop issues its
                // own ConnectDB queries.
                string[] GhoQuyen1 = new string[SumSoThua];
                i = 0;
                foreach (DataRow aRow in dt.Rows)
                {
                    GhoQuyen1[i] = aRow["QuyenSoMucKe"].ToString();
                    i++;
                }
                dt.Dispose();
                i = 0;


                for (i = 0; i < SumSoThua; i++)
                {
                    strSql = "SELECT QuyenSoMucKe, a.MDSuDung ";
                    strSql += " FROM SoMucKe AS a, Loaidat AS b" ;
                    // Joining Loaidat and ordering by ThuTu fixes which land-use code lands in
                    // which header slot.
                    strSql += " Where a.MDSuDung = B.MDSuDung  and QuyenSoMucKe = " + GhoQuyen1[i] + "";
                    strSql += " GROUP BY a.MDSuDung, ThuTu, QuyenSoMucKe";
                    strSql += " ORDER BY Thutu " ;
                    oLIS.ConnectDB(strSql);
                    #region Tạo bảng tạm để lưu các loại đất Add theo
                    if (oLIS.oDataSet.Tables.Count > 0)
                    {
                        dt = oLIS.oDataSet.Tables[0];
                        int j = 0;
                        int z = 0;
                        // Up to 26 codes shorter than five characters fill slots in order. Longer
                        // codes are skipped without using a slot, and an empty code becomes a
                        // single space.
                        while ((j < dt.Rows.Count) && (z < 26))
                        {
                            DataRow rowA= dt.Rows[j];
                            if (rowA["MDSuDung"].ToString().Length < 5)
                            {
                                if (rowA["MDSuDung"].ToString() != "")
                                {
                                    GhoQuyen[z] = rowA["MDSuDung"].ToString().Replace("'", "''");
                                }
                                else
                                {
                                    GhoQuyen[z] = " ";
                                }
                                z++;
                            }
                            j++;
                        }

                        // Padding every remaining slot overwrites all 26 on each volume, so no
                        // code from the previous volume carries over.
                        while (z < 26)
                        {
                            GhoQuyen[z] = " ";
                            z++;
                        }
                    #endregion
                        // Only slots 0 to 24 are written, to m1..m25; slot 25 is filled but never
                        // inserted.
                        strSql = "Insert into TieuDeTongHopMucKe(QuyenSoMucKe, m1,m2,m3,m4,m5,m6,m7,m8,m9,m10,m11, ";
                        strSql += " m12,m13,m14,m15,m16,m17,m18,m19,m20, m21, m22, m23, m24, m25) ";
                        strSql = strSql + " Values( " + GhoQuyen1[i];
                        strSql = strSql + ", '" + GhoQuyen[0] + "', '" + GhoQuyen[1] + "','" + GhoQuyen[2] + "','" + GhoQuyen[3] + "'";
                        strSql = strSql + ", '" + GhoQuyen[4] + "', '" + GhoQuyen[5] + "','" + GhoQuyen[6] + "','" + GhoQuyen[7] + "'";
                        strSql = strSql + ", '" + GhoQuyen[8] + "', '" + GhoQuyen[9] + "','" + GhoQuyen[10] + "','" + GhoQuyen[11] + "'";
                        strSql = strSql + ", '" + GhoQuyen[12] + "', '" + GhoQuyen[13] + "','" + GhoQuyen[14] + "','" + GhoQuyen[15] + "'";
                        strSql = strSql + ", '" + GhoQuyen[16] + "', '" + GhoQuyen[17] + "','" + GhoQuyen[18] + "','" + GhoQuyen[19] + "'";
                        strSql = strSql + ", '" + GhoQuyen[20] + "', '" + GhoQuyen[21] + "','" + GhoQuyen[22] + "','" + GhoQuyen[23] + "','" + GhoQuyen[24] + "')";
                        oLIS.DoSQL(strSql);
                    }
                }

                // One call per header column, run only after every volume's header row exists,
                // because each call joins on TieuDeTongHopMucKe.
                for (i = 1; i <= 25; i++)
                {
                    Cập_Nhật_Thuyết_Minh(i);
                }

                for (i = 0; i < 24; i++)
                {
                    GhoQuyen[i] = "0";
                }
                // Page numbering runs last, over TongHopMucKe.
                PhanTachChuaCoTrtheMDSD();
            }
        }
        
        void PhanTachChuaCoTrtheMDSD()
        {
            // Assigns TrangTongHop per volume, with h restarting at 1. For each DoiTuongSuDung,
            // the distinct page/sheet groups are numbered 32 to a page, and each type then moves
            // on to a fresh page.
            int i = 0;
            strSql = "Select Distinct QuyenSo From TongHopMucKe ";
            oLIS.ConnectDB(strSql);
            int j = 0, k, h, z;
            int Quyen = 0;
            if (oLIS.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oLIS.oDataSet.Tables[0];
                Quyen = dt.Rows.Count;
                string[] GhoQuyen = new string[Quyen];
                foreach (DataRow aRow in dt.Rows)
                {
                    GhoQuyen[i] = aRow["QuyenSo"].ToString();
                    i++;
                }
                dt.Dispose();

                
                // One list of types, taken across all volumes, is reused for every volume.
                strSql = "Select Distinct DoiTuongSuDung From TongHopMucKe ";
                oLIS.ConnectDB(strSql);
                k = 0;
                i = 0;
                if (oLIS.oDataSet.Tables.Count > 0)
                {
                    dt = oLIS.oDataSet.Tables[0];
                    k = dt.Rows.Count;
                    string[] GhoDTSD = new string[k];
                    foreach (DataRow aRow in dt.Rows)
                    {
                        GhoDTSD[i] = aRow["DoiTuongSuDung"].ToString();
                        i++;
                    }
                    dt.Dispose();
                    for (j = 0; j < Quyen; j++)
                    {

                        h = 1;
                        i = 0;
                        for (i = 0; i < k; i++)
                        {
                            strSql = "SELECT QuyenSo, TrangSo, ToBanDo, DoiTuongSuDung";
                            // There is no ORDER BY, so the order of groups, and with it which
                            // groups share a summary page, follows whatever order the database
                            // returns.
                            strSql = strSql + " FROM TongHopMucKe  Where DoiTuongSuDung = '" + GhoDTSD[i].Replace("'", "''") + "'" ;
                            strSql = strSql + " and QuyenSo = " + GhoQuyen[j] + "";
                            strSql = strSql + "  Group by QuyenSo, TrangSo, ToBanDo, DoiTuongSuDung ";
                            oLIS.ConnectDB(strSql);
                            if (oLIS.oDataSet.Tables.Count > 0)
                            {
                                z = 1;
                                int ktra = 0;
                                dt = oLIS.oDataSet.Tables[0];

                                // TachTrang is set to 1 on every group of this volume and type
                                // when there are more than 32 groups, and 0 otherwise.
                                if (dt.Rows.Count > 32)
                                {
                                    ktra = 1;
                                }
                                else
                                {
                                    ktra = 0;
                                }


                                foreach (DataRow aRow in dt.Rows)
                                {
                                    strSql = "Update  TongHopMucKe set TrangTongHop = " + h + ", TachTrang = " + ktra + "";
                                    strSql = strSql + " Where QuyenSo = " + aRow["QuyenSo"].ToString() + "";
                                    strSql = strSql + " and TrangSo = " + aRow["TrangSo"].ToString() + "";
                                    strSql = strSql + " and ToBanDo = " + aRow["ToBanDo"].ToString() + "";
                                    strSql = strSql + " and DoiTuongSuDung = '" + aRow["DoiTuongSuDung"].ToString().Replace("'", "''") + "'";

                                    oLIS.DoSQL(strSql);
                                    // Example: with 40 groups, the first 32 get h 1 and the other
                                    // 8 get h 2, and the increment after the loop makes the next
                                    // type start at 3.
                                    z = z + 1;
                                    if (z > 32)
                                    {
                                        z = 1;
                                        h = h + 1;
                                    }
                                    // intCount is a form-level counter shared with
                                    // Cập_Nhật_Thuyết_Minh, so the bar's wrap point spans both
                                    // methods.
                                    intCount = intCount + 1;
                                    if (intCount > 100)
                                    {
                                        intCount = 0;
                                        prbCuoiTrang.Value = 0;
                                    }
                                    prbCuoiTrang.PerformStep();

                                }
                                // The next type always starts on a new summary page.
                                h = h + 1;
                                dt.Dispose();
                            }
                        }
                    }
                }

            }
            
        }

        void Cập_Nhật_Thuyết_Minh(int ChuoiCot)
        {
            // For header column m{ChuoiCot}, sums Dien_Tich of the SoMucKe rows whose MDSuDung
            // equals that slot's code in their volume's header row. The sums are grouped by sheet,
            // page, volume, land-use code and Ma_DTSD.
            strSql = "SELECT SH_BD, TrangMucKe, a.QuyenSoMucKe, Sum(Dien_Tich) As DienTich, MDSuDung, Ma_DTSD ";
            strSql += " FROM SoMucKe AS a, TieuDeTongHopMucKe AS b";
            strSql = strSql + " Where a.QuyenSoMucKe = B.QuyenSoMucKe and MDSuDung <> '' And MDSuDung = m" + ChuoiCot + "";
            strSql = strSql + " GROUP BY SH_BD, TrangMucKe, a.QuyenSoMucKe, MDSuDung, Ma_DTSD , m" + ChuoiCot;            
            oLIS.ConnectDB(strSql);
            if (oLIS.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oLIS.oDataSet.Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    // Example: if volume 2's m3 holds some code, the TongHopMucKe row for sheet 5,
                    // page 7, volume 2 and the matching DoiTuongSuDung gets those parcels' area
                    // sum in c3. When no row matches, nothing is created.
                    strSql = "Update TongHopMucKe Set  c" + ChuoiCot + " = " + row["Dientich"].ToString();
                    strSql = strSql + " Where ToBanDo = " + row["SH_BD"].ToString() +" and TrangSo = " + row["TrangMucKe"].ToString();
                    strSql = strSql + " and QuyenSo = " + row["QuyenSoMucKe"].ToString();
                    strSql = strSql + " and DoiTuongSuDung = '"+ row["Ma_DTSD"].ToString().Replace("'", "''") +"'";
                    oLIS.DoSQL(strSql);
                    intCount = intCount + 1;
                    if (intCount > 100)
                    {
                        intCount = 0;
                        prbCuoiTrang.Value = 0;
                    }
                    prbCuoiTrang.PerformStep();
                }
            }
        }

       
      
    }

}
