using System.Data;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Fills the owner list of FrmChuaDangKy from a query result and reselects an owner in it.
    /// </summary>
    public class c717233dd1730ab3c33e13ba7a0ed3a94
    {
        /// <summary>
        /// One item a row: the first column is the item text, the other columns its subitems.
        /// </summary>
        public void c4c768e51f934c609dde0b20fd76c2864(ListView listView, DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                ListViewItem item = listView.Items.Add(row[0].ToString());
                for (int i = 1; i < table.Columns.Count; i++)
                    item.SubItems.Add(row[i].ToString());
            }
        }

        /// <summary>
        /// Selects and scrolls to the first item whose text is the given owner code.
        /// </summary>
        public void c13cb85051ad434c0589085588485c448(ListView listView, string maCSD)
        {
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Text == maCSD)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }
    }
}
