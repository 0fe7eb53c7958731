using System.Data;
using System.Windows.Forms;

namespace LIS.Components
{
    /// <summary>
    /// Fills list views from query results: one item a row, the first column as the item text
    /// (e.g. the map sheet number) and the other columns as its subitems.
    /// </summary>
    public class ListViewHelper
    {
        public void fillListViewControl(ListView lvw, DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = lvw.Items.Add(row[0].ToString());
                for (int i = 1; i < dt.Columns.Count; i++)
                    item.SubItems.Add(row[i].ToString());
            }
        }

        /// <summary>As fillListViewControl; columns the view lacks are added first, headed by the table's column names.</summary>
        public void MyAddColumnForListView(ListView lvw, DataTable dt)
        {
            for (int i = lvw.Columns.Count; i < dt.Columns.Count; i++)
                lvw.Columns.Add(dt.Columns[i].ColumnName, 80);
            fillListViewControl(lvw, dt);
        }
    }
}
