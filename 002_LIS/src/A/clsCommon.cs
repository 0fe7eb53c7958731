using System.Data;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// List view helper of the list screens.
    /// </summary>
    public class clsCommon
    {
        /// <summary>
        /// Shows the table in the list view, one row a line: the first column holds the 1-based row
        /// number and the next ones the table's columns, so a one-column table's value is in the
        /// second column. Earlier lines are cleared. Columns the view lacks are added, headed by
        /// the table's column names.
        /// </summary>
        public void fTaoColHienThilvwV2(ListView lvw, DataTable dt)
        {
            lvw.Items.Clear();
            if (lvw.Columns.Count == 0) lvw.Columns.Add("STT", 40);
            for (int i = lvw.Columns.Count - 1; i < dt.Columns.Count; i++)
                lvw.Columns.Add(dt.Columns[i].ColumnName, 100);
            for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
            {
                string[] strData = new string[dt.Columns.Count + 1];
                strData[0] = (iRow + 1).ToString();
                for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
                    strData[iCol + 1] = dt.Rows[iRow][iCol].ToString();
                lvw.Items.Add(new ListViewItem(strData));
            }
        }
    }
}
