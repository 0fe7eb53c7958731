/*
 * Exports parcel records of the current commune (GlobalDefining.strMaXa) by querying through
 * oProcessDB and passing each result to writeTextGML or write1TextGML. tinhItemGML handles every
 * parcel linked to a person found in giaoDichBaoDam, one call per row. tinhItemGMLTheoSTT can
 * narrow the query to a map sheet and parcel range, and merges parcels that share a DonDangKyID
 * into one write1TextGML call. Both reuse the form's strQuery and dtKetQua fields, step
 * prbThucHien per row, reset it to 0 at the end and return how many items they passed on. XayDung
 * only writes fixed header lines into a file and shows a notice.
 */
namespace LIS
{
    using LIS.Components;
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmGMLXML : Form
    {
        /// <summary>
        /// Writes fixed header lines to a file in the commune's folder under the application
        /// start-up folder, then shows a message box; no data rows are written.
        /// </summary>
        private void XayDung(string fileName)
        {
            string path = Application.StartupPath + @"\" + GlobalDefining.strMaXa + "\\" + fileName;
            // StreamWriter creates or overwrites the file, and the commune folder must already
            // exist or the constructor throws.
            StreamWriter writer = new StreamWriter(path);
            writer.WriteLine("<gLIS>");
            writer.WriteLine("<xs:schema id = 'gLIS' xmlns = '' xmlns:xs = 'http://www.w3.org/2001/XMLSchema' xmlns:msdata = 'urn:schemas-microsoft-com:xml-msdata'>");
            writer.WriteLine("<xs:element name = 'gLIS' msdata:IsDataSet = 'true' msdata:UseCurrentLocale = 'true'>");
            writer.WriteLine("<xs:complexType>");
            writer.WriteLine("<xs:choice minOccurs = '0' maxOccurs = 'unbounded'>");
            writer.WriteLine("</gLIS>");
            writer.Close();
            DialogResult result = MessageBox.Show("Đang xây dựng, vui lòng xem ở phiên bản phần mềm CheckData mới !", "CheckData thông báo");
        }

        /// <summary>
        /// Calls writeTextGML once per returned parcel row and returns the number of rows handled,
        /// 0 when the query returns no table.
        /// </summary>
        private int tinhItemGML()
        {
            int i = 0;
            strQuery = " select c.ThuaDatID, c.DienTich, c.DienTichPhapLy, soHieuToBanDoCu, soThuTuThuaCu, ";
            strQuery += " c.DiaChi, inSoLieuCu, SoHieuToBanDo, SoThuTuThua ";
            // The comma joins with giaoDichBaoDam keep only people who appear there as
            // NguoiGiaoDichID, and only rows whose trangThai is 1 in the other three tables.
            strQuery += " from Nguoi a, Thuadat c, DangKyThua b,  giaoDichBaoDam d  ";
            strQuery += " Where a.NguoiID = b.NguoiID and c.ThuaDatID = b.ThuaDatID  ";
            // Apostrophes are doubled so the commune code stays inside the SQL string literal; a
            // null code is sent as an empty string.
            strQuery += "    and c.XaID = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' ";
            strQuery += " and a.NguoiID = d.NguoiGiaoDichID ";
            strQuery += " and a.NguoiID = b.NguoiID and c.ThuaDatID = b.ThuaDatID  ";
            strQuery += " and  a.trangThai = 1 and c.trangThai = 1  and b.trangThai = 1  ";
            // Grouping on every selected column collapses duplicates made by the joins, e.g. a
            // person with three giaoDichBaoDam rows would otherwise yield the same parcel three
            // times.
            strQuery += " Group by c.ThuaDatID, c.DienTich, c.DienTichPhapLy, soHieuToBanDoCu, soThuTuThuaCu ";
            strQuery += ",  c.DiaChi, inSoLieuCu, SoHieuToBanDo, SoThuTuThua ";
            strQuery += " order by SoHieuToBanDo, SoThuTuThua ";
            oProcessDB.ConnectDB(strQuery);
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                this.dtKetQua = oProcessDB.oDataSet.Tables[0];
                foreach (DataRow row in this.dtKetQua.Rows)
                {
                    writeTextGML(row["ThuaDatID"].ToString(), row["SoHieuToBanDo"].ToString().Trim(), row["SoThuTuThua"].ToString().Trim(), row["SoHieuToBanDoCu"].ToString().Trim(), row["soThuTuThuaCu"].ToString().Trim(), row["DienTich"].ToString(), row["DienTichPhapLy"].ToString(), row["diaChi"].ToString().Trim(), row["inSoLieuCu"].ToString());
                    i++;
                    // Starting from 0, the bar counts up to 100 and then wraps to 0, so with 150
                    // rows it reaches 100 at row 100, restarts and ends at 49 before being cleared
                    // below.
                    if (this.prbThucHien.Value < 100)
                        this.prbThucHien.Value++;
                    else
                        this.prbThucHien.Value = 0;
                }
            }
            this.prbThucHien.Value = 0;
            return i;
        }

        /// <summary>
        /// Returns the number of registration groups, not rows. The numeric arguments are used only
        /// when the matching text boxes are non-blank: without sheet text there is no sheet or
        /// parcel filter; a sheet with only a from-parcel gives an exact parcel; both bounds give
        /// an inclusive range; a to-parcel alone adds no parcel filter.
        /// </summary>
        private int tinhItemGMLTheoSTT(int soHieuToBanDO, int soThuTuThua1, int soThuTuThua2)
        {
            int i = 0;
            strQuery = " select c.ThuaDatID, c.DienTich, c.DienTichPhapLy, soHieuToBanDoCu, soThuTuThuaCu, ";
            strQuery += " c.DiaChi, inSoLieuCu, SoHieuToBanDo, SoThuTuThua, DonDangKyID ";
            strQuery += " from Nguoi a, Thuadat c, DangKyThua b ";
            strQuery += " Where a.NguoiID = b.NguoiID and c.ThuaDatID = b.ThuaDatID  ";
            strQuery += "    and c.XaID = '" + (GlobalDefining.strMaXa ?? "").Replace("'", "''") + "' ";
            if (txtSoTo.Text.Trim() != "")
            {
                strQuery = strQuery + " and SoHieuToBanDo = " + soHieuToBanDO;
                if ((txtTuThua.Text.Trim() != "") && (txtDenThua.Text.Trim() == ""))
                    strQuery = strQuery + " and SoThuTuThua = " + soThuTuThua1;
                else if ((txtTuThua.Text.Trim() != "") && (txtDenThua.Text.Trim() != ""))
                {
                    strQuery = strQuery + " and ( SoThuTuThua >= " + soThuTuThua1 + " and SoThuTuThua <= " + soThuTuThua2 + ") ";
                }
            }
            strQuery += " and a.NguoiID = b.NguoiID and c.ThuaDatID = b.ThuaDatID  ";
            strQuery += " and  a.trangThai = 1 and c.trangThai = 1  and b.trangThai = 1  ";
            strQuery += " Group by c.ThuaDatID, c.DienTich, c.DienTichPhapLy, soHieuToBanDoCu, soThuTuThuaCu ";
            strQuery += ", b.DonDangKyID,  c.DiaChi, inSoLieuCu, SoHieuToBanDo, SoThuTuThua ";
            // Sorting by DonDangKyID first puts all parcels of one registration next to each
            // other, which the grouping loop below relies on.
            strQuery += " order by b.DonDangKyID desc, SoHieuToBanDo, SoThuTuThua ";
            oProcessDB.ConnectDB(this.strQuery);
            if (this.oProcessDB.oDataSet.Tables.Count > 0)
            {
                dtKetQua = this.oProcessDB.oDataSet.Tables[0];
                // a holds the previous row's DonDangKyID, and the other variables hold that row's
                // fields until its group is written.
                string a, sohieuToBanDo, soThuTuThua, sohieuToBanDoOld, soThuTuThuaOld, dienTich, dienTichPhapLy, diaChi, thuaDatID, inSoLieuCu;
                a = ""; string sohieuToBanDoList;
                sohieuToBanDoList = "";
                sohieuToBanDo = "";
                soThuTuThua = "";
                sohieuToBanDoOld = "";
                soThuTuThuaOld = "";
                dienTich = "";
                dienTichPhapLy = "";
                diaChi = "";
                thuaDatID = "";
                inSoLieuCu = "0";
                foreach (DataRow row in this.dtKetQua.Rows)
                {
                    // A row continues the group only when its DonDangKyID equals the held
                    // non-empty one; the held row's sheet-parcel pair is then appended to the list
                    // before being replaced. A blank DonDangKyID never matches, so such rows each
                    // form their own group.
                    if ((a != "") && (a == row["DonDangKyID"].ToString().Trim()))
                    {
                        if (sohieuToBanDoList != "")
                            sohieuToBanDoList = sohieuToBanDoList + "+" + sohieuToBanDo + "-" + soThuTuThua;
                        else
                            sohieuToBanDoList = sohieuToBanDo + "-" + soThuTuThua;
                    }
                    else
                    {
                        // A new group flushes the held one: an empty list means a single parcel,
                        // written with its full details; otherwise the held pair is added and the
                        // whole list is written under the previous DonDangKyID.
                        if (i > 0)
                        {
                            if (sohieuToBanDoList == "")
                            {
                                writeTextGML(thuaDatID, sohieuToBanDo, soThuTuThua, sohieuToBanDoOld, soThuTuThuaOld, dienTich , dienTichPhapLy, diaChi , inSoLieuCu);
                            }
                            else
                            {
                                sohieuToBanDoList = sohieuToBanDoList + "+" + sohieuToBanDo + "-" + soThuTuThua;
                                // For rows D5 (3,10), D5 (3,11), D2 (4,7), reaching D2 sends
                                // "3-10+3-11" for D5 here, then the code after the loop writes
                                // parcel 4-7 alone and 2 is returned.
                                write1TextGML(a,sohieuToBanDoList );
                            }
                        }
                        sohieuToBanDoList = "";
                        sohieuToBanDo = "";
                        soThuTuThua = "";
                        sohieuToBanDoOld = "";
                        soThuTuThuaOld = "";
                        dienTich = "";
                        dienTichPhapLy = "";
                        diaChi = "";
                        thuaDatID = "";
                        inSoLieuCu = "0";
                        i++;
                    }
                    // This assignment comes after the flush so write1TextGML above still receives
                    // the previous group's ID.
                    a = row["DonDangKyID"].ToString().Trim();
                    sohieuToBanDo = row["SoHieuToBanDo"].ToString().Trim();
                    soThuTuThua = row["SoThuTuThua"].ToString().Trim();
                    sohieuToBanDoOld = row["SoHieuToBanDoCu"].ToString().Trim();
                    soThuTuThuaOld = row["SoThuTuThuaCu"].ToString().Trim();
                    dienTich = row["DienTich"].ToString().Trim();
                    dienTichPhapLy = row["DienTichPhapLy"].ToString().Trim();
                    diaChi = row["diaChi"].ToString().Trim();
                    thuaDatID = row["ThuaDatID"].ToString().Trim();
                    inSoLieuCu = row["inSoLieuCu"].ToString().Trim();
                    if (this.prbThucHien.Value < 100)
                        this.prbThucHien.Value++;
                    else
                        this.prbThucHien.Value = 0;
                }
                // After the loop the last group is still held, so it is finished and written here.
                // With an empty table nothing is held, so nothing is written.
                if (sohieuToBanDoList != "")
                    sohieuToBanDoList = sohieuToBanDoList + "+" + sohieuToBanDo + "-" + soThuTuThua;
                // The else below belongs to the inner if, so neither write happens when no row was
                // read.
                if (i > 0)
                if (sohieuToBanDoList == "")
                {
                    writeTextGML(thuaDatID, sohieuToBanDo, soThuTuThua, sohieuToBanDoOld, soThuTuThuaOld, dienTich, dienTichPhapLy, diaChi, inSoLieuCu);
                }
                else
                {
                    write1TextGML(a, sohieuToBanDoList);
                }
            }
            this.prbThucHien.Value = 0;
            return i;
        }
    }
}
