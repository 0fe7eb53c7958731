using System;
using System.Data;
using System.Data.OleDb;
using LIS.Components;

namespace UpdateDatabase
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the land-use rows of MucDichSuDung back into their parcels in ThuaDat. The codes of a
        /// parcel's rows are joined with '+' into Ma_MDSD, residential first (e.g. "ONT+CLN"); the area of
        /// the ONT/ODT row of a parcel with several uses becomes DienTichTho, and the other use's detail,
        /// term and origin go to MDSDChiTiet, HanSuDung and NguonGocTat.
        /// </summary>
        private void CapNhatBangMDSD2ThuaDat()
        {
            str = "SELECT MSXa, SoHieuToBanDo, SoThuTuThua, MucDichSuDung, DienTich, MucDichSuDungChiTiet, HanSuDung, NguonGoc ";
            str += " from MucDichSuDung Where MucDichSuDung is not null ";
            str += " order by MSXa, SoHieuToBanDo, SoThuTuThua, MucDichSuDung desc ";
            prd.ConnectDB(str);
            if (prd.oDataSet.Tables.Count > 0)
            {
                DataTable table = prd.oDataSet.Tables[0];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    DataRow khac = row;
                    string maMDSD = row["MucDichSuDung"].ToString().Trim();
                    double dienTichTho = 0;
                    // The following rows of the same parcel join its code; with several uses the
                    // ONT/ODT row gives the residential area and the other row the details.
                    while (i + 1 < table.Rows.Count
                        && table.Rows[i + 1]["MSXa"].ToString() == row["MSXa"].ToString()
                        && table.Rows[i + 1]["SoHieuToBanDo"].ToString() == row["SoHieuToBanDo"].ToString()
                        && table.Rows[i + 1]["SoThuTuThua"].ToString() == row["SoThuTuThua"].ToString())
                    {
                        i++;
                        maMDSD += "+" + table.Rows[i]["MucDichSuDung"].ToString().Trim();
                        foreach (DataRow r in new DataRow[] { khac, table.Rows[i] })
                        {
                            if (r["MucDichSuDung"].ToString().Trim() == "ONT" || r["MucDichSuDung"].ToString().Trim() == "ODT")
                                double.TryParse(r["DienTich"].ToString(), out dienTichTho);
                            else
                                khac = r;
                        }
                    }

                    OleDbConnection cn = new OleDbConnection(GlobalDefining.sConn);
                    cn.Open();
                    OleDbCommand cm = new OleDbCommand("Update ThuaDat set Ma_MDSD = ?, DienTichTho = ?, MDSDChiTiet = ?, HanSuDung = ?, NguonGocTat = ? Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?", cn);
                    cm.Parameters.AddWithValue("?", maMDSD);
                    cm.Parameters.AddWithValue("?", dienTichTho);
                    cm.Parameters.AddWithValue("?", khac["MucDichSuDungChiTiet"]);
                    cm.Parameters.AddWithValue("?", khac["HanSuDung"]);
                    cm.Parameters.AddWithValue("?", khac["NguonGoc"]);
                    cm.Parameters.AddWithValue("?", row["MSXa"]);
                    cm.Parameters.AddWithValue("?", row["SoHieuToBanDo"]);
                    cm.Parameters.AddWithValue("?", row["SoThuTuThua"]);
                    try
                    {
                        cm.ExecuteNonQuery();
                    }
                    catch (OleDbException)
                    {
                    }
                    cn.Close();

                    if (prbar.Value > 99)
                    {
                        prbar.Value = 0;
                    }
                    else
                    {
                        prbar.PerformStep();
                    }
                }
                table.Dispose();
            }
        }
    }
}
