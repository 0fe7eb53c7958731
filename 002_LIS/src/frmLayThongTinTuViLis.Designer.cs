#region

using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;
using LIS.Components;
using System.Data;
using System.Globalization;

#endregion
namespace LIS
{
    public partial class frmLayThongTinTuViLis : System.Windows.Forms.Form
    {
        LIS.Components.ProcessData oDT => proDataMain;
        string sCon = "";
        SqlConnection SQLConn;
        LIS.Components.ProcessData oData => proDataMain;
        string strConn;
        DataTable _tableInfo;

        System.Windows.Forms.ProgressBar pBar;
        #region Subs

        private void CapNhatHuyenXa()
        {

            strsql = "Delete from Tinh Where Ma_Tinh = '28'";
            bool OK = oDT.DoSQL(strsql);

            strsql = "Delete from Huyen Where Ma_Tinh = '28'";
            OK = oDT.DoSQL(strsql);

            string MaTinh = "";
            string MaHuyen = "";
            string TenHuyen = "";

            strsql = " select MaTinh, tenTinh, MaHuyen, TenHuyen  ";
            strsql += " from Tinh a, Huyen b Where a.TinhID = b.TinhID  order by a.TinhID, maHuyen ";
            FillDataSet(strsql);
            if (oData.oDataSet.Tables.Count > 0)
            {
                _tableInfo = oData.oDataSet.Tables[0];
                if (_tableInfo.Rows.Count > 0)
                {
                    foreach (DataRow dRow in _tableInfo.Rows)
                    {

                        MaTinh = dRow["MaTinh"].ToString().Trim();
                        MaHuyen = dRow["maHuyen"].ToString().Trim();
                        TenHuyen = dRow["tenHuyen"].ToString().Trim().Replace("Huyện", "").Replace("Thị xã", "").Replace("Thành phố", "").Replace("huyện", "").Replace("thị xã", "").Replace("thành phố", "");
                        TenHuyen = TenHuyen.Replace("Quận", "").Replace("quận", "");
                        if (MaTinh.Length < 2) MaTinh = "0" + MaTinh;
                        if (MaHuyen.Length < 3)
                        {
                            if (MaHuyen.Length < 2)
                            {
                                MaHuyen = "00" + MaHuyen;
                            }
                            else
                            {
                                MaHuyen = "0" + MaHuyen;
                            }
                        }
                        TenHuyen = TenHuyen.Trim().Replace("'", "''");
                        MaTinh = MaTinh.Replace("'", "''");
                        MaHuyen = MaHuyen.Replace("'", "''");

                        strsql = "Update Huyen set Ma_Tinh = '" + MaTinh + "' Where Ma_Huyen = '" + MaHuyen + "'";
                        OK = oDT.DoSQL(strsql);

                        strsql = "Insert into Huyen(Ma_Tinh, Ma_Huyen, Ten_Huyen) ";
                        strsql = strsql + " Values('" + MaTinh + "','" + MaHuyen + "','" + TenHuyen + "')";

                        OK = oDT.DoSQL(strsql);
                        if (pBar.Value < 100)
                        {
                            pBar.Value = pBar.Value + 1;
                        }
                        else
                        {
                            pBar.Value = 0;
                        }
                    }
                }
            }


            string MaXa;

            MaTinh = "";
            MaHuyen = "";
            MaXa = "";
            string TenXa = "";

            strsql = " select MaHuyen, tenHuyen, MaXa, TenXa  ";
            strsql += " from Xa a, Huyen b, Tinh c Where a.HuyenId = b.HuyenID and c.TinhID = b.TinhID ";
            strsql += " order by c.TinhID,TenHuyen, TenXa  desc ";

            FillDataSet(strsql);
            if (oData.oDataSet.Tables.Count > 0)
            {
                _tableInfo = oData.oDataSet.Tables[0];
                if (_tableInfo.Rows.Count > 0)
                {
                    foreach (DataRow dRow in _tableInfo.Rows)
                    {

                        MaHuyen = dRow["maHuyen"].ToString().Trim();
                        MaXa = dRow["MaXa"].ToString().Trim();
                        TenXa = dRow["tenXa"].ToString().Trim().Replace("Xã", "").Replace("xã", "").Replace("Thị trấn", "").Replace("thị trấn", "");
                        TenXa = TenXa.Replace("Thị Trấn", "");
                        TenXa = TenXa.Replace("Phường", "").Replace("phường", "");

                        if (MaHuyen.Length < 3)
                        {
                            if (MaHuyen.Length < 2)
                            {
                                MaHuyen = "00" + MaHuyen;
                            }
                            else
                            {
                                MaHuyen = "0" + MaHuyen;
                            }
                        }
                        if (MaXa.Length < 5)
                        {
                            if (MaXa.Length < 4)
                            {
                                if (MaXa.Length < 3)
                                {
                                    if (MaXa.Length < 2)
                                    {
                                        MaXa = "0000" + MaXa;
                                    }
                                    else
                                    {
                                        MaXa = "000" + MaXa;
                                    }
                                }
                                else
                                {
                                    MaXa = "00" + MaXa;
                                }
                            }
                            else
                            {
                                MaXa = "0" + MaXa;
                            }
                        }
                        TenXa = TenXa.Trim().Replace("'", "''");
                        MaHuyen = MaHuyen.Replace("'", "''");
                        MaXa = MaXa.Replace("'", "''");

                        strsql = "Update Xa set Ma_Huyen = '" + MaHuyen + "' Where Ma_Xa = '" + MaXa + "'";
                        OK = oDT.DoSQL(strsql);

                        strsql = "Insert into Xa(Ma_Huyen, Ma_Xa, CAP_HC,CapHanhChinhID,Ten_Xa) ";
                        strsql = strsql + " Values('" + MaHuyen + "','" + MaXa + "'";
                        strsql += ", 'X·', 1 ";
                        strsql = strsql + " ,'" + TenXa + "')";

                        OK = oDT.DoSQL(strsql);
                        if (pBar.Value < 100)
                        {
                            pBar.Value = pBar.Value + 1;
                        }
                        else
                        {
                            pBar.Value = 0;
                        }
                    }
                }
            }
            System.Windows.Forms.DialogResult dlr;
            dlr = System.Windows.Forms.MessageBox.Show("Đã cập nhật xong các xã", GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

        }
        private void GopChuSuDung()
        {

            string SQL;

            int i;
            int iLoopCounter = 0;
            string[] MA_CSD, SO_CMND, TEN_CSD, HO_CSD, ChuHo;
            int[] DN;

            SQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, ChuHo, DN  From CHUSD  Where So_CMND <> \" \" and So_CMND is not null ";
            SQL += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ;";

            oDT.ConnectDB(SQL);
            if (oDT.oDataSet.Tables.Count > 0)
            {
                DataTable dtbSrc = oDT.oDataSet.Tables[0];
                int rowCount = dtbSrc.Rows.Count;
                MA_CSD = new string[rowCount];
                SO_CMND = new string[rowCount];
                TEN_CSD = new string[rowCount];
                HO_CSD = new string[rowCount];
                ChuHo = new string[rowCount];
                DN = new int[rowCount];
                i = 0;
                while (i < rowCount)
                {
                    DataRow Row = dtbSrc.Rows[i];
                    MA_CSD[i] = Row["MA_CSD"].ToString().Trim();
                    TEN_CSD[i] = Row["TEN_CSD"].ToString().Trim();
                    HO_CSD[i] = Row["HO_CSD"].ToString().Trim();
                    ChuHo[i] = Row["ChuHo"].ToString().Trim();
                    if (Row["SO_CMND"].ToString() != "")
                    {
                        SO_CMND[i] = Row["SO_CMND"].ToString().Trim();
                    }
                    else
                    {
                        SO_CMND[i] = "0";
                    }
                    if (Convert.ToBoolean(Row["DN"].ToString()) == false)
                    {
                        DN[i] = 0;
                    }
                    else
                    {
                        DN[i] = 1;
                    }
                    i++;
                }
                dtbSrc.Dispose();
                oDT.oDataSet.Dispose();
                string maXa = GlobalDefining.strMaXa == null ? "" : GlobalDefining.strMaXa.Replace("'", "''");
                for (i = 0; i < rowCount; i++)
                {
                    if (SO_CMND[i] != "0")
                    {
                        SQL = "SELECT a.MA_CSD From CHUSD a, THUADAT b ";
                        SQL = SQL + " Where  a.Ma_CSD = b.MA_CSD  and  Trim(Ten_CSD) = '" + TEN_CSD[i].Replace("'", "''") + "'";
                        SQL = SQL + "   and ABS(DN) =  " + DN[i] + "";
                        SQL = SQL + " and a.Ma_Xa = '" + maXa + "'   ";
                        SQL = SQL + " and Trim(SO_CMND) = '" + SO_CMND[i].Replace("'", "''") + "'";
                        SQL = SQL + " and ChuHo = " + ChuHoLiteral(ChuHo[i]) + "";
                        SQL += " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.MA_CSD ";


                        oDT.ConnectDB(SQL);
                        if (oDT.oDataSet.Tables.Count > 0)
                        {
                            DataTable dtbRecords = oDT.oDataSet.Tables[0];
                            for (int iCount = 0; iCount < dtbRecords.Rows.Count; iCount++)
                            {
                                DataRow row = dtbRecords.Rows[iCount];
                                SQL = " Update THUADAT Set ";
                                SQL = SQL + " MA_CSD = '" + MA_CSD[i].Replace("'", "''") + "'";
                                SQL = SQL + "   Where MA_CSD = '" + row["MA_CSD"].ToString().Replace("'", "''") + "' and Ma_Xa = '" + maXa + "'";

                                oDT.DoSQL(SQL);
                                iLoopCounter++;
                                if (iLoopCounter > 1000)
                                {
                                    iLoopCounter = 0;
                                    pBar.Value = 0;
                                }
                                pBar.PerformStep();

                            }
                        }
                    }
                }

            }
            SQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
            SQL += " ( Select MA_CSD From  THUADAT   ";
            SQL += "   Group by MA_CSD)";
            oDT.DoSQL(SQL);
            oDT.CloseDB();
            pBar.Value = 0;

        }
        private static string ChuHoLiteral(string value)
        {
            bool b;
            long n;
            if (bool.TryParse(value, out b)) return b ? "True" : "False";
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return n.ToString(CultureInfo.InvariantCulture);
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
        private void cmdThucHien_Click(object sender, System.EventArgs e)
        {
            pBar.Visible = true;
            strConn = GetConnectionString();
            SQLConn = new SqlConnection(strConn);
            SQLConn.Open();
            if (txtMaXa.Text != "")
            {
                sCon = GetXaCondition(txtMaXa.Text);
            }
            else
            {
                sCon = GetXaCondition(GlobalDefining.strMaXa);
            }

            ChuyenHoSoQuet();
            System.Windows.Forms.DialogResult dlr;
            dlr = System.Windows.Forms.MessageBox.Show("Đã chuyển xong dữ liệu hồ sơ quét từ ViLIS sang MELLAZA. \n Cảm ơn bạn đã sử dụng phần mềm MELLAZA. ", GlobalDefining.messCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            SQLConn.Close();
            oDT.oConnect.Close();
            pBar.Visible = false;


        }



        #endregion


        #region Dispose


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
