/*
 * Builds the forest and tree part of an SQL UPDATE for one parcel from the form's fields. It also
 * gathers details for up to six parcels selected in a list view, querying the database once per
 * parcel, and adds a fixed set of typed report columns to the shared DataTable oDT. The first two
 * methods both write the shared strSQL field, so after any call it holds only the last statement
 * built. HienThiThongTinTach reads oData.oDataSet straight after each oData.ConnectDB call.
 * TaoTable must run only once on a table that lacks these columns, because
 * DataColumnCollection.Add throws DuplicateNameException for a name already present.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Returns the UPDATE text and leaves it in strSQL, but does not run it. Each text box
        /// becomes a quoted literal with its single quotes doubled, or the bare keyword null when
        /// its trimmed text is empty. Each checkbox becomes 1 or 0.
        /// </summary>
        string UpdateRungCayForThua()
        {
            // Only this first SET clause has no leading comma, and every later clause begins with
            // one. Both branches below therefore always emit DienTichCoRung, which keeps the comma
            // list well formed.
            strSQL = "Update ThuaDat Set ";
            if (txtDienTichDatRung.Text.Trim() != "")
            {
                // Example: the typed text 12'5 is written as '12''5'. Area values go in as quoted
                // text, so any conversion to the column's type happens on the database side.
                strSQL = strSQL + "  DienTichCoRung = '" + txtDienTichDatRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                // An unquoted null clears the column instead of storing an empty string.
                strSQL = strSQL + "  DienTichCoRung = null ";
            }
            if (txtDienTichRungChung.Text.Trim() != "")
            {
                strSQL = strSQL + ",  DienTichRungChung = '" + txtDienTichRungChung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  DienTichRungChung = null ";
            }
            if (txtDienTichRungRieng.Text.Trim() != "")
            {
                strSQL = strSQL + ",  DienTichRungRieng = '" + txtDienTichRungRieng.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  DienTichRungRieng = null ";
            }
            if (txtThoiHanRung.Text.Trim() != "")
            {
                strSQL = strSQL + ",  ThoiHanSoHuuRung = '" + txtThoiHanRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  ThoiHanSoHuuRung = null ";
            }
            if (txtChuongTrinhThucHiepRung.Text.Trim() != "")
            {
                strSQL = strSQL + ",  MSTrangThaiRung = '" + txtChuongTrinhThucHiepRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  MSTrangThaiRung = null ";
            }
            if (txtHoSoGiaoRung.Text.Trim() != "")
            {
                strSQL = strSQL + ",  HoSoGiaoRung = '" + txtHoSoGiaoRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  HoSoGiaoRung = null ";
            }
            if (txtNguonVonRung.Text.Trim() != "")
            {
                strSQL = strSQL + ",  NguonVonTrongRung = '" + txtNguonVonRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  NguonVonTrongRung = null ";
            }
            if (txtThongTinRungTrenGCNCu.Text.Trim() != "")
            {
                strSQL = strSQL + ",  ThongTinRungTrenGCNCu = '" + txtThongTinRungTrenGCNCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  ThongTinRungTrenGCNCu = null ";
            }
            if (txtThongTinRungCoThayDoi.Text.Trim() != "")
            {
                strSQL = strSQL + ",  ThongTinRungCoThayDoi = '" + txtThongTinRungCoThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  ThongTinRungCoThayDoi = null ";
            }
            // Checkbox columns are always written, so an unchecked box sets the flag to 0 rather
            // than leaving the stored value unchanged.
            if (chkChuyenDoiMucDichRung.Checked)
            {
                strSQL = strSQL + ",  TuTrongRung = 1 ";
            }
            else
            {
                strSQL = strSQL + ",  TuTrongRung = 0 ";
            }
            // The mapping is as written here: chkNhanChuyenQuyenRung sets NhaNuocGiaoKTT, and
            // chkCoRung below sets NhanChuyenQuyen.
            if (chkNhanChuyenQuyenRung.Checked)
            {
                strSQL = strSQL + ",  NhaNuocGiaoKTT = 1 ";
            }
            else
            {
                strSQL = strSQL + ",  NhaNuocGiaoKTT = 0 ";
            }
            if (chkCoRung.Checked)
            {
                strSQL = strSQL + ",  NhanChuyenQuyen = 1 ";
            }
            else
            {
                strSQL = strSQL + ",  NhanChuyenQuyen = 0 ";
            }
            if (txtDienTichCay.Text.Trim() != "")
            {
                strSQL = strSQL + ",  DienTichCoCay = '" + txtDienTichCay.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  DienTichCoCay = null ";
            }
            if (txtLoaiCay.Text.Trim() != "")
            {
                strSQL = strSQL + ",  LoaiCayGanVoiDat = '" + txtLoaiCay.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  LoaiCayGanVoiDat = null ";
            }
            if (txtThoiGianTaoLapCay.Text.Trim() != "")
            {
                strSQL = strSQL + ",  NguonGocTaoLapCay = '" + txtThoiGianTaoLapCay.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  NguonGocTaoLapCay = null ";
            }
            if (txtThongTinCayTrenGCNCu.Text.Trim() != "")
            {
                strSQL = strSQL + ",  ThongTinCayTrenGCNCu = '" + txtThongTinCayTrenGCNCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  ThongTinCayTrenGCNCu = null ";
            }
            if (txtThongTinCayCoThayDoi.Text.Trim() != "")
            {
                strSQL = strSQL + ",  ThongTinCayCoThayDoi = '" + txtThongTinCayCoThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  ThongTinCayCoThayDoi = null ";
            }
            // The commune code comes from GlobalDefining.strMaXa and is quoted. The sheet and
            // parcel numbers are inserted unquoted, so txtSoTo and txtSoThua must hold numeric
            // text for the statement to parse. An empty box leaves nothing after the equals sign.
            strSQL = strSQL + "  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + txtSoTo.Text.Trim() + " and Ma_Thua = " + txtSoThua.Text.Trim();
            return strSQL;
        }

        /// <summary>
        /// Fills a 6 by 7 grid, one row per selected list item. Column 0 holds the sheet, 1 the
        /// parcel, 2 Dia_Danh, 3 Dien_Tich, 4 Ma_MDSD, 5 the term and 6 NguonGoc. Parameter i picks
        /// the term source: 0 reads Th_Han, and any other value reads HanSuDung.
        /// </summary>
        void HienThiThongTinTach(int i)
        {
            string[,] strThuaTach = new string[6, 7];
            double dblDienTichTach = 0.0;
            string str = "";
            string str2 = "";
            int num = 0;
            // Pre-filling with empty strings means that unfilled slots, for unselected positions
            // or parcels with no row, read as "" rather than null.
            for (int k = 0; k < 6; k++)
            {
                for (int j = 0; j < 7; j++)
                {
                    strThuaTach[k, j] = "";
                }
            }
            int num3 = 0;
            // num3 counts selected items only, and the loop stops at the sixth because the grid
            // has six rows.
            for (int m = 0; m < lstChonServer.Items.Count; m++)
            {
                if (lstChonServer.Items[m].Selected)
                {
                    if (num3 >= 6)
                    {
                        break;
                    }
                    // The list view's first two subitems are taken as the sheet and parcel
                    // numbers, which are then spliced unquoted into the query below.
                    strThuaTach[num3, 0] = lstChonServer.Items[m].SubItems[0].Text;
                    strThuaTach[num3, 1] = lstChonServer.Items[m].SubItems[1].Text;
                    if (num3 > 0)
                    {
                        // The first item is added without a separator. Example: selections (3, 12)
                        // and (3, 15) give str2 "3, 3" and str "12, 15".
                        str2 = str2 + ", " + strThuaTach[num3, 0];
                    }
                    else
                    {
                        str2 = str2 + strThuaTach[num3, 0];
                    }
                    if (num3 > 0)
                    {
                        str = str + ", " + strThuaTach[num3, 1];
                    }
                    else
                    {
                        str = str + strThuaTach[num3, 1];
                    }
                    strSQL = "Select Ma_MDSD, Dia_Danh, Dien_Tich, Th_Han, HanSuDung, NguonGoc    From ThuaDat a, LoaiDat b  ";
                    // The inner join on the land-use code means a parcel is returned only if its
                    // Ma_MDSD matches a LoaiDat.MDSuDung row. Otherwise the parcel's detail slots
                    // stay empty.
                    strSQL = strSQL + " Where  a.Ma_MDSD = b.MDSuDung ";
                    strSQL = strSQL + " and SH_BD = " + strThuaTach[num3, 0] + " and Ma_Thua = " + strThuaTach[num3, 1];
                    if (num3 < 6)
                    {
                        oData.ConnectDB(strSQL);
                        if ((oData.oDataSet.Tables.Count > 0))
                        {
                            // num goes up whenever the query returns at least one table, even an
                            // empty one. It therefore counts queries answered, not parcels found.
                            num = num + 1;
                            DataTable tbl = oData.oDataSet.Tables[0];
                            if (tbl.Rows.Count > 0)
                            {
                                DataRow r = tbl.Rows[0];
                                strThuaTach[num3, 2] = r["Dia_Danh"].ToString();
                                strThuaTach[num3, 3] = r["Dien_Tich"].ToString();
                                // Areas are summed through double.Parse under the current culture.
                                // A NULL Dien_Tich gives "" from ToString, and double.Parse then
                                // throws FormatException, which ends the method.
                                dblDienTichTach = dblDienTichTach + double.Parse(strThuaTach[num3, 3]);
                                strThuaTach[num3, 4] = r["Ma_MDSD"].ToString();
                                if (i == 0)
                                {
                                    strThuaTach[num3, 5] = r["Th_Han"].ToString();
                                }
                                else
                                {
                                    strThuaTach[num3, 5] = r["HanSuDung"].ToString();
                                }
                                strThuaTach[num3, 6] = r["NguonGoc"].ToString();
                            }
                        }
                    }
                    num3 = num3 + 1;
                }
            }
            // The count num goes in parentheses after the parcel list, for example "12, 15 (2
            // ...)".
            str = str + " (" + num + " thöa)";
            string str3 = "";
            // The prefix comes from the two checkboxes. Both checked gives "Hộ ông", only chkNam
            // gives "Hộ bà", only chkNu gives "Ông", and neither gives "Bà".
            if (chkNam.Checked)
            {
                if (chkNu.Checked)
                {
                    str3 = "Hộ ông";
                }
                else
                {
                    str3 = "Hộ bà";
                }
            }
            else
            {
                if (chkNu.Checked)
                {
                    str3 = "Ông";
                }
                else
                {
                    str3 = "Bà";
                }
            }
            // The prefix, txtEmCD and txtHoVaTen are joined with two spaces and then one space.
            str3 = str3 + "  " + txtEmCD.Text + " " + txtHoVaTen.Text;
        }

        /// <summary>
        /// Adds 61 columns to oDT, 11 typed double and the rest string. Calling it again on the
        /// same table throws on the first repeated name, "MaCSD".
        /// </summary>
        void TaoTable()
        {
            // DataTable is a reference type, so tbrv and oDT are the same object and the columns
            // land on the shared field. The DataColumn locals are not read again within this
            // method.
            DataTable tbrv = oDT;
            DataColumn mdaColumn = tbrv.Columns.Add("MaCSD", Type.GetType("System.String"));
            DataColumn mdaColumn2 = tbrv.Columns.Add("MaXa", Type.GetType("System.String"));
            DataColumn tieude1Column = tbrv.Columns.Add("TieuDeHoTen1", Type.GetType("System.String"));
            DataColumn hoten1Column = tbrv.Columns.Add("HoTen1", Type.GetType("System.String"));
            DataColumn thongtin1Column = tbrv.Columns.Add("ThongTinChu1", Type.GetType("System.String"));
            DataColumn tieude2Column = tbrv.Columns.Add("TieuDeHoTen2", Type.GetType("System.String"));
            DataColumn hoten2Column = tbrv.Columns.Add("HoTen2", Type.GetType("System.String"));
            DataColumn thongtin2Column = tbrv.Columns.Add("ThongTinChu2", Type.GetType("System.String"));
            DataColumn hoKhau = tbrv.Columns.Add("HoKhau", Type.GetType("System.String"));
            DataColumn dchi1Column = tbrv.Columns.Add("DiaChi1", Type.GetType("System.String"));
            DataColumn dchi2Column = tbrv.Columns.Add("DiaChi2", Type.GetType("System.String"));
            DataColumn tENTCColumn = tbrv.Columns.Add("TENTC", Type.GetType("System.String"));
            DataColumn toBanDoColumn = tbrv.Columns.Add("ToBanDo", Type.GetType("System.String"));
            DataColumn thuaSoColumn = tbrv.Columns.Add("ThuaSo", Type.GetType("System.String"));
            // Double columns accept only numeric values or DBNull. Putting text such as "" into
            // DienTich through a DataRow raises an error, so callers must convert or use
            // DBNull.Value.
            DataColumn dienTichColumn = tbrv.Columns.Add("DienTich", Type.GetType("System.Double"));
            DataColumn dienTichThoColumn = tbrv.Columns.Add("DienTichTho", Type.GetType("System.Double"));
            DataColumn dTSuDungRiengColumn = tbrv.Columns.Add("DTSuDungRieng", Type.GetType("System.Double"));
            DataColumn dTSuDungChungColumn = tbrv.Columns.Add("DTSuDungChung", Type.GetType("System.Double"));
            DataColumn diaChiDatColumn = tbrv.Columns.Add("DiaChiDat", Type.GetType("System.String"));
            DataColumn mDSuDungColumn = tbrv.Columns.Add("MDSuDung", Type.GetType("System.String"));
            DataColumn hanCheQSDColumn = tbrv.Columns.Add("HanCheQSD", Type.GetType("System.String"));
            DataColumn hanSuDungColumn = tbrv.Columns.Add("HanSuDung", Type.GetType("System.String"));
            DataColumn nguonGocColumn = tbrv.Columns.Add("NguonGoc", Type.GetType("System.String"));
            DataColumn tOCuColumn = tbrv.Columns.Add("ToCu", Type.GetType("System.String"));
            DataColumn tHUACuColumn = tbrv.Columns.Add("ThuaCu", Type.GetType("System.String"));
            // DienTichCu and DienTichThoCu follow the same double rule as the current-area columns
            // above.
            DataColumn dienTichCuColumn = tbrv.Columns.Add("DienTichCu", Type.GetType("System.Double"));
            DataColumn dienTichThoCuColumn = tbrv.Columns.Add("DienTichThoCu", Type.GetType("System.Double"));
            DataColumn mDSDCuColumn = tbrv.Columns.Add("MDSDCu", Type.GetType("System.String"));
            DataColumn soPhatHanhCuColumn = tbrv.Columns.Add("SoPhatHanhCu", Type.GetType("System.String"));
            DataColumn soVaoSoGCNCuColumn = tbrv.Columns.Add("SoVaoSoGCNCu", Type.GetType("System.String"));
            DataColumn cOQuanCapCuColumn = tbrv.Columns.Add("CoQuanCapCu", Type.GetType("System.String"));
            DataColumn nGAYCapCuColumn = tbrv.Columns.Add("NgayCapCu", Type.GetType("System.String"));
            DataColumn hanSuDungCuColumn = tbrv.Columns.Add("HanSuDungCu", Type.GetType("System.String"));
            DataColumn tENCONGTRINHColumn = tbrv.Columns.Add("TenCongTrinh", Type.GetType("System.String"));
            DataColumn dIACHINHAColumn = tbrv.Columns.Add("DiaChiNha", Type.GetType("System.String"));
            // The three building-area columns are double as well. The building's other details are
            // kept as strings, including SoTang and NamHTXayDung.
            DataColumn dTXAYDUNGColumn = tbrv.Columns.Add("DTXayDung", Type.GetType("System.Double"));
            DataColumn dTSOHUUCHUNGColumn = tbrv.Columns.Add("DTSoHuuChung", Type.GetType("System.Double"));
            DataColumn dTSOHUURIENGColumn = tbrv.Columns.Add("DTSoHuuRieng", Type.GetType("System.Double"));
            DataColumn kETCAUColumn = tbrv.Columns.Add("KetCau", Type.GetType("System.String"));
            DataColumn cAPHANGColumn = tbrv.Columns.Add("CapHang", Type.GetType("System.String"));
            DataColumn sOTANGColumn = tbrv.Columns.Add("SoTang", Type.GetType("System.String"));
            DataColumn nAMHTXAYDUNGColumn = tbrv.Columns.Add("NamHTXayDung", Type.GetType("System.String"));
            DataColumn tHOIHANSOHUUColumn = tbrv.Columns.Add("ThoiHanSoHuu", Type.GetType("System.String"));
            // DienTichCoRung is double here, although UpdateRungCayForThua writes it to the
            // database as quoted text. Values loaded from there need conversion before they are
            // placed in this column.
            DataColumn dIENTICHCORUNGColumn = tbrv.Columns.Add("DienTichCoRung", Type.GetType("System.Double"));
            DataColumn nGUONVONTRONGRUNGColumn = tbrv.Columns.Add("NguonVonTrongRung", Type.GetType("System.String"));
            // TuTrongRung, NhanChuyenQuyen and NhaNuocGiaoKTT are string columns here, while the
            // UPDATE writes them as the numbers 1 and 0. A row copied into them carries the flag
            // as text.
            DataColumn tUTRONGRUNGColumn = tbrv.Columns.Add("TuTrongRung", Type.GetType("System.String"));
            DataColumn nHANCHUYENQUYENColumn = tbrv.Columns.Add("NhanChuyenQuyen", Type.GetType("System.String"));
            DataColumn nHANUOCGIAOKTTColumn = tbrv.Columns.Add("NhaNuocGiaoKTT", Type.GetType("System.String"));
            DataColumn tHONGTINRUNGTRENGCNCUColumn = tbrv.Columns.Add("ThongTinRungTrenGCNCu", Type.GetType("System.String"));
            DataColumn tHONGTINRUNGCOTHAYDOIColumn = tbrv.Columns.Add("ThongTinRungCoThayDoi", Type.GetType("System.String"));
            // DienTichCoCay is the table's only other double column after DienTichCoRung. The
            // remaining tree fields match UpdateRungCayForThua's tree columns by name and hold
            // text.
            DataColumn dIENTICHCOCAYColumn = tbrv.Columns.Add("DienTichCoCay", Type.GetType("System.Double"));
            DataColumn lOAICAYGANVOIDATColumn = tbrv.Columns.Add("LoaiCayGanVoiDat", Type.GetType("System.String"));
            DataColumn nGUONGOCTAOLAPCAYColumn = tbrv.Columns.Add("NguonGocTaoLapCay", Type.GetType("System.String"));
            DataColumn tHONGTINCAYTRENGCNCUColumn = tbrv.Columns.Add("ThongTinCayTrenGCNCu", Type.GetType("System.String"));
            DataColumn tHONGTINCAYCOTHAYDOIColumn = tbrv.Columns.Add("ThongTinCayCoThayDoi", Type.GetType("System.String"));
            DataColumn lyDoColumn = tbrv.Columns.Add("LyDo", Type.GetType("System.String"));
            DataColumn gIAYTOKEMTHEOColumn = tbrv.Columns.Add("GiayToKemTheo", Type.GetType("System.String"));
            // The commune, district and province name columns are strings, and all the columns
            // after DienTichCoCay are typed string as well.
            DataColumn tENXAColumn = tbrv.Columns.Add("TenXa", Type.GetType("System.String"));
            DataColumn tENHUYENColumn = tbrv.Columns.Add("TenHuyen", Type.GetType("System.String"));
            DataColumn tENTINHColumn = tbrv.Columns.Add("TenTinh", Type.GetType("System.String"));
            DataColumn nGUOIDANGKYColumn = tbrv.Columns.Add("NguoiDangKy", Type.GetType("System.String"));
        }
    }
}
