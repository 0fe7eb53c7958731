using System.Data;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Fills the owner list of FrmChuaDangKy from a query result and reselects an owner in it.
    /// </summary>
    public class ListViewChuHelper
    {
        /// <summary>
        /// One item a row: the first column is the item text, the other columns its subitems
        /// (CommonFunction.fillDataGrid).
        /// </summary>
        public void fillListViewChu(ListView listView, DataTable table)
        {
            new CommonFunction().fillDataGrid(listView, table);
        }
        /// <summary>
        /// Selects and scrolls to the first item whose text is the given owner code
        /// (CommonFunction.findInListView).
        /// </summary>
        public void SelectItemByMaCSD(ListView listView, string maCSD)
        {
            new CommonFunction().findInListView(listView, maCSD);
        }
    }
}
