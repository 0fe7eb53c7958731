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
        /// One item a row: the first column is the item text, the other columns its subitems
        /// (CommonFunction.fillDataGrid).
        /// </summary>
        public void c4c768e51f934c609dde0b20fd76c2864(ListView listView, DataTable table)
        {
            new CommonFunction().fillDataGrid(listView, table);
        }
        /// <summary>
        /// Selects and scrolls to the first item whose text is the given owner code
        /// (CommonFunction.findInListView).
        /// </summary>
        public void c13cb85051ad434c0589085588485c448(ListView listView, string maCSD)
        {
            new CommonFunction().findInListView(listView, maCSD);
        }
    }
}
