/*
 * Cleans up owner addresses and parcel land-type codes for the current commune
 * (GlobalDefining.strMaXa). The address handler reads every CHUSD row, strips the district suffix
 * from DIA_CHI and moves the text into Dia_danho (plus SoNha when there is a house number), or
 * else takes an address from c10.GetDIA_CHITT. It then rebuilds the commune's Dia_Danh list from
 * the distinct Dia_DanhO values, with DD_ID 10 kept for "Xâm canh". The parcel handler rewrites a
 * fixed set of Ma_LD codes in ThuaDat. Both handlers share the sql, p and prbCapNhatChu fields and
 * read each query's result from p.oDataSet.Tables[0].
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;
namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {        
        /// <summary>
        /// Rewrites each owner's address fields row by row, then rebuilds Dia_Danh from the
        /// rewritten values, so the Dia_Danh step depends on the updates made in the first loop.
        /// </summary>
        private void btnLayThongTinChuSDDiaChi_Click(object sender, EventArgs e)
        {
            prbCapNhatChu.Visible = true;
            String sChuoiHuyen = "";
            String DiaChi1 = "";
            String DiaChi2 = "";
            String DiaChiTT = "";
            String sSoNha = "";
            String DiaChi = "";
            sChuoiHuyen = lbChuoiHuyen.Text;
            // The district text gets a leading ", " and a trailing ".", so it only matches as an
            // ending segment. For example, label text "H" gives ", H.".
            sChuoiHuyen = ", " + sChuoiHuyen + ".";
            sql = "SELECT * from chusd where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            p.ConnectDB(sql);
            if (p.oDataSet.Tables.Count > 0)
            {
                DataTable tbThuadat = p.oDataSet.Tables[0];

                if (tbThuadat.Rows.Count > 0)
                {
                    foreach (DataRow r in tbThuadat.Rows)
                    {
                        if (r["DIA_CHI"].ToString().Trim() != string.Empty)
                        {
                            DiaChi1 = r["DIA_CHI"].ToString().Trim();
                            // Addresses without the district suffix are left unchanged in CHUSD.
                            if (DiaChi1.IndexOf(sChuoiHuyen) != -1)
                            {
                                // Replace removes every occurrence of the suffix, not just the
                                // last one. For example, "12, Ap 3, H." becomes "12, Ap 3".
                                DiaChi1 = DiaChi1.Replace(sChuoiHuyen, "").Trim();
                                DiaChi2 = "";
                                if (DiaChi1.Contains(','))
                                {
                                    // The count of 2 splits only at the first comma. For example,
                                    // "12, Ap 3, To 5" gives SoNha "12" and Dia_danho "Ap 3, To
                                    // 5".
                                    String[] sDiaChi = DiaChi1.Split(new char[] { ',' }, 2);
                                    sSoNha = sDiaChi[0].ToString().Trim();
                                    DiaChi = sDiaChi[1].ToString().Trim();

                                    sql = "Update chusd set ";
                                    sql = sql + " Dia_danho = '" + DiaChi.Replace("'", "''") + "',DIA_CHI= null, SoNha = '" + sSoNha.Replace("'", "''") + "' ";
                                    sql = sql + " Where Ma_CSD = '" + r["Ma_CSD"].ToString().Replace("'", "''") + "' And Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                                    bool b = p.DoSQL(sql);
                                }
                                else
                                {
                                    // With no comma, the whole remaining text goes to Dia_danho
                                    // and SoNha is left as it was.
                                    sql = "Update chusd set ";
                                    sql = sql + " Dia_danho = '" + DiaChi1.Replace("'", "''") + "',DIA_CHI= null ";
                                    sql = sql + " Where Ma_CSD = '" + r["Ma_CSD"].ToString().Replace("'", "''") + "' And Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                                    bool b = p.DoSQL(sql);
                                }
                            }
                            else
                            {
                                DiaChi2 = "Xâm canh";
                            }
                           
                        }
                        else
                        {
                            DiaChiTT = "";
                            // A blank DIA_CHI falls back to the address that c10 finds for this
                            // owner code on the open connection.
                            DiaChiTT = c10.GetDIA_CHITT(p.oConnect, r["Ma_CSD"].ToString());
                            if (DiaChiTT != "")
                            {
                                sql = "Update chusd set ";
                                sql = sql + " Dia_danho = '" + DiaChiTT.Replace("'", "''") + "',DIA_CHI= null ";
                                sql = sql + " Where Ma_CSD = '" + r["Ma_CSD"].ToString().Replace("'", "''") + "' And Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                                bool b = p.DoSQL(sql);
                            }
                            else
                            {
                                // With neither source giving an address, both fields are cleared,
                                // so this owner adds nothing to the Dia_Danh rebuild below.
                                sql = "Update chusd set ";
                                sql += " Dia_danho = null,DIA_CHI= null ";
                                sql = sql + " Where Ma_CSD = '" + r["Ma_CSD"].ToString().Replace("'", "''") + "' And Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                                bool b = p.DoSQL(sql);
                            }
                        }


                        // The bar counts up to 100 and then restarts at 0, so it shows activity
                        // rather than overall progress.
                        if (prbCapNhatChu.Value < 100)
                        {
                            prbCapNhatChu.Value++;
                        }
                        else
                        {
                            prbCapNhatChu.Value = 0;
                        }
                    }
                }
                tbThuadat.Dispose();

                // The commune's place-name list is dropped and rebuilt, so this run replaces it
                // and does not merge with it.
                sql = "Delete from Dia_Danh Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                p.DoSQL(sql);

                // Group by gives one row per distinct non-null Dia_DanhO, and Order by numbers
                // them alphabetically.
                sql = "Select Dia_DanhO From ChuSD Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                sql += " and Dia_danhO is not null Group by Dia_danhO Order by Dia_DanhO ";
                p.ConnectDB(sql);

                
                if (p.oDataSet.Tables.Count > 0)
                {
                    DataTable tbDiaDanh = p.oDataSet.Tables[0];
                    // DD_ID numbering starts at 1 on every run.
                    i_DIADANH_ID = 1;

                    foreach (DataRow r in tbDiaDanh.Rows)
                    {
                        // The value 10 is skipped because it is kept for "Xâm canh". For example,
                        // the ninth name gets 9 and the tenth gets 11.
                        if (i_DIADANH_ID == 10)
                            i_DIADANH_ID++;
                        sql = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                        // A "Xâm canh" row is inserted with the fixed id 10 rather than the
                        // counter value. The counter still advances afterwards, which leaves a
                        // gap.
                        if (r["Dia_DanhO"].ToString() == "Xâm canh")
                        {
                                sql = sql + " '" + r["Dia_DanhO"].ToString() + "', '10')";
                        }
                         else
                        {
                            if (r["Dia_DanhO"].ToString().Trim() != "")
                            {
                                //Load du lieu vao Dia_Danh
                                sql = sql + " '" + r["Dia_DanhO"].ToString().Trim().Replace("'", "''") + "', '" + i_DIADANH_ID + "')";
                            }
                        }
                        p.DoSQL(sql);
                        i_DIADANH_ID++;

                        if (prbCapNhatChu.Value < 100)
                        {
                            prbCapNhatChu.Value++;
                        }
                        else
                        {
                            prbCapNhatChu.Value = 0;
                        }
                    }
                    tbDiaDanh.Dispose();
                    // "Xâm canh" is inserted with id 10 after the loop, whatever names the loop
                    // found.
                    sql = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                    sql += " 'Xâm canh', '10')";
                    p.DoSQL(sql);

                }

                prbCapNhatChu.Visible = false;
                MessageBox.Show("Đã Cập nhật xong dữ liệu MELLAZA!", GlobalDefining.messCaption);
            }
        }      
        /// <summary>
        /// Remaps certain Ma_LD codes on the commune's parcels to other codes. Codes that are not
        /// listed keep their value.
        /// </summary>
        private void btnLayThongTinThua_Click(object sender, EventArgs e)
        {
            prbCapNhatChu.Visible = true;
            String sMaLD = "";
            String sMaLDMois = "";
            // In this SQL the double-quoted " " is a string literal. Only a single-space code is
            // excluded here, and other blank codes are caught by the Trim check below.
            sql = "SELECT * from thuadat where Ma_LD is not null and Ma_LD <> \" \" and Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
            p.ConnectDB(sql);
            if (p.oDataSet.Tables.Count > 0)
            {
                DataTable tbThuadat = p.oDataSet.Tables[0];
                if (tbThuadat.Rows.Count > 0)
                {
                    foreach (DataRow r in tbThuadat.Rows)
                    {
                        if (r["Ma_LD"].ToString().Trim() != string.Empty)
                        {
                            sMaLD = r["Ma_LD"].ToString().Trim();
                            sMaLDMois = "";
                            // Codes 18 to 21 become 17, and 6 becomes 5. Each four-digit code is a
                            // two-digit code followed by "53" and maps the same way, so "1853"
                            // becomes "1753".
                            switch (sMaLD)
                            {
                                case "18":
                                    sMaLDMois = "17";
                                    break;
                                case "19":
                                    sMaLDMois = "17";
                                    break;
                                case "20":
                                    sMaLDMois = "17";
                                    break;
                                case "21":
                                    sMaLDMois = "17";
                                    break;
                                case "6":
                                    sMaLDMois = "5";
                                    break;
                                case "1853":
                                    sMaLDMois = "1753";
                                    break;
                                case "1953":
                                    sMaLDMois = "1753";
                                    break;
                                case "2053":
                                    sMaLDMois = "1753";
                                    break;
                                case "2153":
                                    sMaLDMois = "1753";
                                    break;
                            }
                            if (sMaLDMois != "")
                            {
                                sql = "Update thuadat set ";
                                sql = sql + " Ma_LD = '" + sMaLDMois + "'";
                                // The key joins the owner code, sheet and parcel numbers and the
                                // commune. SH_BD and Ma_Thua are written unquoted as numbers.
                                sql = sql + " Where Ma_CSD = '" + r["Ma_CSD"].ToString().Replace("'", "''") + "' and SH_BD = " + r["SH_BD"].ToString() + " and Ma_Thua = " + r["Ma_Thua"].ToString() + " And Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                                bool b = p.DoSQL(sql);
                            }

                        }

                        // Every fetched row ticks the bar, including rows whose code is not
                        // changed.
                        if (prbCapNhatChu.Value < 100)
                        {
                            prbCapNhatChu.Value++;
                        }
                        else
                        {
                            prbCapNhatChu.Value = 0;
                        }
                    }
                }
                tbThuadat.Dispose();
                prbCapNhatChu.Visible = false;
                MessageBox.Show("Đã Cập nhật xong dữ liệu MELLAZA!", GlobalDefining.messCaption);
            }
        }
    }
}
