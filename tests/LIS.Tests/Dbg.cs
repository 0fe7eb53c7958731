namespace LIS.Tests { public class Dbg { [Xunit.Fact] public void D() { TestDb.Copy(); LIS.Components.GlobalDefining.strMaXa="99999";
 TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, So_CMND, Gioi_Tinh, DN, ChuHo) Values ('99999', '1', 'Nguyễn Thị', 'An', '1', '123', True, False, True)");
 var p = new LIS.Components.ProcessData(); p.ConnectDB(" SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, NGAY_CAP, ChuHo, DN  From CHUSD  Where So_CMND <> \" \" and So_CMND is not null  ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ;");
 string s = p.oDataSet.Tables.Count + ":";
 if (p.oDataSet.Tables.Count > 0) { var t = p.oDataSet.Tables[0]; s += t.Rows.Count + ":"; foreach (System.Data.DataColumn c in t.Columns) s += c.ColumnName + "=" + (t.Rows.Count > 0 ? t.Rows[0][c] + "/" + c.DataType.Name : "") + ","; }
 throw new System.Exception(s); } } }
