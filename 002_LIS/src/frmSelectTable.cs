/*
 * A modal sheet picker: the constructor lists the non-empty sheet names and preselects the first.
 * Chọn writes the chosen name to the static SelectedTable of the screen that iForm selects and
 * closes with OK. Thoát closes with Cancel and stores nothing.
 */
using System;
using System.Windows.Forms;

namespace LIS
{
    /// <summary>
    /// Sheet picker of the Excel importers: lists the workbook's sheets and puts the chosen one in
    /// the static SelectedTable of the screen that opened it. iForm names that screen (the number
    /// each caller passes). Cancel leaves SelectedTable as it was.
    /// </summary>
    public class frmSelectTable : Form
    {
        /// <summary>
        /// This is read only in btnChon_Click, to pick the screen whose SelectedTable receives the
        /// choice.
        /// </summary>
        private readonly int iForm;
        private Label lblChon;
        private ListBox lstTable;
        private Button btnChon;
        private Button btnThoat;

        public frmSelectTable(string[] arrTable, int iForm)
        {
            InitializeComponent();
            this.iForm = iForm;
            // The callers' arrays have unused (null) slots at the end.
            foreach (string strTable in arrTable)
            {
                if (!string.IsNullOrEmpty(strTable)) lstTable.Items.Add(strTable);
            }
            // An empty or all-null array leaves nothing selected, and Chọn then shows the prompt
            // instead of closing.
            if (lstTable.Items.Count > 0) lstTable.SelectedIndex = 0;
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            // This catches an empty list, since otherwise the first item starts selected.
            if (lstTable.SelectedItem == null)
            {
                MessageBox.Show("Vui lòng chọn một bảng !", LIS.Components.GlobalDefining.messCaption);
                return;
            }
            string strTable = lstTable.SelectedItem.ToString();
            switch (iForm)
            {
                case 1: frmLayThongTinTuExcel.SelectedTable = strTable; break;
                case 2: frmCapNhatThongTinTuExcel2.SelectedTable = strTable; break;
                case 3: frmImportThongTinHoSoQuet.SelectedTable = strTable; break;
                case 4: frmLayThongTinTuPhanMemKhac.SelectedTable = strTable; break;
                case 5: frmCapNhatDonViCapGiay.SelectedTable = strTable; break;
                case 7: frmLayThongTinTuSoMucKe.SelectedTable = strTable; break;
                case 8: frmCapNhatThongTinTuExcel3.SelectedTable = strTable; break;
            }
            // OK tells the caller that a sheet name was stored.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter and Esc to Chọn and Thoát; a double-click on the
        /// list also goes through btnChon_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblChon = new Label();
            this.lstTable = new ListBox();
            this.btnChon = new Button();
            this.btnThoat = new Button();
            this.SuspendLayout();
            this.lblChon.AutoSize = true;
            this.lblChon.Location = new System.Drawing.Point(12, 9);
            this.lblChon.Text = "Chọn bảng (sheet) cần lấy dữ liệu:";
            this.lstTable.Location = new System.Drawing.Point(12, 30);
            this.lstTable.Size = new System.Drawing.Size(260, 160);
            this.lstTable.DoubleClick += new EventHandler(this.btnChon_Click);
            this.btnChon.Location = new System.Drawing.Point(116, 200);
            this.btnChon.Size = new System.Drawing.Size(75, 25);
            this.btnChon.Text = "Chọn";
            this.btnChon.Click += new EventHandler(this.btnChon_Click);
            this.btnThoat.Location = new System.Drawing.Point(197, 200);
            this.btnThoat.Size = new System.Drawing.Size(75, 25);
            this.btnThoat.Text = "Thoát";
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
            this.AcceptButton = this.btnChon;
            this.CancelButton = this.btnThoat;
            this.ClientSize = new System.Drawing.Size(284, 236);
            this.Controls.Add(this.lblChon);
            this.Controls.Add(this.lstTable);
            this.Controls.Add(this.btnChon);
            this.Controls.Add(this.btnThoat);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Chọn bảng";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
