/*
 * Loads a workbook that lists scanned PDF names per row into a grid, then looks those files up
 * under a chosen root folder and reports or rewrites the names in the grid itself. The workbook
 * button opens the file through DBExcel, keeps the connection in CommonVariable.khoDuLieu_XA_HUYEN
 * and binds the first sheet to dgvExcel, while the folder button fills txtPath. The check and
 * transfer handlers then walk the same rows, build each row's folder from txtPath plus columns 0
 * and 3 in an order chosen by the layout radio buttons, and write results into cell ErrorText,
 * Value and Tag. Both handlers stop early on an empty workbook name or an empty grid, but txtPath
 * itself is not tested. Nothing is written back to the workbook or to disk.
 */
namespace LIS
{
    using LIS.Components;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmImportThongTinHoSoQuet : Form
    {
        private Label label1;
        /// <summary>
        /// Bound to the first sheet of the chosen workbook; both row loops address cells by index:
        /// column 0 and column 3 form the sub-folders, columns 9 to 14 hold file names, and columns
        /// 15 to 19 are emptied by the check.
        /// </summary>
        private DataGridView dgvExcel;
        private Panel panel1;
        /// <summary>
        /// Holds the workbook path; each handler trims it first, and an empty value blocks both the
        /// check and the transfer.
        /// </summary>
        private TextBox txtFileName;
        private Label lblTieuDe;
        /// <summary>
        /// This instance is replaced in InitializeComponent and again by resetData, so only the
        /// latest one's SelectedPath is read by btnOpenFolder_Click.
        /// </summary>
        private FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
        /// <summary>
        /// Root prefix for every file lookup; it is filled by the folder dialog and can also be
        /// typed, and it is used without trimming.
        /// </summary>
        private TextBox txtPath;
        private Label label7;
        private LinkLabel lnkExcel;
        /// <summary>
        /// optFolder and optSubFolder are kept opposite by their CheckedChanged handlers; only
        /// optSubFolder is read when the path order is chosen.
        /// </summary>
        private RadioButton optFolder;
        private RadioButton optSubFolder;
        /// <summary>
        /// Maximum is set to the grid's row count, Value advances once per numeric row, and both
        /// handlers put it back to 0 when they finish normally.
        /// </summary>
        private ProgressBar prbar;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label6;
        private Label label10;
        private Label label8;
        private Label label9;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Panel panel3;
        private GroupBox groupBox1;
        private GroupBox gbTenThuMucCon;
        /// <summary>
        /// Read together with optSubFolder: only when both are checked does column 3 become the
        /// outer folder and column 0 the inner one.
        /// </summary>
        private RadioButton optThuMucConToThua;
        private RadioButton optThuMucConSoPhatHanh;
        private CheckBox chkUnicode;
        private Panel panel6;
        /// <summary>
        /// Its Click is wired to btnCheckInput_Click in InitializeComponent, so this button runs
        /// the check despite its name.
        /// </summary>
        private MyXPButton btnFileKhongDung;
        private MyXPButton btnOpenFolder;
        private MyXPButton btnChuyenThongTin;
        private MyXPButton btnOpenFileDlg;

        /// <summary>
        /// Checks each numeric row for file names over 50 characters after trimming, and for
        /// whether each listed PDF exists in the row's folder. Results are written into grid cells
        /// only; no file is renamed or moved.
        /// </summary>
        private void btnCheckInput_Click(object sender, EventArgs e)
        {
            // The trimmed value is written back to the box, so the later emptiness test sees ""
            // for a name made only of spaces.
            this.txtFileName.Text = this.txtFileName.Text.Trim();
            // An empty file name and a grid with no rows give the same message and stop here.
            if (this.txtFileName.Text.Length == 0)
            {
                MessageBox.Show("Bạn chưa chọn file excel để nhập thông tin", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtFileName.Focus();
            }
            else if (this.dgvExcel.RowCount == 0)
            {
                MessageBox.Show("Bạn chưa chọn file excel để nhập thông tin", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtFileName.Focus();
            }
            else
            {
                // Value is zeroed before Maximum changes so every run counts up from the start.
                this.prbar.Value = 0;
                this.prbar.Maximum = this.dgvExcel.RowCount;
                // Folder order depends on the layout options: only sub-folders with Tờ-Thửa naming
                // put column 3 before column 0. With txtPath "D:\X", column 0 "12" and column 3
                // "5", the folder is "D:\X\12\5\" normally and "D:\X\5\12\" for that layout.
                bool flag = !(this.optSubFolder.Checked && this.optThuMucConToThua.Checked);
                for (int i = 0; i < this.dgvExcel.RowCount; i++)
                {
                    try
                    {
                        // The trimmed column 0 value both decides whether the row is processed and
                        // becomes one of the two folder parts.
                        string cellValue = this.dgvExcel[0, i].Value.ToString().Trim();
                        // Rows whose first cell is not numeric, such as heading or blank rows, are
                        // skipped and don't advance the progress bar, so Value never exceeds
                        // Maximum (the row count).
                        if (Business.IsNumeric(cellValue))
                        {
                            this.prbar.Value++;
                            // Column 3 is used untrimmed in this handler, so a trailing space in
                            // that cell becomes part of the folder name.
                            string str2 = flag ? cellValue : this.dgvExcel[3, i].Value.ToString();
                            string str3 = flag ? this.dgvExcel[3, i].Value.ToString() : cellValue;
                            // The trailing backslash lets each file name be appended directly, for
                            // example "D:\X\12\5\" + "AB01" + ".pdf".
                            string str4 = this.txtPath.Text + @"\" + str2 + @"\" + str3 + @"\";
                            // Clear the result cells first so messages from an earlier run on this
                            // row don't remain.
                            this.dgvExcel[9, i].ErrorText = "";
                            this.dgvExcel[10, i].ErrorText = "";
                            this.dgvExcel[11, i].ErrorText = "";
                            this.dgvExcel[12, i].ErrorText = "";
                            this.dgvExcel[13, i].ErrorText = "";
                            this.dgvExcel[14, i].ErrorText = "";
                            // Columns 15 to 19 only have their values emptied; nothing later in
                            // this method writes to them again.
                            this.dgvExcel[15, i].Value = "";
                            this.dgvExcel[0x10, i].Value = "";
                            this.dgvExcel[0x11, i].Value = "";
                            this.dgvExcel[0x12, i].Value = "";
                            this.dgvExcel[0x13, i].Value = "";
                            // The limit is strict: a trimmed name of exactly 50 characters passes
                            // and one of 51 gets the message.
                            if (this.dgvExcel[9, i].Value.ToString().Trim().Length > 50)
                            {
                                this.dgvExcel[9, i].ErrorText = "Tên file quét Hồ sơ KC bi (lỗi do tên file vượt quá 50 ký tự)";
                            }
                            if (this.dgvExcel[10, i].Value.ToString().Trim().Length > 50)
                            {
                                this.dgvExcel[10, i].ErrorText = "Tên file quét Hồ sơ KC bt (lỗi do tên file vượt quá 50 ký tự)";
                            }
                            if (this.dgvExcel[11, i].Value.ToString().Trim().Length > 50)
                            {
                                this.dgvExcel[11, i].ErrorText = "Tên file quét Hồ sơ KC bt1 (lỗi do tên file vượt quá 50 ký tự)";
                            }
                            if (this.dgvExcel[12, i].Value.ToString().Trim().Length > 50)
                            {
                                this.dgvExcel[12, i].ErrorText = "Tên file quét Hồ sơ KC bt2 (lỗi do tên file vượt quá 50 ký tự)";
                            }
                            if (this.dgvExcel[13, i].Value.ToString().Trim().Length > 50)
                            {
                                this.dgvExcel[13, i].ErrorText = "Tên file quét Hồ sơ KC bt3 (lỗi do tên file vượt quá 50 ký tự)";
                            }
                            if (this.dgvExcel[14, i].Value.ToString().Trim().Length > 50)
                            {
                                this.dgvExcel[14, i].ErrorText = "Tên file quét Hồ sơ KC bt4 (lỗi do tên file vượt quá 50 ký tự)";
                            }
                            // Empty names are not looked up at all.
                            if (this.dgvExcel[9, i].Value.ToString().Trim().Length > 0)
                            {
                                // ".pdf" is appended here, so names in the sheet are listed
                                // without the extension. File.Exists returns false rather than
                                // throwing for a missing folder or a malformed path.
                                string str5 = str4 + this.dgvExcel[9, i].Value.ToString() + ".pdf";
                                if (!File.Exists(str5))
                                {
                                    // This is written after the length checks, so when a name is
                                    // both too long and missing, this message replaces the length
                                    // message in the error text of the name cell.
                                    this.dgvExcel[9, i].ErrorText = "Tên file quét Hồ sơ KC bi (Định dạng file không đúng PDF hoặc không tồn tại trong máy tính do sai đường dẫn)";
                                }
                            }
                            // Columns 10 to 14 repeat the column 9 lookup, each with its own label
                            // in the message; the untrimmed cell text is used in the path.
                            if (this.dgvExcel[10, i].Value.ToString().Trim().Length > 0)
                            {
                                string str6 = str4 + this.dgvExcel[10, i].Value.ToString() + ".pdf";
                                if (!File.Exists(str6))
                                {
                                    this.dgvExcel[10, i].ErrorText = "Tên file quét Hồ sơ KC bt (Định dạng file không đúng PDF hoặc không tồn tại trong máy tính do sai đường dẫn)";
                                }
                            }
                            if (this.dgvExcel[11, i].Value.ToString().Trim().Length > 0)
                            {
                                string str7 = str4 + this.dgvExcel[11, i].Value.ToString() + ".pdf";
                                if (!File.Exists(str7))
                                {
                                    this.dgvExcel[11, i].ErrorText = "Tên file quét Hồ sơ KC bt1 (Định dạng file không đúng PDF hoặc không tồn tại trong máy tính do sai đường dẫn)";
                                }
                            }
                            if (this.dgvExcel[12, i].Value.ToString().Trim().Length > 0)
                            {
                                string str8 = str4 + this.dgvExcel[12, i].Value.ToString() + ".pdf";
                                if (!File.Exists(str8))
                                {
                                    this.dgvExcel[12, i].ErrorText = "Tên file quét Hồ sơ KC bt2 (Định dạng file không đúng PDF hoặc không tồn tại trong máy tính do sai đường dẫn)";
                                }
                            }
                            if (this.dgvExcel[13, i].Value.ToString().Trim().Length > 0)
                            {
                                string str9 = str4 + this.dgvExcel[13, i].Value.ToString() + ".pdf";
                                if (!File.Exists(str9))
                                {
                                    this.dgvExcel[13, i].ErrorText = "Tên file quét Hồ sơ KC bt3 (Định dạng file không đúng PDF hoặc không tồn tại trong máy tính do sai đường dẫn)";
                                }
                            }
                            if (this.dgvExcel[14, i].Value.ToString().Trim().Length > 0)
                            {
                                string str10 = str4 + this.dgvExcel[14, i].Value.ToString() + ".pdf";
                                if (!File.Exists(str10))
                                {
                                    this.dgvExcel[14, i].ErrorText = "Tên file quét Hồ sơ KC bt4 (Định dạng file không đúng PDF hoặc không tồn tại trong máy tính do sai đường dẫn)";
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Any failing row, such as one with a null cell, stops the whole run with
                        // this one message. Later rows are not checked and the progress bar keeps
                        // its current value.
                        MessageBox.Show("Lỗi dữ liệu", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // Reached only when no row threw, so the progress bar is reset here and not in the
                // catch path.
                MessageBox.Show("Đã kiểm tra xong", "Thông báo");
                this.prbar.Value = 0;
            }
        }

        /// <summary>
        /// Cleans the listed file names, checks that the files exist, and writes the cleaned names
        /// back into the grid, with a status message in each cell's Tag.
        /// </summary>
        private void btnChuyenThongTin_Click(object sender, EventArgs e)
        {
            // As in the check handler, the trimmed name is written back before the emptiness test.
            this.txtFileName.Text = this.txtFileName.Text.Trim();
            try
            {
                if (this.txtFileName.Text.Length == 0)
                {
                    MessageBox.Show("Bạn chưa chọn file excel để nhập thông tin", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtFileName.Focus();
                }
                else if (this.dgvExcel.RowCount == 0)
                {
                    MessageBox.Show("Bạn chưa chọn file excel để nhập thông tin", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtFileName.Focus();
                }
                else
                {
                    this.prbar.Value = 0;
                    this.prbar.Maximum = this.dgvExcel.RowCount;
                    // Counts rows whose column 9 file was found; it decides which closing message
                    // is shown.
                    int num = 0;
                    // Same layout rule as the check button, except that column 3 is trimmed here
                    // before the path is built.
                    bool flag = !(this.optSubFolder.Checked && this.optThuMucConToThua.Checked);
                    for (int i = 0; i < this.dgvExcel.RowCount; i++)
                    {
                        try
                        {
                            string cellValue = this.dgvExcel[0, i].Value.ToString().Trim();
                            if (Business.IsNumeric(cellValue))
                            {
                                this.prbar.Value++;
                                // Here both path parts are trimmed, so " 5" and "5" give the same
                                // folder.
                                string str2 = flag ? cellValue : this.dgvExcel[3, i].Value.ToString().Trim();
                                string str3 = flag ? this.dgvExcel[3, i].Value.ToString().Trim() : cellValue;
                                string str4 = this.txtPath.Text + @"\" + str2 + @"\" + str3 + @"\";
                                // The second Trim has no further effect; the name is already
                                // trimmed once.
                                string text = this.dgvExcel[9, i].Value.ToString().Trim().Trim();
                                TextBox box = new TextBox
                                {
                                    Text = text.Replace(@"\", "-").Replace(@"/", "-") + ".pdf"
                                };
                                // This replaces the value set just above. Only the column 9 name
                                // also has ':' turned into '-', so "AB/01:2" becomes
                                // "AB-01-2.pdf". The TextBox is only a holder for the string and
                                // is never added to the form.
                                box.Text = text.Replace(":", "-").Replace(@"\", "-").Replace(@"/", "-") + ".pdf";
                                // Existence is tested with the name exactly as listed, before
                                // slashes are replaced, while the cell receives the cleaned name.
                                // "12/3" is looked up as "<folder>12/3.pdf" but stored as
                                // "12-3.pdf".
                                string str5 = str4 + text + ".pdf";
                                // These hold the per-column status text; str6 is always set below,
                                // the others stay "" unless a lookup fails.
                                string str6 = "";
                                string str7 = "";
                                string str8 = "";
                                string str9 = "";
                                string str10 = "";
                                string str11 = "";
                                // The same variable is reused for columns 10 to 14. For these only
                                // '\' and '/' become '-', so ':' is kept: "a:b" is stored as
                                // "a:b.pdf".
                                text = this.dgvExcel[10, i].Value.ToString().Trim();
                                // Each column gets a pair: the cleaned name for the cell and the
                                // raw-name path for File.Exists.
                                string str13 = text.Replace(@"\", "-").Replace(@"/", "-") + ".pdf";
                                string str14 = str4 + text + ".pdf";
                                text = this.dgvExcel[11, i].Value.ToString().Trim();
                                string str15 = text.Replace(@"\", "-").Replace(@"/", "-") + ".pdf";
                                string str16 = str4 + text + ".pdf";
                                text = this.dgvExcel[12, i].Value.ToString().Trim();
                                string str17 = text.Replace(@"\", "-").Replace(@"/", "-") + ".pdf";
                                string str18 = str4 + text + ".pdf";
                                text = this.dgvExcel[13, i].Value.ToString().Trim();
                                string str19 = text.Replace(@"\", "-").Replace(@"/", "-") + ".pdf";
                                string str20 = str4 + text + ".pdf";
                                text = this.dgvExcel[14, i].Value.ToString().Trim();
                                string str21 = text.Replace(@"\", "-").Replace(@"/", "-") + ".pdf";
                                string str22 = str4 + text + ".pdf";
                                // Only the column 9 file decides whether the other five are looked
                                // up at all.
                                if (File.Exists(str5))
                                {
                                    str6 = "File " + this.dgvExcel[9, i].Value.ToString() + " trong thư mục " + " (KC bi)";
                                    // This counts rows whose main (column 9) file exists. The
                                    // secondary files are only looked up for these rows, and the
                                    // final message depends only on this count.
                                    num++;
                                    // Empty names are not skipped here as they are in the check
                                    // handler: an empty column 10 is looked up as "<folder>.pdf"
                                    // and, if absent, gets a missing-file Tag.
                                    if (!File.Exists(str14))
                                    {
                                        str7 = "File " + this.dgvExcel[10, i].Value.ToString().Trim() + " không tồn tại trong thư mục (KC bt)";
                                    }
                                    if (!File.Exists(str16))
                                    {
                                        str9 = "File " + this.dgvExcel[11, i].Value.ToString().Trim() + " không tồn tại trong thư mục (KC bt1)";
                                    }
                                    if (!File.Exists(str18))
                                    {
                                        str8 = "File " + this.dgvExcel[12, i].Value.ToString().Trim() + " không tồn tại trong thư mục (KC bt2)";
                                    }
                                    if (!File.Exists(str20))
                                    {
                                        str10 = "File " + this.dgvExcel[13, i].Value.ToString().Trim() + " không tồn tại trong thư mục (KC bt3)";
                                    }
                                    if (!File.Exists(str22))
                                    {
                                        str11 = "File " + this.dgvExcel[14, i].Value.ToString().Trim() + " không tồn tại trong thư mục (KC bt4)";
                                    }
                                }
                                else
                                {
                                    // When the main file is missing, no secondary file is looked
                                    // up and their Tags stay empty.
                                    str6 = "File " + this.dgvExcel[9, i].Value.ToString() + " không tồn tại trong thư mục" + " (KC bi)";
                                }
                                // Each Value receives the cleaned file name and each Tag the
                                // status message. Column 11 takes str9 (bt1) and column 12 takes
                                // str8 (bt2).
                                this.dgvExcel[10, i].Value = str13;
                                this.dgvExcel[10, i].Tag = str7;
                                this.dgvExcel[11, i].Value = str15;
                                this.dgvExcel[11, i].Tag = str9;
                                this.dgvExcel[12, i].Value = str17;
                                this.dgvExcel[12, i].Tag = str8;
                                this.dgvExcel[13, i].Value = str19;
                                this.dgvExcel[13, i].Tag = str10;
                                this.dgvExcel[14, i].Value = str21;
                                this.dgvExcel[14, i].Tag = str11;
                                // Column 9 is written last. After this the cells already end in
                                // ".pdf", so a second transfer on the same load turns "AB.pdf"
                                // into "AB.pdf.pdf", and a later check looks up that doubled name.
                                this.dgvExcel[9, i].Value = box.Text;
                                this.dgvExcel[9, i].Tag = str6;
                                // These limits are measured on the cleaned name with ".pdf"
                                // already appended, so the rule is 4 characters stricter than in
                                // the check button. A 47-character name passes there (47) but
                                // fails here (47 + 4 = 51).
                                if (this.dgvExcel[9, i].Value.ToString().Trim().Length > 50)
                                {
                                    // ErrorText is only set here, never cleared, so messages left
                                    // by an earlier check or transfer stay on cells that now pass.
                                    this.dgvExcel[9, i].ErrorText = "Tên file quét Hồ sơ KC bi (lỗi do tên file vượt quá 50 ký tự)";
                                }
                                if (this.dgvExcel[10, i].Value.ToString().Trim().Length > 50)
                                {
                                    this.dgvExcel[10, i].ErrorText = "Tên file quét Hồ sơ KC bt (lỗi do tên file vượt quá 50 ký tự)";
                                }
                                if (this.dgvExcel[11, i].Value.ToString().Trim().Length > 50)
                                {
                                    this.dgvExcel[11, i].ErrorText = "Tên file quét Hồ sơ KC bt1 (lỗi do tên file vượt quá 50 ký tự)";
                                }
                                if (this.dgvExcel[12, i].Value.ToString().Trim().Length > 50)
                                {
                                    this.dgvExcel[12, i].ErrorText = "Tên file quét Hồ sơ KC bt2 (lỗi do tên file vượt quá 50 ký tự)";
                                }
                                if (this.dgvExcel[13, i].Value.ToString().Trim().Length > 50)
                                {
                                    this.dgvExcel[13, i].ErrorText = "Tên file quét Hồ sơ KC bt3 (lỗi do tên file vượt quá 50 ký tự)";
                                }
                                if (this.dgvExcel[14, i].Value.ToString().Trim().Length > 50)
                                {
                                    this.dgvExcel[14, i].ErrorText = "Tên file quét Hồ sơ KC bt4 (lỗi do tên file vượt quá 50 ký tự)";
                                }
                            }
                        }
                        catch
                        {
                            // Row errors are handled here and return directly, so the outer
                            // handler neither logs them nor resets the progress bar.
                            MessageBox.Show("Lỗi dữ liệu", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    // The success message appears when at least one row's main file was found,
                    // even if other rows were not.
                    if (num > 0)
                    {
                        // The name shown is the trimmed workbook path from txtFileName.
                        MessageBox.Show("Đa chuyển xong thông tin từ file Excel " + this.txtFileName.Text, "Thông báo");
                        this.prbar.Value = 0;
                    }
                    else
                    {
                        // The count is the grid's full row count, including non-numeric rows that
                        // were skipped; a sheet of 10 rows with 2 heading rows reports 10.
                        MessageBox.Show("Tất cả " + this.dgvExcel.RowCount + " dòng dữ liệu không chuyển được vào Hồ sơ quét", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.prbar.Value = 0;
                    }
                }
            }
            catch (Exception exception)
            {
                // Only failures outside the row loop reach here. They are logged through
                // CommonVariable.CapNhatLoi before the progress bar is reset.
                CommonVariable.CapNhatLoi("Fom: ImportThongTianHoSoQuet - Error: " + exception.ToString());
                // The bar is reset here too, so a failure before or after the loop leaves it at 0.
                MessageBox.Show("Đã xảy ra lỗi khi nhập thực hiện nhập liệu", "Thông báo");
                this.prbar.Value = 0;
            }
        }

        /// <summary>
        /// Loads the chosen workbook's first sheet into the grid; the check and transfer handlers
        /// work only on this bound data.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            // Receives the selected workbook path through the ref argument of GetFileDlg.
            string str = "";
            // Proceeds only when GetFileDlg returns 1; any other result leaves the grid and the
            // file name unchanged.
            if (DBExcel.GetFileDlg(ref str) == 1)
            {
                // Any earlier connection stored in this shared field is replaced by one to the
                // chosen workbook.
                CommonVariable.khoDuLieu_XA_HUYEN = new DBExcel(DBExcel.ExcelConnectionString(str));
                // When the connection does not open, nothing is shown and the grid and file name
                // stay as they were.
                if (CommonVariable.khoDuLieu_XA_HUYEN.OpenConnection())
                {
                    // Each row of the returned table carries a TABLE_NAME value, and the first
                    // row's value is placed inside square brackets to form the query.
                    DataTable sheetTable = CommonVariable.khoDuLieu_XA_HUYEN.GetSheetTable();
                    if (sheetTable.Rows.Count > 0)
                    {
                        // The file name is kept only when the workbook lists at least one sheet.
                        this.txtFileName.Text = str;
                        // Only the first sheet returned by GetSheetTable is read, all of its
                        // columns, as the check and transfer buttons read columns 0 to 19.
                        DataTable data = CommonVariable.khoDuLieu_XA_HUYEN.ExcuteQueryAsDataTable("SELECT * From [" + sheetTable.Rows[0]["TABLE_NAME"].ToString() + "]");
                        // Binding replaces the grid's earlier contents; from here each grid row
                        // mirrors a row of the DataTable.
                        this.dgvExcel.DataSource = data;
                        // Only the first eleven columns get fixed widths; columns 11 onward keep
                        // their default width.
                        this.dgvExcel.Columns[0].Width = 50;
                        this.dgvExcel.Columns[1].Width = 100;
                        this.dgvExcel.Columns[2].Width = 50;
                        this.dgvExcel.Columns[3].Width = 50;
                        this.dgvExcel.Columns[4].Width = 0x4b;
                        this.dgvExcel.Columns[5].Width = 50;
                        this.dgvExcel.Columns[6].Width = 50;
                        this.dgvExcel.Columns[7].Width = 50;
                        this.dgvExcel.Columns[8].Width = 50;
                        this.dgvExcel.Columns[9].Width = 200;
                        this.dgvExcel.Columns[10].Width = 200;
                    }
                    else
                    {
                        MessageBox.Show("Không tìm thấy dữ liệu trong file excel đã chọn", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Fills txtPath only when the dialog returns OK; Cancel keeps the previous path.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            this.dlgFolder.ShowNewFolderButton = true;
            this.dlgFolder.Description = "Hãy chọn thư mục cần xem các file Excel";
            if (this.dlgFolder.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPath.Text = this.dlgFolder.SelectedPath.ToString();
            }
        }

        /// <summary>
        /// Sets the shared flag on every close request made to this form.
        /// </summary>
        private void frmImportThongTinHoSoQuet_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommonVariable.IsActiveForm = true;
        }

        /// <summary>
        /// Opens the template workbook through Business.OpenFileWithDefaultApp, passing a FileParas
        /// that carries only the file name, and true.
        /// </summary>
        private void lnkExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The template workbook is expected in the SoLieu folder under CommonVariable.Path.
            // When it is missing, the user is told to correct the path in the configuration file.
            string filename = CommonVariable.Path + @"\SoLieu\ExcelDangThongTinHoSoQuet.xls";
            if (File.Exists(filename))
            {
                FileParas parameters = new FileParas
                {
                    filename = filename
                };
                Business.OpenFileWithDefaultApp(parameters, true);
            }
            else
            {
                MessageBox.Show("Không tìm thấy file excel mẫu \nHãy sửa lại đường dẫn trong file cấu hình ", "File trống", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Together with optSubFolder_CheckedChanged this keeps exactly one of the two options
        /// checked: unchecking either one checks the other.
        /// </summary>
        private void optFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optFolder.Checked)
            {
                // Setting Checked on the partner raises its CheckedChanged, which sets this button
                // to the value it already has. No event is raised for an unchanged value, so the
                // pair doesn't loop.
                this.optSubFolder.Checked = false;
            }
            else
            {
                this.optSubFolder.Checked = true;
            }
        }

        private void optSubFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optSubFolder.Checked)
            {
                this.optFolder.Checked = false;
            }
            else
            {
                this.optFolder.Checked = true;
            }
        }

        /// <summary>
        /// Clears the path boxes and the grid columns but leaves CommonVariable.khoDuLieu_XA_HUYEN
        /// and the radio buttons as they are, so the last connection and layout choice remain.
        /// </summary>
        public void resetData()
        {
            // A new dialog drops the previously selected folder.
            this.dlgFolder = new FolderBrowserDialog();
            this.txtPath.Text = "";
            this.txtFileName.Text = "";
            this.dgvExcel.Columns.Clear();
        }

        /// <summary>
        /// Creates and places the controls and connects the handlers: btnFileKhongDung to the
        /// check, btnChuyenThongTin to the transfer, plus the workbook, folder, link, radio and
        /// closing handlers. optSubFolder and optThuMucConToThua both start checked, so by default
        /// the path is built as column 3 then column 0, for example "D:\X\5\12\".
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dgvExcel = new DataGridView();
            this.panel1 = new Panel();
            this.txtFileName = new TextBox();
            this.lblTieuDe = new Label();
            this.dlgFolder = new FolderBrowserDialog();
            this.txtPath = new TextBox();
            this.label7 = new Label();
            this.lnkExcel = new LinkLabel();
            this.optFolder = new RadioButton();
            this.optSubFolder = new RadioButton();
            this.prbar = new ProgressBar();
            this.panel3 = new Panel();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label6 = new Label();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
            this.gbTenThuMucCon = new GroupBox();
            this.optThuMucConToThua = new RadioButton();
            this.optThuMucConSoPhatHanh = new RadioButton();
            this.chkUnicode = new CheckBox();
            this.panel6 = new Panel();
            this.btnFileKhongDung = new MyXPButton();
            this.btnOpenFolder = new MyXPButton();
            this.btnChuyenThongTin = new MyXPButton();
            this.btnOpenFileDlg = new MyXPButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbTenThuMucCon.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 100);
            this.label1.Name = "label1";
            this.label1.Size = new Size(141, 13);
            this.label1.TabIndex = 557;
            this.label1.Text = "File Excel tên file Hồ sơ quét";
            this.dgvExcel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcel.Location = new Point(4, 129);
            this.dgvExcel.Name = "dgvExcel";
            this.dgvExcel.Size = new Size(686, 238);
            this.dgvExcel.TabIndex = 554;
            this.dgvExcel.CellContentClick += new DataGridViewCellEventHandler(this.dgvExcel_CellContentClick);
            this.panel1.BackColor = Color.SteelBlue;
            this.panel1.Location = new Point(-2, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(697, 8);
            this.panel1.TabIndex = 553;
            this.txtFileName.Location = new Point(169, 97);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(286, 20);
            this.txtFileName.TabIndex = 549;
            this.lblTieuDe.Font = new Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = Color.SteelBlue;
            this.lblTieuDe.Location = new Point(2, -2);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new Size(693, 46);
            this.lblTieuDe.TabIndex = 552;
            this.lblTieuDe.TextAlign = ContentAlignment.MiddleCenter;
            this.txtPath.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.Location = new Point(331, 60);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(254, 21);
            this.txtPath.TabIndex = 577;
            this.label7.AllowDrop = true;
            this.label7.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(122, 56);
            this.label7.Name = "label7";
            this.label7.Size = new Size(197, 32);
            this.label7.TabIndex = 576;
            this.label7.Text = "Thư mục (Folder) \"Set at Home dir\" phần mềm FileZilla  (lưu hồ sơ quét)";
            this.lnkExcel.AutoSize = true;
            this.lnkExcel.Location = new Point(618, 101);
            this.lnkExcel.Name = "lnkExcel";
            this.lnkExcel.Size = new Size(67, 13);
            this.lnkExcel.TabIndex = 582;
            this.lnkExcel.TabStop = true;
            this.lnkExcel.Text = "Xem file mẫu";
            this.lnkExcel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkExcel_LinkClicked);
            this.optFolder.AutoSize = true;
            this.optFolder.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optFolder.ForeColor = Color.Black;
            this.optFolder.Location = new Point(8, 32);
            this.optFolder.Name = "optFolder";
            this.optFolder.Size = new Size(133, 17);
            this.optFolder.TabIndex = 591;
            this.optFolder.Text = "Không có thư mục con";
            this.optFolder.UseVisualStyleBackColor = true;
            this.optFolder.CheckedChanged += new EventHandler(this.optFolder_CheckedChanged);
            this.optSubFolder.AutoSize = true;
            this.optSubFolder.Checked = true;
            this.optSubFolder.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optSubFolder.ForeColor = Color.Black;
            this.optSubFolder.Location = new Point(8, 11);
            this.optSubFolder.Name = "optSubFolder";
            this.optSubFolder.Size = new Size(100, 17);
            this.optSubFolder.TabIndex = 590;
            this.optSubFolder.TabStop = true;
            this.optSubFolder.Text = "Có thư mục con";
            this.optSubFolder.UseVisualStyleBackColor = true;
            this.optSubFolder.CheckedChanged += new EventHandler(this.optSubFolder_CheckedChanged);
            this.prbar.Location = new Point(-1, 437);
            this.prbar.Name = "prbar";
            this.prbar.Size = new Size(694, 10);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 595;
            this.panel3.BackColor = Color.SteelBlue;
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new Point(-2, 447);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(697, 135);
            this.panel3.TabIndex = 596;
            this.label18.AllowDrop = true;
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(386, 59);
            this.label18.Name = "label18";
            this.label18.Size = new Size(231, 15);
            this.label18.TabIndex = 600;
            this.label18.Text = "Tên file quét không được dài quá 50 ký tự.";
            this.label17.AllowDrop = true;
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = Color.White;
            this.label17.Location = new Point(116, 46);
            this.label17.Name = "label17";
            this.label17.Size = new Size(500, 15);
            this.label17.TabIndex = 598;
            this.label17.Text = "Hoặc cách lưu khác (Không có thư mục con) như: D:\\DamDoi\\32155\\32155-1-8-AB013689.pdf";
            this.label16.AllowDrop = true;
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = Color.White;
            this.label16.Location = new Point(45, 31);
            this.label16.Name = "label16";
            this.label16.Size = new Size(571, 15);
            this.label16.TabIndex = 597;
            this.label16.Text = "File quét (của tờ 1 thửa số 8) lưu trong thư mục ví dụ như: D:\\DamDoi\\32155\\1-8\\32155-GCN-AB013689.pdf";
            this.label15.AllowDrop = true;
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = Color.White;
            this.label15.Location = new Point(44, 17);
            this.label15.Name = "label15";
            this.label15.Size = new Size(503, 15);
            this.label15.TabIndex = 596;
            this.label15.Text = "Ví dụ:      D:\\DamDoi\\32155 thì vào phần mềm FileZilla  chọn \"Set at Home dir\" là \"D\\DamDoi\"";
            this.label14.AllowDrop = true;
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.White;
            this.label14.Location = new Point(44, 2);
            this.label14.Name = "label14";
            this.label14.Size = new Size(368, 15);
            this.label14.TabIndex = 595;
            this.label14.Text = "Thư mục chứa file Hồ sơ quét nên đặt là: Tên Huyện (quận)\\Mã xã   ";
            this.label13.ForeColor = Color.White;
            this.label13.Location = new Point(553, 116);
            this.label13.Name = "label13";
            this.label13.Size = new Size(123, 16);
            this.label13.TabIndex = 594;
            this.label13.Text = "Cột  J: Tên file quét 6";
            this.label12.ForeColor = Color.White;
            this.label12.Location = new Point(553, 104);
            this.label12.Name = "label12";
            this.label12.Size = new Size(137, 16);
            this.label12.TabIndex = 593;
            this.label12.Text = "Cột  I:  Tên file quét 5";
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(553, 91);
            this.label11.Name = "label11";
            this.label11.Size = new Size(137, 16);
            this.label11.TabIndex = 592;
            this.label11.Text = "Cột H: Tên file quét 4";
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(323, 116);
            this.label6.Name = "label6";
            this.label6.Size = new Size(173, 16);
            this.label6.TabIndex = 591;
            this.label6.Text = "Cột G: Tên file quét 3";
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(87, 91);
            this.label10.Name = "label10";
            this.label10.Size = new Size(119, 16);
            this.label10.TabIndex = 590;
            this.label10.Text = "Cột A: Số thứ tự (F1)";
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(6, 74);
            this.label8.Name = "label8";
            this.label8.Size = new Size(657, 16);
            this.label8.TabIndex = 589;
            this.label8.Text = "File Excel tên file Hồ sơ quét phải có các cột như sau  (các cột từ E, . . ., J cột nào không có dữ liệu thì để trống)";
            this.label9.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(2, 1);
            this.label9.Name = "label9";
            this.label9.Size = new Size(50, 22);
            this.label9.TabIndex = 588;
            this.label9.Text = "Chú ý:";
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(323, 103);
            this.label5.Name = "label5";
            this.label5.Size = new Size(173, 16);
            this.label5.TabIndex = 587;
            this.label5.Text = "Cột F: Tên file quét Giấy tờ ";
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(323, 90);
            this.label4.Name = "label4";
            this.label4.Size = new Size(202, 16);
            this.label4.TabIndex = 586;
            this.label4.Text = "Cột E: Tên file quét Giấy chứng nhận";
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(87, 117);
            this.label3.Name = "label3";
            this.label3.Size = new Size(119, 16);
            this.label3.TabIndex = 585;
            this.label3.Text = "Cột D: Thửa đất số";
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(87, 104);
            this.label2.Name = "label2";
            this.label2.Size = new Size(119, 16);
            this.label2.TabIndex = 584;
            this.label2.Text = "Cột C: Tờ bản đồ";
            this.groupBox1.Controls.Add(this.optSubFolder);
            this.groupBox1.Controls.Add(this.optFolder);
            this.groupBox1.Location = new Point(7, 383);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(139, 50);
            this.groupBox1.TabIndex = 597;
            this.groupBox1.TabStop = false;
            this.gbTenThuMucCon.Controls.Add(this.optThuMucConToThua);
            this.gbTenThuMucCon.Controls.Add(this.optThuMucConSoPhatHanh);
            this.gbTenThuMucCon.Location = new Point(153, 383);
            this.gbTenThuMucCon.Name = "gbTenThuMucCon";
            this.gbTenThuMucCon.Size = new Size(166, 50);
            this.gbTenThuMucCon.TabIndex = 598;
            this.gbTenThuMucCon.TabStop = false;
            this.optThuMucConToThua.AutoSize = true;
            this.optThuMucConToThua.Checked = true;
            this.optThuMucConToThua.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optThuMucConToThua.ForeColor = Color.Black;
            this.optThuMucConToThua.Location = new Point(8, 11);
            this.optThuMucConToThua.Name = "optThuMucConToThua";
            this.optThuMucConToThua.Size = new Size(135, 17);
            this.optThuMucConToThua.TabIndex = 590;
            this.optThuMucConToThua.TabStop = true;
            this.optThuMucConToThua.Text = "Thư mục con: Tờ-Thửa";
            this.optThuMucConToThua.UseVisualStyleBackColor = true;
            this.optThuMucConSoPhatHanh.AutoSize = true;
            this.optThuMucConSoPhatHanh.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optThuMucConSoPhatHanh.ForeColor = Color.Black;
            this.optThuMucConSoPhatHanh.Location = new Point(8, 32);
            this.optThuMucConSoPhatHanh.Name = "optThuMucConSoPhatHanh";
            this.optThuMucConSoPhatHanh.Size = new Size(161, 17);
            this.optThuMucConSoPhatHanh.TabIndex = 591;
            this.optThuMucConSoPhatHanh.Text = "Thư mục con: Số phát hành ";
            this.optThuMucConSoPhatHanh.UseVisualStyleBackColor = true;
            this.chkUnicode.AutoSize = true;
            this.chkUnicode.Checked = true;
            this.chkUnicode.CheckState = CheckState.Checked;
            this.chkUnicode.Location = new Point(5, 371);
            this.chkUnicode.Name = "chkUnicode";
            this.chkUnicode.Size = new Size(149, 17);
            this.chkUnicode.TabIndex = 599;
            this.chkUnicode.Text = "Font File Excel là Unicode";
            this.chkUnicode.UseVisualStyleBackColor = true;
            this.panel6.BackColor = Color.SteelBlue;
            this.panel6.Location = new Point(694, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(3, 581);
            this.panel6.TabIndex = 600;
            this.btnFileKhongDung.AdjustImageLocation = new Point(0, 0);
            this.btnFileKhongDung.BtnShape = emunType.BtnShape.Rectangle;
            this.btnFileKhongDung.BtnStyle = emunType.XPStyle.Default;
            this.btnFileKhongDung.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFileKhongDung.ForeColor = Color.Black;
            this.btnFileKhongDung.Location = new Point(583, 372);
            this.btnFileKhongDung.Name = "btnFileKhongDung";
            this.btnFileKhongDung.Size = new Size(102, 26);
            this.btnFileKhongDung.TabIndex = 581;
            this.btnFileKhongDung.Text = "Kiểm tra file  ";
            this.btnFileKhongDung.UseVisualStyleBackColor = true;
            this.btnFileKhongDung.Click += new EventHandler(this.btnCheckInput_Click);
            this.btnOpenFolder.AdjustImageLocation = new Point(0, 0);
            this.btnOpenFolder.BtnShape = emunType.BtnShape.Rectangle;
            this.btnOpenFolder.BtnStyle = emunType.XPStyle.Default;
            this.btnOpenFolder.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenFolder.ForeColor = Color.Black;
            this.btnOpenFolder.Location = new Point(591, 56);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new Size(95, 26);
            this.btnOpenFolder.TabIndex = 578;
            this.btnOpenFolder.Text = "Mở chọn thư mục ";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
            this.btnChuyenThongTin.AdjustImageLocation = new Point(0, 0);
            this.btnChuyenThongTin.BtnShape = emunType.BtnShape.Rectangle;
            this.btnChuyenThongTin.BtnStyle = emunType.XPStyle.Default;
            this.btnChuyenThongTin.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenThongTin.ForeColor = Color.SteelBlue;
            this.btnChuyenThongTin.Location = new Point(331, 401);
            this.btnChuyenThongTin.Name = "btnChuyenThongTin";
            this.btnChuyenThongTin.Size = new Size(355, 26);
            this.btnChuyenThongTin.TabIndex = 555;
            this.btnChuyenThongTin.Text = "Lấy thông tin Hồ sơ quét từ file excel vào phần mềm";
            this.btnChuyenThongTin.UseVisualStyleBackColor = true;
            this.btnChuyenThongTin.Click += new EventHandler(this.btnChuyenThongTin_Click);
            this.btnOpenFileDlg.AdjustImageLocation = new Point(0, 0);
            this.btnOpenFileDlg.BtnShape = emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new Point(461, 93);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new Size(134, 26);
            this.btnOpenFileDlg.TabIndex = 550;
            this.btnOpenFileDlg.Text = "Chọn file excel";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new EventHandler(this.btnOpenFileDlg_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(696, 580);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.chkUnicode);
            this.Controls.Add(this.gbTenThuMucCon);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.lnkExcel);
            this.Controls.Add(this.btnFileKhongDung);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnChuyenThongTin);
            this.Controls.Add(this.dgvExcel);
            this.Controls.Add(this.btnOpenFileDlg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblTieuDe);
            this.MaximizeBox = false;
            this.Name = "frmImportThongTinHoSoQuet";
            this.Text = "Cập nhật thông tin Hồ sơ quét từ file Excel";
            this.FormClosing += new FormClosingEventHandler(this.frmImportThongTinHoSoQuet_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbTenThuMucCon.ResumeLayout(false);
            this.gbTenThuMucCon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
