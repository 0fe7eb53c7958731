/*
 * Reads and writes SQLite records for this form through the shared oSqlLite helper. It renumbers
 * and saves rows of the dgDSHoSoQuet grid into Paper, stores the chosen folder in Paperpath, and
 * inserts or updates the HoSo row for the current l_SoHieuToBanDo, l_SoThuTuThua and
 * GlobalDefining.strMaXa. It also looks up codes in LoaiDat and LoaiBienDong. Statements are built
 * by concatenation: text values have single quotes doubled, and numeric keys go through
 * TryGetInteger first. Most helpers overwrite the shared strSQL field, so a statement they build
 * must be used before another helper runs.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SQLite;
using LIS.Components;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Returns one more than the largest integer in column 1 of the grid, so an empty grid
        /// gives 1 and values 3, "x", 7 give 8. Null cells, text that is not a number and negative
        /// values never raise the maximum, and any exception from a cell is swallowed so one bad
        /// row cannot stop the scan.
        /// </summary>
        private Int32 GetMSHoSoQuet()
        {
            Int32 i = 1;

            Int32 iTemp = 0;
            Int32 iMax = 0;
            foreach (DataGridViewRow r in this.dgDSHoSoQuet.Rows)
            {
                try
                {
                    if (r.Cells[1].Value != null)
                    {
                        // A failed parse leaves iTemp at 0, which cannot beat iMax because iMax
                        // starts at 0.
                        Int32.TryParse(r.Cells[1].Value.ToString(), out iTemp);
                        if (iTemp > iMax) iMax = iTemp;
                    }
                }
                catch
                {
                }
            }

            iMax++;

            i = iMax;

            return i;
        }



        /// <summary>
        /// Writes each grid row back to Paper by its MSPaper key in column 9, mapping columns 1 to
        /// 5 onto Num, FileName, FilePath, LoaiGiayTo and LichSu. Each row gets its own DoSQL call.
        /// The confirmation message appears once after the loop, but not when the grid is empty,
        /// because the method returns first.
        /// </summary>
        private void UpdateHoSoQuet()
        {
            if (dgDSHoSoQuet.Rows.Count < 1)
            {
                return;
            }

            foreach (DataGridViewRow r in this.dgDSHoSoQuet.Rows)
            {
                if (r.Cells[9].Value != null)
                {
                    String strMSPaper;
                    // The key must parse as Int64, and only its canonical text is spliced into the
                    // WHERE clause; " 12 " or "+12" becomes "12". Rows with a null or non-numeric
                    // key are skipped without any message.
                    if (!TryGetInteger(r.Cells[9].Value, out strMSPaper))
                    {
                        continue;
                    }
                    strSQL = "Update Paper set ";
                    if (r.Cells[1].Value != null)
                    {
                        String strNum;
                        // A row whose column 1 holds non-numeric text is skipped entirely, not
                        // written with Num = null. Only a null cell produces the null branch
                        // below.
                        if (!TryGetInteger(r.Cells[1].Value, out strNum))
                        {
                            continue;
                        }
                        strSQL = strSQL + " Num = " + strNum;
                    }
                    else
                    {
                        strSQL = strSQL + " Num = null";
                    }
                    if (r.Cells[2].Value != null)
                    {
                        strSQL = strSQL + ", FileName = '" + r.Cells[2].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL = strSQL + ", Filename = null";
                    }
                    if (r.Cells[3].Value != null)
                    {
                        strSQL = strSQL + ", FilePath = '" + r.Cells[3].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL = strSQL + ", FilePath = null";
                    }
                    if (r.Cells[4].Value != null)
                    {
                        strSQL = strSQL + ", LoaiGiayTo = '" + r.Cells[4].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL = strSQL + ", LoaiGiayTo = null";
                    }
                    if (r.Cells[5].Value != null)
                    {
                        bool bKetQua = false;
                        // Boolean.TryParse accepts "true" or "false" in any case; anything else
                        // leaves bKetQua false. The value is then written as the text True or
                        // False.
                        bool bTryParse = Boolean.TryParse(r.Cells[5].Value.ToString(), out bKetQua);

                        strSQL = strSQL + ", LichSu = " + bKetQua.ToString();
                    }
                    else
                    {
                        strSQL = strSQL + ", LichSu = false ";
                    }


                    // The WHERE clause is appended last, after all five SET terms, so the SET list
                    // stays comma-separated.
                    strSQL = strSQL + " Where MSPaper = " + strMSPaper;
                    Boolean flag = oSqlLite.DoSQL(strSQL);
                }
            }

            System.Windows.Forms.DialogResult messResult = MessageBox.Show("Da cap nhat thong tin ho so quet!", GlobalDefining.messCaption);

        }


        /// <summary>
        /// Turns any value into canonical Int64 text by calling ToString and Int64.TryParse,
        /// formatted with the invariant culture so no group separators or culture signs reach the
        /// SQL. For example, "007" gives "7". Null or non-integer input returns false and sets text
        /// to null.
        /// </summary>
        private static bool TryGetInteger(object value, out String text)
        {
            Int64 iValue;
            if (value != null && Int64.TryParse(value.ToString(), out iValue))
            {
                text = iValue.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            text = null;
            return false;
        }


        /// <summary>
        /// Reads MAX(MSHoSoQuet) from HoSoQuet as text. An empty table makes MAX return NULL, whose
        /// DBNull value prints as "", so the result stays "0". Rows holding 4 and 9 give "9".
        /// </summary>
        private String GetMSHoSoQuetMax()
        {
            String strResult = "0";
            strSQL = "SELECT Max(MSHoSoQuet) as maxHoSoQuet from HoSoQuet";

            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                DataTable oTB = oSqlLite.oDataSet.Tables[0];
                if (oTB.Rows.Count > 0)
                {
                    DataRow row = oTB.Rows[0];

                    if (oTB.Rows[0]["maxHoSoQuet"].ToString() != "")
                    {
                        strResult = oTB.Rows[0]["maxHoSoQuet"].ToString();
                    }
                }
                oTB.Dispose();
            }

            return strResult;
        }



        /// <summary>
        /// Finds the MSHoSoQuet of the HoSoQuet row for one map sheet and parcel. If either
        /// argument is not an integer, it returns "" without querying. When several rows match,
        /// only the first row returned is used.
        /// </summary>
        private String GetMSHoSoQuet(String iSoHieuToBanDo, String iSoThuTuThua)
        {
            String strResult = "";
            String strToBanDo;
            String strThuTuThua;
            if (!TryGetInteger(iSoHieuToBanDo, out strToBanDo) || !TryGetInteger(iSoThuTuThua, out strThuTuThua))
            {
                return strResult;
            }
            strSQL = "SELECT MSHoSoQuet from HoSoQuet Where SoHieuToBanDo = " + strToBanDo + " and SoThuTuThua = " + strThuTuThua;

            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                DataTable oTB = oSqlLite.oDataSet.Tables[0];
                if (oTB.Rows.Count > 0)
                {
                    DataRow row = oTB.Rows[0];

                    if (oTB.Rows[0]["MSHoSoQuet"].ToString() != "")
                    {
                        strResult = oTB.Rows[0]["MSHoSoQuet"].ToString();
                    }
                }
                oTB.Dispose();
            }

            return strResult;
        }

        


        /// <summary>
        /// Lets the user choose a folder, then saves it with the subfolder flag for the current
        /// MSXa.
        /// </summary>
        private void btnGetPaperPath_Click(object sender, EventArgs e)
        {
            //Cho chon duong dan
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog.ShowNewFolderButton = false;

            DialogResult result = folderBrowserDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                Int32 iSubFolder = 1;
                if (chkbIncludeSubFolder.Checked == false)
                {
                    iSubFolder = 0;
                    // The global subfolder flag is set as soon as a folder is confirmed, before
                    // the path is checked or saved.
                    GlobalDefining.strSubFolder = "0";
                }
                else
                {
                    iSubFolder = 1;
                    GlobalDefining.strSubFolder = "1";
                }
                String strPath = folderBrowserDialog.SelectedPath;
                txtPaperPath.Text = strPath;

                if (strPath != "")
                {
                    strSQL = "Insert into Paperpath(MSXa, SubFolder, PaperPath) " +
                             "Values('" + GlobalDefining.strMaXa + "', " + iSubFolder + ", '" + strPath.Replace("'", "''") + "')";

                    // The insert is tried first. If DoSQL returns false, for example because
                    // Paperpath already holds a row that rejects it, the same values are written
                    // by an update keyed on MSXa instead.
                    Boolean flag = oSqlLite.DoSQL(strSQL);
                    if (flag == true)
                    {
                        // GlobalDefining.strPaperPath changes only when one of the two statements
                        // succeeds, so a failed save keeps the previous path even though the text
                        // box already shows the new one.
                        GlobalDefining.strPaperPath = strPath;
                    }
                    else
                    {
                        strSQL = "Update Paperpath set PaperPath = '" + strPath.Replace("'", "''") + "', SubFolder =  " + iSubFolder;
                        strSQL = strSQL + " Where MSXa = '" + GlobalDefining.strMaXa + "'";
                        flag = oSqlLite.DoSQL(strSQL);
                        if (flag == true)
                        {
                            GlobalDefining.strPaperPath = strPath;
                        }
                    }
                }   

            }
        }

        private void btnUpdateHoSoQuet_Click(object sender, EventArgs e)
        {
            UpdateHoSoQuet();
        }


        /// <summary>
        /// Keeps the last six characters when the input is longer than six, and returns a single
        /// space unless that tail parses as a non-zero Int64. For example, "AB123456" gives
        /// "123456", while "AB000000" and any input of six characters or fewer give " ".
        /// </summary>
        private String GetSubString(String strTemp)
        {
            String strResult = "";

            if (strTemp.Length > 6)
            {
                strResult = strTemp.Substring(strTemp.Length - 6);

            }
            
            Int64 iTemp = 0;
            Boolean bTemp = Int64.TryParse(strResult, out iTemp);

            if (iTemp == 0) strResult = " ";


            return strResult;
        }

        /// <summary>
        /// Saves the HoSo record for the current parcel and MSXa. It updates the record if a
        /// matching row exists and inserts one otherwise, then reports which outcome happened.
        /// </summary>
        private void btnSaveInfo_Click(object sender, EventArgs e)
        {
            Boolean isExists = false;
            String strTemp = "";
            // This local strSQL hides the shared field only within this method. getUpdateHoSo and
            // getInsertHoSo still write the field, and their returned text is captured in strTemp.
            String strSQL = "Select * from HoSo ";
            strSQL = strSQL + " Where ToBanDo = " + l_SoHieuToBanDo + " and ThuaSo = " + l_SoThuTuThua + " and MSXa = '" + GlobalDefining.strMaXa + "'";
            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                // The lookup result is stored in the form's dt field, replacing whatever it held.
                dt = oSqlLite.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    strTemp = getUpdateHoSo();
                    isExists = true;
                }
            }


            if (!isExists)
            {
                strTemp = getInsertHoSo();
            }
            // A success message is shown only when DoSQL reports success.
            Boolean flag = oSqlLite.DoSQL(strTemp);

            if (!flag)
            {
                System.Windows.Forms.DialogResult messResult = MessageBox.Show("Khong luu duoc ho so!", GlobalDefining.messCaption);
            }
            else if (!isExists)
            {
                System.Windows.Forms.DialogResult messResult = MessageBox.Show("Đã thêm mới hồ sơ!", GlobalDefining.messCaption);
            }
            else
            {
                System.Windows.Forms.DialogResult messResult = MessageBox.Show("Đã cập nhật hồ sơ!", GlobalDefining.messCaption);
            }
        }


        /// <summary>
        /// Builds an UPDATE for the current parcel's HoSo row. Each empty control becomes NULL
        /// rather than an empty string. Only SoBienNhan, NgayBienNhan, LoaiDuong, ViTri, PhamVi,
        /// SoVanBanThue and LoaiHoSo are set, so DotHoSo, NgayHenTra, KhuVuc and MSChuSD keep their
        /// stored values on update.
        /// </summary>
        private String getUpdateHoSo()
        {
            strSQL = "Update HoSo set ";


            if (txtSoBienNhan.Text != "")
            {
                // SoBienNhan is the only term without a leading comma, so it must stay first in
                // the SET list.
                strSQL = strSQL + " SoBienNhan = '" + txtSoBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + " SoBienNhan = null ";
            }


            if (txtNgayBienNhan.Text != "")
            {
                strSQL = strSQL + ", NgayBienNhan = '" + txtNgayBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", NgayBienNhan = null ";
            }

            if (cbLoaiDuong.Text != "")
            {
                strSQL = strSQL + ", LoaiDuong = '" + cbLoaiDuong.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", LoaiDuong = null ";
            }

            if (txtViTri.Text != "")
            {
                strSQL = strSQL + ", ViTri = '" + txtViTri.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", ViTri = null ";
            }

            if (txtPhamVi.Text != "")
            {
                strSQL = strSQL + ", PhamVi = '" + txtPhamVi.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", PhamVi = null ";
            }

            if (txtSoVanBanThue.Text != "")
            {
                strSQL = strSQL + ", SoVanBanThue = '" + txtSoVanBanThue.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", SoVanBanThue = null ";
            }

            if (cbLoaiHoSo.Text != "")
            {
                strSQL = strSQL + ", LoaiHoSo = '" + cbLoaiHoSo.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", LoaiHoSo = null ";
            }


            strSQL = strSQL + " Where ToBanDo = " + l_SoHieuToBanDo + " and ThuaSo = " + l_SoThuTuThua + " and MSXa = '" + GlobalDefining.strMaXa + "'";


            return strSQL;
        }


        /// <summary>
        /// Builds an INSERT whose 14 listed columns are filled by position: the first four values
        /// come from the current MSXa, map sheet, parcel and l_MSChuSD, and the remaining ten are
        /// appended in the column order. Adding or moving a column requires the same change to the
        /// value appends, or values land in the wrong columns. Each empty control becomes NULL.
        /// </summary>
        private String getInsertHoSo()
        {

            strSQL = "Insert into HoSo(MSXa, ToBanDo, ThuaSo, MSChuSD, DotHoSo, SoBienNhan, NgayBienNhan, NgayHenTra, KhuVuc, ViTri, PhamVi, SoVanBanThue, LoaiDuong, LoaiHoSo)  " +
            " Values('" + GlobalDefining.strMaXa + "'" +
            ", " + l_SoHieuToBanDo + ", " + l_SoThuTuThua + ", " + l_MSChuSD.ToString();

            if (txtDotHoSo.Text != "")
            {
                strSQL = strSQL + ", '" + txtDotHoSo.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (txtSoBienNhan.Text != "")
            {
                strSQL = strSQL + ", '" + txtSoBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (txtNgayBienNhan.Text != "")
            {
                strSQL = strSQL + ", '" + txtNgayBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (txtNgayHenTra.Text != "")
            {
                strSQL = strSQL + ", '" + txtNgayHenTra.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (txtKhuVuc.Text != "")
            {
                strSQL = strSQL + ", '" + txtKhuVuc.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (txtViTri.Text != "")
            {
                strSQL = strSQL + ", '" + txtViTri.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (txtPhamVi.Text != "")
            {
                strSQL = strSQL + ", '" + txtPhamVi.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (txtSoVanBanThue.Text != "")
            {
                strSQL = strSQL + ", '" + txtSoVanBanThue.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }

            if (cbLoaiDuong.Text != "")
            {
                strSQL = strSQL + " , '" + cbLoaiDuong.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + " , null ";
            }

            if (cbLoaiHoSo.Text != "")
            {
                strSQL = strSQL + " , '" + cbLoaiHoSo.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + " , null ";
            }

            strSQL = strSQL + ") ";

            return strSQL;
        }


        /// <summary>
        /// When this option becomes checked, it shows the secondary land-use controls and calls
        /// GetSoBienDongMax. The visibility of txtMSLoaiSuDungGCN is what the GCN getters and
        /// Cal_DGTNSD test to decide whether to include the second and third entries. This handler
        /// does not hide the controls again when the option is unchecked.
        /// </summary>
        private void radiobtnCNCapMoi_CheckedChanged(object sender, EventArgs e)
        {
            if ( radiobtnCNCapMoi.Checked)
            {
                txtMSLoaiSuDungGCN.Visible = true;
                lbLoaiSuDungGCN.Visible = true;
                txtDTSD_PLQH.Visible = true;
                txtMSLoaiSuDungGCN.Visible = true;
                lbLoaiSuDungGCN.Visible = true;
                txtDTSD_PLQH.Visible = true;

                GetSoBienDongMax();
            }
        }

        private void radiobtnCNBienDong_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobtnCNBienDong.Checked)
            {
                LoadThongTinBienDong();
            }
        }

        /// <summary>
        /// Copies the selected code into txtLoaiSuDung and fills txtTenLoaiSuDung with that code's
        /// MDSuDungGCN from LoaiDat, then moves focus to the duration field.
        /// </summary>
        private void cbMSLoaiSuDung_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLoaiSuDung.Text = cbMSLoaiSuDung.SelectedValue.ToString();
            txtTenLoaiSuDung.Text = GetMDSudungGCN(txtLoaiSuDung.Text);
            txtThoiHanSuDung.Focus();
        }


        /// <summary>
        /// Returns the trimmed Ten_LD of the first LoaiDat row for the code, or "" when no row
        /// matches.
        /// </summary>
        private String GetTenLoaiDat(String strMDSudung)
        {
            String strRes = "";
            String strSQL = "Select Ten_LD From LoaiDat  Where  MDSuDung = '" + strMDSudung.Replace("'", "''") + "'";
            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                DataTable oTB = oSqlLite.oDataSet.Tables[0];
                if (oTB.Rows.Count > 0)
                {
                    DataRow row = oTB.Rows[0];
                    strRes = row["Ten_LD"].ToString().Trim();
                }
                oTB.Dispose();
            }

            return strRes;
        }


        /// <summary>
        /// Returns the MDSuDungGCN mapped to a land-use code. When no row matches or the column is
        /// empty, the input code itself is returned, so the caller always gets some text to
        /// display.
        /// </summary>
        private String GetMDSudungGCN(String strMDSudung )
        {
            String strRes = strMDSudung;
            strSQL = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + strMDSudung.Replace("'", "''") + "'";
            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                DataTable oTB = oSqlLite.oDataSet.Tables[0];
                if (oTB.Rows.Count > 0)
                {
                    if (oTB.Rows[0]["MDSuDungGCN"].ToString() != "")
                    {
                        strRes = oTB.Rows[0]["MDSuDungGCN"].ToString();
                    }
                }
                oTB.Dispose();
            }
            return strRes;
        }


        /// <summary>
        /// Builds a combined Ma_LD string. It starts with the main code's Ma_LD and, when the
        /// secondary controls are visible, joins the Ma_LD of entries 2 and 3 without a separator.
        /// If the main code differs from entry 2, the extras go in front when the main code is ONT
        /// or ODT and behind otherwise. With main ONT, entry 2 A and entry 3 empty, the result is
        /// ma(A)+ma(ONT).
        /// </summary>
        private String GetMaLoaiDatGCN()
        {
            String strRes = GetMLDat(txtLoaiSuDung.Text.Trim());
            String strLoaiDatGCNTemp = "";
            

            if (txtMSLoaiSuDungGCN.Visible)
            {
                if (txtMSLoaiSuDungGCN2.Text.Trim() != "")
                {
                    strLoaiDatGCNTemp = GetMLDat(txtMSLoaiSuDungGCN2.Text.Trim());
                }

                if (txtMSLoaiSuDungGCN3.Text.Trim() != "")
                {
                    strLoaiDatGCNTemp = strLoaiDatGCNTemp + GetMLDat(txtMSLoaiSuDungGCN3.Text.Trim());
                }
                
                if (txtLoaiSuDung.Text.Trim() != txtMSLoaiSuDungGCN2.Text.Trim())
                {
                    if (txtLoaiSuDung.Text.Trim() == "ONT" || txtLoaiSuDung.Text.Trim() == "ODT")
                    {
                        strRes = strLoaiDatGCNTemp + strRes;
                    }
                    else
                    {
                        strRes = strRes + strLoaiDatGCNTemp;
                    }
                }
                else
                {
                    // Entry 2 repeats the main code here, so only entry 3 is considered, using the
                    // same ONT/ODT placement rule. GetMLDat is called on entry 3's text as it
                    // stands, including when it is empty. With main A, entry 2 A and entry 3 B,
                    // the result is ma(A)+ma(B).
                    if (txtLoaiSuDung.Text.Trim() != txtMSLoaiSuDungGCN3.Text.Trim())
                    {
                        if (txtLoaiSuDung.Text.Trim() == "ONT" || txtLoaiSuDung.Text.Trim() == "ODT")
                        {
                            strRes = GetMLDat(txtMSLoaiSuDungGCN3.Text.Trim()) + strRes;
                        }
                        else
                        {
                            strRes = strRes + GetMLDat(txtMSLoaiSuDungGCN3.Text.Trim());
                        }
                    }
                }
               

            }
            

            return strRes;
        }


        /// <summary>
        /// Joins the main land-use code with non-empty entries 2 and 3 using "+". For example, A
        /// with B gives "A+B". Entries 2 and 3 are added only when the secondary controls are
        /// visible.
        /// </summary>
        private String GetTenLoaiDatGCN()
        {
            String strRes = txtLoaiSuDung.Text.Trim();

            if (txtMSLoaiSuDungGCN.Visible)
            {
                if (txtMSLoaiSuDungGCN2.Text.Trim() != "")
                {
                    strRes = strRes + "+" + txtMSLoaiSuDungGCN2.Text.Trim();
                }

                if (txtMSLoaiSuDungGCN3.Text.Trim() != "")
                {
                    strRes = strRes + "+" + txtMSLoaiSuDungGCN3.Text.Trim();
                }
            }
            

            return strRes;
        }


        /// <summary>
        /// Uses the same "+" joining as GetTenLoaiDatGCN, but starts from the displayed name in
        /// txtTenLoaiSuDung and appends the txtMSLoaiDatGCN2 and txtMSLoaiDatGCN3 values.
        /// </summary>
        private String GetLoaiDatGCNNguonGoc()
        {
            String strRes = txtTenLoaiSuDung.Text.Trim();

            if (txtMSLoaiSuDungGCN.Visible)
            {
                if (txtMSLoaiDatGCN2.Text.Trim() != "")
                {
                    strRes = strRes + "+" + txtMSLoaiDatGCN2.Text.Trim();
                }

                if (txtMSLoaiDatGCN3.Text.Trim() != "")
                {
                    strRes = strRes + "+" + txtMSLoaiDatGCN3.Text.Trim();
                }
            }

            return strRes;
        }


        /// <summary>
        /// Joins the three duration boxes with "+", skipping empty secondary boxes. Secondary boxes
        /// count only when the secondary controls are visible.
        /// </summary>
        private String GetThoiHanSuDungGCN()
        {
            String strRes = txtThoiHanSuDung.Text.Trim();

            if (txtMSLoaiSuDungGCN.Visible)
            {
                if (txtThoiHanSuDung2.Text.Trim() != "")
                {
                    strRes = strRes + "+" + txtThoiHanSuDung2.Text.Trim();
                }

                if (txtThoiHanSuDung3.Text.Trim() != "")
                {
                    strRes = strRes + "+" + txtThoiHanSuDung3.Text.Trim();
                }
            }

            return strRes;
        }


        /// <summary>
        /// Encodes the three checkboxes as "1" or "0" joined by "+". For example, checked,
        /// unchecked, checked gives "1+0+1". Unlike the text getters, the secondary parts are
        /// always present when visible, even for blank entries, so the result has either one part
        /// or three.
        /// </summary>
        private String GetSuDungRieng()
        {
            String strRes = "0";
            if (chkSuDungRieng.Checked) strRes = "1";
            
            if (txtMSLoaiSuDungGCN.Visible)
            {
                if (chkSuDungRieng2.Checked)
                {
                    strRes = strRes + "+1";
                }
                else
                {
                    strRes = strRes + "+0";
                }

                if (chkSuDungRieng3.Checked)
                {
                    strRes = strRes + "+1";
                }
                else
                {
                    strRes = strRes + "+0";
                }
                
            }
            

            return strRes;
        }

        /// <summary>
        /// Uses the same three-part "1"/"0" encoding as GetSuDungRieng, but for the chkSuDungChung
        /// boxes.
        /// </summary>
        private String GetSuDungChung()
        {
            String strRes = "1";
            if (!chkSuDungChung.Checked) strRes = "0";
            if (txtMSLoaiSuDungGCN.Visible)
            {
                if (chkSuDungChung2.Checked)
                {
                    strRes = strRes + "+1";
                }
                else
                {
                    strRes = strRes + "+0";
                }

                if (chkSuDungChung3.Checked)
                {
                    strRes = strRes + "+1";
                }
                else
                {
                    strRes = strRes + "+0";
                }
                
            }
            

            return strRes;
        }


        /// <summary>
        /// Returns the trimmed Ma_LD of the first LoaiDat row for the code. It falls back to the
        /// fixed default "55" when no row matches, and GetMaLoaiDatGCN concatenates whatever it
        /// receives.
        /// </summary>
        private String GetMLDat(String strMDSudung)
        {
            String strRes = "55";
            String strSQL = "Select Ma_LD From LoaiDat  Where  MDSuDung = '" + strMDSudung.Replace("'", "''") + "'";
            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                DataTable oTB = oSqlLite.oDataSet.Tables[0];
                if (oTB.Rows.Count > 0)
                {
                    DataRow row = oTB.Rows[0];
                    strRes = row["Ma_LD"].ToString().Trim();
                }
                oTB.Dispose();
            }

            return strRes;

        }


        /// <summary>
        /// Looks up MSLoaiBienDong by its symbol and returns "" when no row or an empty value comes
        /// back.
        /// </summary>
        private String GetMaLoaiBienDong(String strKyHieuBienDong)
        {
            String strRes = "";
            strSQL = "Select MSLoaiBienDong   From LoaiBienDong  Where  KyHieuBienDong = '" + strKyHieuBienDong.Replace("'", "''") + "'";
            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                DataTable oTB = oSqlLite.oDataSet.Tables[0];
                if (oTB.Rows.Count > 0)
                {
                    if (oTB.Rows[0]["MSLoaiBienDong"].ToString() != "")
                    {
                        strRes = oTB.Rows[0]["MSLoaiBienDong"].ToString();
                    }
                }
                oTB.Dispose();
            }
            return strRes;
        }


        /// <summary>
        /// Does the reverse lookup: from an MSLoaiBienDong to its symbol. The id must parse as an
        /// integer, or "" is returned without a query.
        /// </summary>
        private String GetKyHieuBienDong(String strMSLoaiBienDong)
        {
            String strRes = "";
            String strMSLoai;
            if (!TryGetInteger(strMSLoaiBienDong, out strMSLoai))
            {
                return strRes;
            }
            strSQL = "Select KyHieuBienDong   From LoaiBienDong  Where  MSLoaiBienDong = " + strMSLoai;
            oSqlLite.ConnectDB(strSQL);
            if (oSqlLite.oDataSet.Tables.Count > 0)
            {
                DataTable oTB = oSqlLite.oDataSet.Tables[0];
                if (oTB.Rows.Count > 0)
                {
                    if (oTB.Rows[0]["KyHieuBienDong"].ToString() != "")
                    {
                        strRes = oTB.Rows[0]["KyHieuBienDong"].ToString();
                    }
                }
                oTB.Dispose();
            }
            return strRes;
        }



        /// <summary>
        /// Returns a two-element array: element 0 is filled when chkSuDungRieng is checked, and
        /// element 1 when it is not. The main area goes to the side chosen by that one checkbox.
        /// When the secondary controls are visible, positive secondary areas are added to the same
        /// side; chkSuDungRieng2 and 3 are not consulted.
        /// </summary>
        private Double[] Cal_DGTNSD()
        {
            double[] doubleResult = new double[2];

            doubleResult[0] = 0;
            doubleResult[1] = 0;

            double doubleDTTNSD = 0;
            double doubleMDSDChinh = 0;
            double doubleMDSDPhu1 = 0;
            double doubleMDSDPhu2 = 0;


            double doubleMDSDRieng = 0;
            double doubleMDChung = 0;

            // Each box is parsed with the current culture's number format, and any box that fails
            // to parse counts as 0.
            Double.TryParse(txtDTTNSD.Text.Trim(), out doubleDTTNSD);
            Boolean blTry = Double.TryParse(txtDTSD_PLQH.Text.Trim(), out doubleMDSDChinh);
            Double.TryParse(txtDTSDPhu1_PLQH.Text.Trim(), out doubleMDSDPhu1);
            Boolean blTry1 = Double.TryParse(txtDTSDPhu2_PLQH.Text.Trim(), out doubleMDSDPhu2);

            // By default the main area counts toward element 1. The checked branch below moves it
            // to element 0 and zeroes element 1. For example, main 100 with a first secondary area
            // of 50 gives [150, 0] when checked and [0, 150] when not.
            doubleMDSDRieng = doubleMDSDChinh;

            if (chkSuDungRieng.Checked)
            {
                doubleMDChung = doubleMDSDChinh;
                doubleMDSDRieng = 0;
            }

            if (txtMSLoaiSuDungGCN.Visible)
            {
                // Zero or negative secondary areas are skipped, so they never reduce either total.
                if (doubleMDSDPhu1 > 0)
                {
                    if (chkSuDungRieng.Checked)
                    {                        
                        doubleMDChung = doubleMDChung + doubleMDSDPhu1;
                    }
                    else
                    {
                        doubleMDSDRieng = doubleMDSDRieng + doubleMDSDPhu1;
                    }

                }

                if (doubleMDSDPhu2 > 0)
                {
                    if (chkSuDungRieng.Checked)
                    {
                        doubleMDChung = doubleMDChung + doubleMDSDPhu2;
                    }
                    else
                    {
                        doubleMDSDRieng = doubleMDSDRieng + doubleMDSDPhu2;
                    }

                }
            }

            doubleResult[0] = doubleMDChung;
            doubleResult[1] = doubleMDSDRieng;

            return doubleResult;
        }
    }

}
