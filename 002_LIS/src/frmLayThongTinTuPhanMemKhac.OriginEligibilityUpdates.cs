/*
 * Copies land-use origin and Excel data into the commune's ThuaDat parcel rows, with one button
 * handler per kind of transfer. Each handler builds SQL text, mostly in the shared _str field, and
 * runs it through procdata.DoSQL, limiting every write to the commune in GlobalDefining.strMaXa.
 * The Excel handlers read rows from dataTableMSSV, and they run only after a sheet has been
 * previewed so that dataGridView1 has a DataSource. Sheet and parcel numbers pass through
 * TryFormatSqlNumber before they are placed unquoted into WHERE clauses or VALUES lists.
 */
using LIS.Components;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Turns a cell value into a numeric SQL literal that is formatted the same way under any
        /// culture, so it can be concatenated unquoted. Null and DBNull convert to an empty string
        /// and fail. Examples: " 7 " gives "7", "12.50" gives "12.50", and "7,5" fails because
        /// Float allows no thousands separator and the invariant decimal point is '.'.
        /// </summary>
        private static bool TryFormatSqlNumber(object value, out string literal)
        {
            decimal number;
            if (decimal.TryParse(Convert.ToString(value).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                literal = number.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            literal = null;
            return false;
        }

        /// <summary>
        /// Fills ThuaDat.NguonGocDon from the NG_SD field of W_Don, matching each W_Don row to a
        /// parcel by its TO_BD_CT and SO_THUA_CT numbers within the current commune.
        /// </summary>
        private void butNguonGocDon_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            // Adds the column on every click, and the handler carries on whatever DoSQL returns.
            _str = "alter table ThuaDat ADD COLUMN NguonGocDon Memo";
            procdata.DoSQL(_str);
            // Joining HOSO on map sheet and parcel image keeps only W_Don rows that have a
            // matching record, and the filter drops rows whose NG_SD is a single space or null.
            _str = "select b.* from HOSO a, W_Don b Where a.TO_Anh  = b.To_Anh and a.Thua_Anh = b.Thua_Anh" +
                    " and NG_SD <> \" \"  and NG_SD is not null";
            this.ConnectMDB(_str);
            if (oDataSetMDB.Tables.Count > 0)
            {
                // The rows are read from the first table that ConnectMDB left in oDataSetMDB; if
                // there is no table, nothing is updated and the completion message still shows.
                _datable = oDataSetMDB.Tables[0];
                foreach (DataRow dr in _datable.Rows)
                {
                    _str = "Update ThuaDat set ";
                    
                    //Nguon gốc đơn
                    if (dr["NG_SD"].ToString().Trim() != string.Empty)
                    {
                        // Doubling single quotes keeps text such as O'Neil from ending the SQL
                        // string literal.
                        _str += " NguonGocDon = '" + dr["NG_SD"].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        _str += " NguonGocDon = null ";
                    } 
                    string soTo, soThua;
                    // A row whose sheet or parcel number does not parse is skipped, so no UPDATE
                    // without a WHERE clause is ever run.
                    if (TryFormatSqlNumber(dr["TO_BD_CT"], out soTo) && TryFormatSqlNumber(dr["SO_THUA_CT"], out soThua))
                    {
                        _str += " Where SH_BD = " + soTo + " and Ma_Thua = " + soThua + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        
                        procdata.DoSQL(_str);
                    }
                    // The bar counts up to 100 and then restarts at 0, so it shows activity rather
                    // than a share of the rows done.
                    if (progressBar1.Value < 100)
                        progressBar1.Value++;
                    else
                        progressBar1.Value = 0;
                }
            }
            progressBar1.Visible = false;
            System.Windows.Forms.DialogResult kq = MessageBox.Show("Đã cập nhật xong thông tin nguồn gốc từ phần mềm Tiền Giang vào Mellaza !", GlobalDefining.messCaption);
            return;
        }

        /// <summary>
        /// Marks as eligible for a certificate exactly the commune's parcels that are listed in the
        /// previewed Excel sheet.
        /// </summary>
        private void btPhanBoSung_Click(object sender, EventArgs e)
        {
            if (dataGridView1.DataSource != null)
            {
                progressBar1.Visible = true;
                int k = 0;
                // Clearing the flag for the whole commune before the loop means parcels absent
                // from the sheet end up false; running the steps in the other order would reset
                // every flag.
                _str = "UPDATE  ThuaDat SET DuDieuKienCapGiay = false WHERE Ma_Xa ='" + GlobalDefining.strMaXa + "'";
                procdata.DoSQL(_str);
                foreach (DataRow dr in dataTableMSSV.Rows)
                {
                    
                    _str = "Update ThuaDat Set ";
                    _str += " DuDieuKienCapGiay =  true ";
                    string soTo, soThua;
                    // Columns 4 and 5 hold the map sheet and parcel numbers; if either does not
                    // parse, that parcel keeps the false set above.
                    if (TryFormatSqlNumber(dr[4], out soTo) && TryFormatSqlNumber(dr[5], out soThua))
                    {
                        _str += " Where SH_BD = " + soTo + " and Ma_Thua = " + soThua;
                        _str += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        bool result = procdata.DoSQL(_str);
                    }
                    if(progressBar1.Value < 100)
                        progressBar1.Value++;
                    else
                        progressBar1.Value = 0;
                    k++;
                }
                System.Windows.Forms.DialogResult kq = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                // The bar is reset here so the next import starts from 0.
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            else
            {
                System.Windows.Forms.DialogResult kq = MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
            return;
        }

        /// <summary>
        /// Rebuilds the commune's ThuaDat rows from the previewed sheet, inserting one parcel per
        /// sheet row with the eligibility flag set to true.
        /// </summary>
        private void btSaveTo_Click(object sender, EventArgs e)
        {
            if (dataGridView1.DataSource != null)
            {
                progressBar1.Visible = true;
                int k = 0;
                int i = 0;
                // Both tables are emptied for the commune, so this import replaces its existing
                // data and does not merge with it.
                _str = "DELETE * FROM  CHUSD Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                procdata.DoSQL(_str);
                _str = "DELETE * FROM  thuadat Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                procdata.DoSQL(_str);
                foreach (DataRow dr in dataTableMSSV.Rows)
                {
                    // i goes up before the row is validated, so a skipped row still uses up a
                    // Ma_CSD number and the stored numbers can have gaps.
                    i++;
                    string sqlInsert = "Insert into ThuaDat(Ma_Xa, Ma_CSD, SH_BD, Ma_Thua,  ";
                    sqlInsert += " LoaiDon, DuDieuKienCapGiay )";
                    // Ma_CSD receives the 1-based row counter as quoted text.
                    sqlInsert += " Values( '" + GlobalDefining.strMaXa + "', '" + i + "'";
                    // Stays true only while every non-blank numeric cell in the row parses.
                    bool hopLe = true;
                    string giaTri;
                    if (dr[4].ToString().Trim() != "")
                    {
                        hopLe &= TryFormatSqlNumber(dr[4], out giaTri);
                        sqlInsert += ", " + giaTri;
                    }
                    else
                    {
                        // A blank sheet number is stored as 0 instead of making the row invalid.
                        sqlInsert += ", 0 ";
                    }
                    if (dr[5].ToString().Trim() != "")
                    {
                        hopLe &= TryFormatSqlNumber(dr[5], out giaTri);
                        sqlInsert += ", " + giaTri;
                    }
                    else
                    {
                        sqlInsert += ", 0 ";
                    }
                    // Column 10 supplies LoaiDon.
                    if (dr[10].ToString().Trim() != "")
                    {
                        hopLe &= TryFormatSqlNumber(dr[10], out giaTri);
                        sqlInsert += ", " + giaTri;
                    }
                    else
                    {
                        sqlInsert += ", 0 ";
                    }
                    sqlInsert += ", true ) ";
                    // A row with any unparsable non-blank cell is left out entirely. For example,
                    // cells "12", "", "3" give Values('<commune>', '1', 12, 0 , 3, true ), while
                    // "12", "x", "3" gives no insert.
                    if (hopLe)
                    {
                        bool result = procdata.DoSQL(sqlInsert);
                    }

                    if (progressBar1.Value < 100)
                        progressBar1.Value++;
                    else
                        progressBar1.Value = 0;
                    k++;
                }
                System.Windows.Forms.DialogResult kq = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            else
            {
                MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
            return;
        }

        /// <summary>
        /// Writes the former building fields from the previewed sheet into ThuaDat and records rows
        /// for map comparison in SoSanhDuLieuBanDo.
        /// </summary>
        private void btnSapNhap_Click(object sender, EventArgs e)
        {
            if (dataGridView1.DataSource != null)
            {
                progressBar1.Visible = true;
                int k = 0;
                // Former building fields are cleared on the commune's parcels first, so parcels missing from
                // the sheet do not keep old values.
                _str = "Update thuadat set DienTichXayDungCu = null, DienTichSanCu = null, TenCongTrinhCu = null, ThoiHanSoHuuCu = null, HinhThucSoHuuChungCu = null, KetCauCu = null Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                procdata.DoSQL(_str);
                // Issued on every click, and its DoSQL result is ignored. MSSoSanh is an
                // autonumber, so the INSERT below leaves it out.
                _str = "CREATE TABLE  SoSanhDuLieuBanDo (MSSoSanh COUNTER,ToBanDo int,ThuaSo int, DienTich float,HoVaTenCSD text(250),MaMDSD text(100),Ma_Xa text(20),LoaiDuLieu text(50))";
                procdata.DoSQL(_str);
                // Removing the commune's earlier comparison rows means the table holds only this
                // import's rows for the commune.
                _str = "Delete From SoSanhDuLieuBanDo Where Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                procdata.DoSQL(_str);
                foreach (DataRow dr in dataTableMSSV.Rows)
                {
                   
                    _str = "Update ThuaDat Set ";
                    if (dr[1].ToString().Trim() != "")
                    {
                        // The three values are written as quoted text taken from columns 1, 2 and
                        // 3; a blank cell becomes null.
                        _str += " DienTichXayDungCu = '" + dr[1].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        _str += " DienTichXayDungCu = null ";
                    }
                    if (dr[2].ToString().Trim() != "")
                    {
                        _str += ", DienTichSanCu = '" + dr[2].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        _str += ", DienTichSanCu = null ";
                    }
                    if (dr[3].ToString().Trim() != "")
                    {
                        _str += ", HinhThucSoHuuChungCu = '" + dr[3].ToString().Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        _str += ", HinhThucSoHuuChungCu = null ";
                    }

                    string soTo, soThua;
                    // The UPDATE runs only when columns 1 and 2 both parse as numbers, which then
                    // select the parcel by SH_BD and Ma_Thua.
                    if (TryFormatSqlNumber(dr[1], out soTo) && TryFormatSqlNumber(dr[2], out soThua))
                    {
                        _str += " Where SH_BD = " + soTo + " and Ma_Thua = " + soThua;
                        _str += " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                        bool result = procdata.DoSQL(_str);
                    }

                    //chuyen vao bang doi chieu ban do
                    if (this.chkSoSanhVaChuyenVaoBD(dr[1].ToString().Trim(), dr[2].ToString().Trim()) == false)
                    {
                        // Runs for rows where chkSoSanhVaChuyenVaoBD returns false, given the
                        // trimmed text of columns 1 and 2. Those columns go into ToBanDo and
                        // ThuaSo, and column 3 goes into DienTich, each as quoted text or null.
                        _str = " INSERT INTO SoSanhDuLieuBanDo(Ma_Xa, ToBanDo,  ThuaSo, DienTich, LoaiDuLieu)";
                        _str += " Values( '" + GlobalDefining.strMaXa + "'";
                        if (dr[1].ToString().Trim() != "")
                        {
                            _str += ",'" + dr[1].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            _str += ", null ";
                        }
                        if (dr[2].ToString().Trim() != "")
                        {
                            _str += ",'" + dr[2].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            _str += ", null ";
                        }
                        if (dr[3].ToString().Trim() != string.Empty)
                        {
                            _str += ",'" + dr[3].ToString().Trim().Replace("'", "''") + "' ";
                        }
                        else
                        {
                            _str += ", null ";
                        }
                        // The 'DL EXCEL' tag marks rows that came from the sheet; HoVaTenCSD and
                        // MaMDSD are not supplied and stay empty.
                        _str += ",  'DL EXCEL')";
                        procdata.DoSQL(_str);
                    }

                    if (progressBar1.Value < 100)
                        progressBar1.Value++;
                    else
                        progressBar1.Value = 0;
                    k++;
                }
                // The message shows once the loop ends, whether or not each row's DoSQL call
                // succeeded.
                System.Windows.Forms.DialogResult kq = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel !");
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            else
            {
                System.Windows.Forms.DialogResult kq = MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
            return;
        }
    }
}
