/*
 * Saves scanned-paper rows from the history grid, registers the folder that holds scanned papers,
 * inserts or updates the HoSo dossier row for the current map sheet and parcel, and builds
 * composite text for land-use codes, areas and checkbox flags. Reads go through
 * cls_KetNoiCSDL.ConnectDB and then take the first table of its shared oDataSet; writes go through
 * DoSQL, which returns a bool. Many methods build their SQL in the shared strSQL field, so after
 * any such call it holds the last statement built, and Update_NhanDon and Insert_NhanDon return
 * that same text. The composite builders add up to two extra values, joined by "+", only while
 * panel_BoSung is visible, and cbHoSoKhac_CheckedChanged is what makes it visible.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Resources;
using System.Drawing.Printing;
using LIS.Components;
using LIS.Control;
namespace LIS
{
    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// Tinh ma Paper
        /// </summary>
        /// <returns></returns>
        private int tinhCountPaper()
        {
            // Returns one more than the largest whole number found in column 1 of the history
            // grid. For example, rows holding 1, 3, "x" and an empty cell give 4, and an empty
            // grid gives 1. Zero and negative numbers never raise the maximum, because the running
            // maximum starts at 0.
            int intCount = 1;
            int intNumOld = 0; int intNumNew = 0;
            foreach (DataGridViewRow dr in dgvDanhSachGiayToLichSu.Rows)
            {
                // Any exception while reading a row is swallowed, and that row adds nothing to the
                // maximum.
                try
                {
                    if (dr.Cells[1].Value != null)
                    {
                        bool isOK = Int32.TryParse(dr.Cells[1].Value.ToString(), out intNumOld);
                        // A failed TryParse sets intNumOld to 0, so an unparsable cell cannot
                        // raise the maximum.
                        if (intNumOld > intNumNew) intNumNew = intNumOld;
                    }
                }
                catch
                {

                }
            }
            intNumNew++; //lay so ngon giay to ket theo
            intCount = intNumNew;
            return intCount;
        }
        /// <summary>
        /// Cap nhat ho so quet
        /// </summary>
        private void capnhatHoSoQuetLichSu()
        {
            //update paper
            if (dgvDanhSachGiayToLichSu.Rows.Count < 1) return; //khong co ho so quet
            // Each row with a value in column 9 (the MSPaper key) becomes its own UPDATE of Paper.
            // Columns 1 to 5 map to Num, FileName, FilePath, LoaiGiayTo and LichSu, and an empty
            // cell writes null, or false for LichSu. When the grid has no rows, the method returns
            // above before any message is shown.
            foreach (DataGridViewRow dr in dgvDanhSachGiayToLichSu.Rows)
            {
                if (dr.Cells[9].Value != null)
                {
                    long lngMSPaper = 0;
                    // A row whose key is not a whole number is skipped and no statement is built
                    // for it.
                    if (!Int64.TryParse(dr.Cells[9].Value.ToString(), out lngMSPaper)) continue;
                    strSQL = "Update Paper set ";
                    if (dr.Cells[1].Value != null)
                    {
                        long lngNum = 0;
                        // A non-numeric Num skips the whole row, not just the Num field.
                        if (!Int64.TryParse(dr.Cells[1].Value.ToString(), out lngNum)) continue;
                        // Invariant culture keeps the number as plain digits whatever the current
                        // UI culture is.
                        strSQL = strSQL + " Num = " + lngNum.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        strSQL = strSQL + " Num = null";
                    }
                    if (dr.Cells[2].Value != null)
                    {
                        // Single quotes are doubled so that text containing an apostrophe stays
                        // inside the SQL string literal.
                        strSQL = strSQL + ", FileName = '" + dr.Cells[2].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL = strSQL + ", Filename = null";
                    }

                    if (dr.Cells[3].Value != null)
                    {
                        strSQL = strSQL + ", FilePath = '" + dr.Cells[3].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL = strSQL + ", FilePath = null";
                    }

                    if (dr.Cells[4].Value != null)
                    {
                        strSQL = strSQL + ", LoaiGiayTo = '" + dr.Cells[4].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        strSQL = strSQL + ", LoaiGiayTo = null";
                    }
                    if (dr.Cells[5].Value != null)
                    {
                        bool isLichSu = false;
                        // Text that does not parse as a Boolean leaves isLichSu false. The value
                        // goes into the SQL unquoted, as bool.ToString's "True" or "False".
                        bool isOK = Boolean.TryParse(dr.Cells[5].Value.ToString(), out isLichSu);
                        strSQL = strSQL + ", LichSu = " + isLichSu.ToString();
                    }
                    else
                    {
                        strSQL = strSQL + ", LichSu = false ";
                    }
                    strSQL = strSQL + " Where MSPaper = " + lngMSPaper.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // Each row is run separately, and the confirmation below comes after the loop
                    // whatever these calls return.
                    bool isOK1 = cls_KetNoiCSDL.DoSQL(strSQL);
                }
            }
            DialogResult traloi = MessageBox.Show("Da cap nhat thong tin ho so quet!", GlobalDefining.messCaption); //show message
        }
        /// <summary>
        /// Tinh MSHoSoQuet
        /// </summary>
        /// <returns></returns>
        private string getMSHoSoQuet()
        {
            // Returns the largest MSHoSoQuet in the whole HoSoQuet table as text. When the table
            // is empty, MAX yields a database null, which converts to "", so the default "0" is
            // kept.
            string result = "0";
            strSQL = "SELECT Max(MSHoSoQuet) as maxHoSoQuet from HoSoQuet";
            cls_KetNoiCSDL.ConnectDB(strSQL);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    DataRow drw = dtb.Rows[0];
                    if (dtb.Rows[0]["maxHoSoQuet"].ToString() != "")
                    {
                        result = dtb.Rows[0]["maxHoSoQuet"].ToString();
                    }
                }
                // The table is disposed after its value has been copied into result.
                dtb.Dispose();
            }
            return result;
        }
        /// <summary>
        /// Returns the MSHoSoQuet of the first HoSoQuet row that matches the map sheet and parcel
        /// number, or "" when none does. Both arguments go into the SQL unquoted, so they are
        /// expected to be numeric text.
        /// </summary>
        private string getMSHoSoQuet(string strSoHieuToBanDo, string strSoHieuThua)
        {
            string result = "";
            strSQL = "SELECT MSHoSoQuet from HoSoQuet Where SoHieuToBanDo = " + strSoHieuToBanDo + " and SoThuTuThua = " + strSoHieuThua; ;
            cls_KetNoiCSDL.ConnectDB(strSQL);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    DataRow drw = dtb.Rows[0];
                    if (dtb.Rows[0]["MSHoSoQuet"].ToString() != "")
                    {
                        result = dtb.Rows[0]["MSHoSoQuet"].ToString();
                    }
                }
                dtb.Dispose();
            }
            return result;
        }
        /// <summary>
        /// Them duong dan chua thu muc chua ho so quet
        /// Ngay tao: 30/04/2015
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ThemPaper_Path_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at the My Computer root and does not let the user create
            // folders.
            fbd_PaperPath.RootFolder = Environment.SpecialFolder.MyComputer;
            fbd_PaperPath.ShowNewFolderButton = false;
            DialogResult rs = fbd_PaperPath.ShowDialog();
            if (rs == System.Windows.Forms.DialogResult.OK)
            {
                // The checkbox decides whether subfolders are included, stored as 1 or 0.
                // GlobalDefining.strSubFolder is updated here, before the path is checked or
                // saved.
                int intSubFolder = 1;
                if (!cb_ChonThuMucCon.Checked)
                {
                    intSubFolder = 0;
                    GlobalDefining.strSubFolder = "0";
                }
                else { intSubFolder = 1; GlobalDefining.strSubFolder = "1"; }
                string path = fbd_PaperPath.SelectedPath;
                

                // The textbox shows the chosen path even if neither database write below succeeds.
                txt_PaperPath.Text = path;
                if (path != "")
                {
                    //giữ lại danh sách cũ và không xóa đường dẫn cũ
                    strSQL = "Insert into Paperpath(MSXa, SubFolder, PaperPath) Values('"+GlobalDefining.strMaXa+"', " + intSubFolder + ", '" + path.Replace("'", "''") + "')";
                    // The method tries an INSERT first. If DoSQL returns false, it falls back to
                    // updating every Paperpath row for the current MSXa.
                    // GlobalDefining.strPaperPath changes only when one of the two writes reports
                    // success.
                    bool isOK = cls_KetNoiCSDL.DoSQL(strSQL);
                    if (isOK)
                    {
                        GlobalDefining.strPaperPath = path;
                    }
                    else
                    {
                        strSQL = "Update Paperpath set PaperPath = '" + path.Replace("'", "''") + "', SubFolder =  " + intSubFolder;
                        strSQL = strSQL + " Where MSXa = '" + GlobalDefining.strMaXa + "'";
                        isOK = cls_KetNoiCSDL.DoSQL(strSQL);
                        if (isOK)
                        {
                            GlobalDefining.strPaperPath = path;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the edited history-grid rows back to Paper.
        /// </summary>
        private void Btn_CapNhatLichSu_Click(object sender, EventArgs e)
        {
            capnhatHoSoQuetLichSu();
        }
        /// <summary>
        /// Ham cat nguoi duoc chuyen quyen
        /// </summary>
        /// <param name="strNguoiNhanChuyenQuyen"></param>
        /// <returns></returns>
        private string CatMaNguoiNhanDon(string strNguoiNhanChuyenQuyen)
        {
            // Keeps the last six characters and returns them only if they parse to a nonzero whole
            // number. For example, "ABC0001234" gives "001234", which parses to 1234, so "001234"
            // is returned with its leading zeros. Input of six characters or fewer leaves result
            // empty, the parse fails, and a single space is returned; "XY000000" also gives a
            // space.
            string result = "";
            if (strNguoiNhanChuyenQuyen.Length > 6)
            {
                result = strNguoiNhanChuyenQuyen.Substring(strNguoiNhanChuyenQuyen.Length - 6);
            }
            long lngResult = 0;
            bool isOK = Int64.TryParse(result, out lngResult);
            if (lngResult == 0) result = " ";
            return result;
        }

        /// <summary>
        /// Looks up HoSo by strToBanDo, strThuaSo and the current MSXa. If a row exists it builds
        /// an UPDATE, otherwise an INSERT, and then runs whichever statement was built.
        /// </summary>
        private void CapNhatHoSoTN(object sender, EventArgs e)
        {
            bool isupdate = false;
            string strSql = "";
            string strNhanDon = "Select * from HoSo ";
            strNhanDon = strNhanDon + " Where ToBanDo = " + strToBanDo + " and ThuaSo = " + strThuaSo + " and MSXa = '" + GlobalDefining.strMaXa + "'";
            cls_KetNoiCSDL.ConnectDB(strNhanDon);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                // The lookup table is kept in the form field dtb_CapNhatHoSo, not in a local
                // variable.
                dtb_CapNhatHoSo = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb_CapNhatHoSo.Rows.Count > 0)
                {
                    strSql = Update_NhanDon();
                    isupdate = true;
                }
            }
            if (!isupdate)
            {
                strSql = Insert_NhanDon();
            }
            // The message chosen below depends only on which branch was taken, not on this result.
            Boolean result = cls_KetNoiCSDL.DoSQL(strSql);
            if (!isupdate)
            {
                DialogResult h = MessageBox.Show("Đã thêm mới hồ sơ!", GlobalDefining.messCaption); //show message
            }
            else
            {
                DialogResult h = MessageBox.Show("Đã cập nhật hồ sơ!", GlobalDefining.messCaption); //show message
            }
        }
        /// <summary>
        /// Tao cau lenh cap nhat ho so
        /// </summary>
        /// <returns></returns>
        private string Update_NhanDon()
        {
            // SoBienNhan is written first without a leading comma, so every later field must start
            // with ", " to keep the SET list valid. An empty textbox sets its column to null, and
            // the text of other fields, dates included, is written as a quoted string exactly as
            // entered.
            strSQL = "Update HoSo set ";
            if (txt_SoBienNhan.Text != "")
            {
                strSQL = strSQL + " SoBienNhan = '" + txt_SoBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + " SoBienNhan = null ";
            }
            if (txt_NgayBienNhan.Text != "")
            {
                strSQL = strSQL + ", NgayBienNhan = '" + txt_NgayBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", NgayBienNhan = null ";
            }
            if (txt_LoaiDuong.Text != "")
            {
                strSQL = strSQL + ", LoaiDuong = '" + txt_LoaiDuong.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", LoaiDuong = null ";
            }
            if (txt_ViTri.Text != "")
            {
                strSQL = strSQL + ", ViTri = '" + txt_ViTri.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", ViTri = null ";
            }
            if (txt_PhamVi.Text != "")
            {
                strSQL = strSQL + ", PhamVi = '" + txt_PhamVi.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", PhamVi = null ";
            }
            if (txt_SoVanBanThue.Text != "")
            {
                strSQL = strSQL + ", SoVanBanThue = '" + txt_SoVanBanThue.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", SoVanBanThue = null ";
            }
            if (txt_LoaiHoSo.Text != "")
            {
                strSQL = strSQL + ", LoaiHoSo = '" + txt_LoaiHoSo.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", LoaiHoSo = null ";
            }
            if (txt_DotHoSo.Text != "")
            {
                strSQL = strSQL + ", DotHoSo = '" + txt_DotHoSo.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", DotHoSo = null ";
            }
            if (txt_NgayHenTra.Text != "")
            {
                strSQL = strSQL + ", NgayHenTra = '" + txt_NgayHenTra.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", NgayHenTra = null ";
            }
            if (txt_KhuVuc.Text != "")
            {
                strSQL = strSQL + ", KhuVuc = '" + txt_KhuVuc.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ", KhuVuc = null ";
            }
            // The WHERE clause uses the same three keys as the lookup in CapNhatHoSoTN, so every
            // matching row is updated.
            strSQL = strSQL + " Where ToBanDo = " + strToBanDo + " and ThuaSo = " + strThuaSo + " and MSXa = '" + GlobalDefining.strMaXa + "'";
            return strSQL;
        }
        /// <summary>
        /// Tao cau lenh them moi ho so
        /// </summary>
        /// <returns></returns>
        private string Insert_NhanDon()
        {
            // The values appended below must follow this column order one for one; moving a block
            // would shift every later value into the wrong column.
            strSQL = "Insert into HoSo(MSXa, ToBanDo, ThuaSo, MSChuSD, DotHoSo, SoBienNhan, NgayBienNhan, NgayHenTra, KhuVuc, ViTri, PhamVi, SoVanBanThue, LoaiDuong, LoaiHoSo)  ";
            strSQL = strSQL + " Values('" + GlobalDefining.strMaXa + "'";
            // strToBanDo, strThuaSo and strMSChuSD are inserted unquoted, so they must already be
            // valid SQL numbers.
            strSQL = strSQL + ", " + strToBanDo + ", " + strThuaSo + ", " + strMSChuSD;
            // Each block adds exactly one value, either quoted text or null. For example, an empty
            // DotHoSo and SoBienNhan "12" append ",null , '12'".
            if (txt_DotHoSo.Text != "")
            {
                strSQL = strSQL + ", '" + txt_DotHoSo.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_SoBienNhan.Text != "")
            {
                strSQL = strSQL + ", '" + txt_SoBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_NgayBienNhan.Text != "")
            {
                strSQL = strSQL + ", '" + txt_NgayBienNhan.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_NgayHenTra.Text != "")
            {
                strSQL = strSQL + ", '" + txt_NgayHenTra.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_KhuVuc.Text != "")
            {
                strSQL = strSQL + ", '" + txt_KhuVuc.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_ViTri.Text != "")
            {
                strSQL = strSQL + ", '" + txt_ViTri.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_PhamVi.Text != "")
            {
                strSQL = strSQL + ", '" + txt_PhamVi.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_SoVanBanThue.Text != "")
            {
                strSQL = strSQL + ", '" + txt_SoVanBanThue.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",null ";
            }
            if (txt_LoaiDuong.Text != "")
            {
                strSQL = strSQL + " , '" + txt_LoaiDuong.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + " , null ";
            }
            if (txt_LoaiHoSo.Text != "")
            {
                strSQL = strSQL + " , '" + txt_LoaiHoSo.Text.Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + " , null ";
            }
            strSQL = strSQL + ") ";
            return strSQL;
        }
        /// <summary>
        /// Hien chuc nang nhap ho so khac
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbHoSoKhac_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box shows panel_BoSung, which switches on the extra values in the
            // composite builders. Unchecking it does not hide anything again.
            if (cbHoSoKhac.Checked)
            {
                panel_BoSung.Visible = true;
                dgvHoSoKhac.Visible = true;
                panel19.Visible = true;
                //dat cau hinh
                Load_CauHinh_HoSoKhac();
            }
        }
        /// <summary>
        /// Hien chuc nang quan ly chung chi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cb_QLChungChi_CheckedChanged(object sender, EventArgs e)
        {
            // The certificate data is loaded before the group box becomes visible. Unchecking the
            // box leaves the group box as it is.
            if (Cb_QLChungChi.Checked)
            {
                Load_HoSoQLChungChi();
                gb_QLChungChi.Visible = true;
            }
        }
        /// <summary>
        /// Load thong tin mdsudungcert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbo_MDSuDung2009_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the selected code into txtMDSuDungGCN, maps it through getMDSuDungCert into
            // txt_MDSuDungGCN, and then moves focus to the area box.
            txtMDSuDungGCN.Text = cbo_MDSuDung2009.SelectedValue.ToString();
            txt_MDSuDungGCN.Text = getMDSuDungCert(txtMDSuDungGCN.Text);
            bool isActive = txt_DienTichGCN.Focus();
        }
        /// <summary>
        /// Lay loai dat theo MDSuDung
        /// </summary>
        /// <param name="strMDSuDung"></param>
        /// <returns></returns>
        private string getTenLoaiDat(string strMDSuDung)
        {
            // Returns the trimmed Ten_LD of the first LoaiDat row whose MDSuDung matches, or ""
            // when no row matches.
            string result = "";
            string strSelect = "Select Ten_LD From LoaiDat  Where  MDSuDung = '" + strMDSuDung.Replace("'", "''") + "'";
            cls_KetNoiCSDL.ConnectDB(strSelect);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    DataRow drw = dtb.Rows[0];
                    result = drw["Ten_LD"].ToString().Trim();
                }
                dtb.Dispose();
            }
            return result;
        }

        private string getMDSuDungCert(string strMDSuDung)
        {
            // Falls back to the input code itself when no LoaiDat row matches or when its
            // MDSuDungGCN is empty. The value found is returned without trimming.
            string result = strMDSuDung;
            strSQL = "Select MDSuDungGCN   From LoaiDat  Where  MDSuDung = '" + strMDSuDung.Replace("'", "''") + "'";
            cls_KetNoiCSDL.ConnectDB(strSQL);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    if (dtb.Rows[0]["MDSuDungGCN"].ToString() != "")
                    {
                        result = dtb.Rows[0]["MDSuDungGCN"].ToString();
                    }
                }
                dtb.Dispose();
            }
            return result;
        }

        private string TaoChuoiMDSuDung()
        {
            // Joins the main code with the non-empty extra combo texts. For example, "ONT", "CLN"
            // and "" give "ONT+CLN". An empty main code with extra "CLN" gives "+CLN", and both
            // extras are ignored while panel_BoSung is hidden.
            string result = txtMDSuDungGCN.Text.Trim();
            if (panel_BoSung.Visible)
            {
                if (cbo_MDSuDung2009_1.Text.Trim() != "") { result = result + "+" + cbo_MDSuDung2009_1.Text.Trim(); }
                if (cbo_MDSuDung2009_2.Text.Trim() != "") { result = result + "+" + cbo_MDSuDung2009_2.Text.Trim(); }
            }
            return result;
        }

        private string TaoChuoiMDSuDungCert()
        {
            // With the panel hidden, the result is only the Ma_LD of the main code. With the panel
            // visible, strMDTam starts as "55" and is replaced by the code of extra 1 when that is
            // set; the code of extra 2 is then appended. If X is the main code's Ma_LD and Y is
            // extra 1's, then main "ONT" with extra 1 "CLN" and no extra 2 gives "Y" + "X", placed
            // in front because the main code is ONT or ODT.
            string result = getMaLoaiDat(txtMDSuDungGCN.Text.Trim());
            string strMDTam = "55";
            if (panel_BoSung.Visible)
            {
                if (cbo_MDSuDung2009_1.Text.Trim() != "") { strMDTam = getMaLoaiDat(cbo_MDSuDung2009_1.Text.Trim()); }
                if (cbo_MDSuDung2009_2.Text.Trim() != "") {strMDTam += getMaLoaiDat(cbo_MDSuDung2009_2.Text.Trim()); }
                // When the main code differs from extra 1, strMDTam goes in front of ONT and ODT
                // codes and after any other code. If both extras are empty, this branch still runs
                // and adds "55".
                if (txtMDSuDungGCN.Text.Trim() != cbo_MDSuDung2009_1.Text.Trim())
                {
                    if (txtMDSuDungGCN.Text.Trim() == "ONT" || txtMDSuDungGCN.Text.Trim() == "ODT") 
                    { result = strMDTam + result; }
                    else
                    { result += strMDTam; }
                }
                else
                {
                    // When extra 1 repeats the main code, only extra 2's Ma_LD is added, using the
                    // same front or back rule. If all three are equal, the main code's Ma_LD is
                    // returned alone.
                    if (txtMDSuDungGCN.Text.Trim() != cbo_MDSuDung2009_2.Text.Trim())
                    {
                        if (txtMDSuDungGCN.Text.Trim() == "ONT" || txtMDSuDungGCN.Text.Trim() == "ODT")
                        { result = getMaLoaiDat(cbo_MDSuDung2009_2.Text.Trim()) + result; }
                        else
                        { result +=  getMaLoaiDat(cbo_MDSuDung2009_2.Text.Trim()); }
                    }
                }
                
            }
            return result;
        }

        private string TaoChuoiMDSuDungCert2009()
        {
            // Uses the same "+" join as TaoChuoiMDSuDung, but reads the certificate text boxes
            // instead of the combos.
            string result = txt_MDSuDungGCN.Text.Trim();
            if (panel_BoSung.Visible)
            {
                if (txt_MDSuDung2009_1.Text.Trim() != "") { result = result + "+" + txt_MDSuDung2009_1.Text.Trim(); }
                if (txt_MDSuDung2009_2.Text.Trim() != "") { result = result + "+" + txt_MDSuDung2009_2.Text.Trim(); }
            }
            return result;
        }

        private string TaoChuoiMDSuDungCert2015()
        {
            // Uses the same "+" join for the _Lan2 text boxes.
            string result = txt_MDSuDung2009_Lan2.Text.Trim();
            if (panel_BoSung.Visible)
            {
                if (txt_MDSuDung2009_Lan2_1.Text.Trim() != "") { result = result + "+" + txt_MDSuDung2009_Lan2_1.Text.Trim(); }
                if (txt_MDSuDung2009_Lan2_2.Text.Trim() != "") { result = result + "+" + txt_MDSuDung2009_Lan2_2.Text.Trim(); }
            }
            return result;
        }

        private string TaoChuoiDienTichCert()
        {
            // Joins the areas with "+", so "120.5", "" and "30" give "120.5+30". Because empty
            // boxes are dropped, a value's position in the result does not always show which box
            // it came from.
            string result = txt_DienTichGCN.Text.Trim();
            if (panel_BoSung.Visible)
            {
                if (txt_DienTichGCN_1.Text.Trim() != "") { result = result + "+" + txt_DienTichGCN_1.Text.Trim(); }
                if (txt_DienTichGCN_2.Text.Trim() != "") { result = result + "+" + txt_DienTichGCN_2.Text.Trim(); }
            }
            return result;
        }

        private string TaoChuoichk()
        {
            // Unlike the text joins, this always gives three parts while the panel is visible. For
            // example, checked, unchecked and checked give "1+0+1"; with the panel hidden, the
            // result is only "1" or "0".
            string result = chkMDSuDungTC.Checked ? "1" : "0";
            if (panel_BoSung.Visible)
            {
                if (chkMDSuDungTC1.Checked) { result += "+1"; } else { result += "+0"; }
                if (chkMDSuDungTC2.Checked) { result += "+1"; } else { result += "+0"; }
            }
            return result;
        }

        private string TaoChuoichk2015()
        {
            // Follows the same three-part rule for the _Lan2 checkboxes.
            string result = chkMDSuDungTC_Lan2.Checked ? "1" : "0";
            if (panel_BoSung.Visible)
            {
                if (chkMDSuDungTC1_Lan2.Checked) { result += "+1"; } else { result += "+0"; }
                if (chkMDSuDungTC2_Lan2.Checked) { result += "+1"; } else { result += "+0"; }
            }
            return result;
        }
        private int getMaxDDK()
        {
            // Returns the next DonDangKy number for the current MSXa. A maximum of 41 gives 42,
            // and no rows give 1. A maximum that does not parse as Int32, such as a decimal or an
            // out-of-range value, makes TryParse store 0, so 1 is returned.
            int intResult = 0;
            string strResult = "0";
            strSQL = "Select Max(DonDangKy) as ddk   From DangKy  Where  MSXa = '"+GlobalDefining.strMaXa+"'";
            cls_KetNoiCSDL.ConnectDB(strSQL);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    if (dtb.Rows[0]["ddk"].ToString() != "")
                    {
                        strResult = dtb.Rows[0]["ddk"].ToString();
                    }
                }
                dtb.Dispose();
            }
            bool isOK = Int32.TryParse(strResult, out intResult);
            intResult++;
            return intResult;
        }
        private string getMaLoaiDat(string strMDSuDung)
        {
            // Returns the trimmed Ma_LD of the first matching LoaiDat row. It returns "55" only
            // when no row matches; a matching row with an empty Ma_LD returns "".
            string result = "55";
            string strSelect = "Select Ma_LD From LoaiDat  Where  MDSuDung = '" + strMDSuDung.Replace("'", "''") + "'";
            cls_KetNoiCSDL.ConnectDB(strSelect);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    DataRow drw = dtb.Rows[0];
                    result = drw["Ma_LD"].ToString().Trim();
                }
                dtb.Dispose();
            }
            return result;
        }
        private string getMaLoaiBienDong(string strMaKyHieu)
        {
            // Looks up loaiBienDongId by the quoted KyHieuBienDong and returns "" when no row
            // matches or the value is empty.
            string result = "";
            strSQL = "Select loaiBienDongId  From LoaiBienDong  Where  KyHieuBienDong = '" + strMaKyHieu.Replace("'","''") + "'";
            cls_KetNoiCSDL.ConnectDB(strSQL);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    if (dtb.Rows[0]["loaiBienDongId"].ToString() != "")
                    {
                        result = dtb.Rows[0]["loaiBienDongId"].ToString();
                    }
                }
                dtb.Dispose();
            }
            return result;
        }
        private string getKyHieuBienDong(string strMSLoaiBienDong)
        {
            // Looks up KyHieuBienDong by MSLoaiBienDong, which goes in unquoted and so must be
            // numeric text. The key column here differs from the id column that getMaLoaiBienDong
            // returns.
            string result = "";
            strSQL = "Select KyHieuBienDong   From LoaiBienDong  Where  MSLoaiBienDong = " + strMSLoaiBienDong;
            cls_KetNoiCSDL.ConnectDB(strSQL);
            if (cls_KetNoiCSDL.oDataSet.Tables.Count > 0)
            {
                DataTable dtb = cls_KetNoiCSDL.oDataSet.Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    if (dtb.Rows[0]["KyHieuBienDong"].ToString() != "")
                    {
                        result = dtb.Rows[0]["KyHieuBienDong"].ToString();
                    }
                }
                dtb.Dispose();
            }
            return result;
        }
    }
}
