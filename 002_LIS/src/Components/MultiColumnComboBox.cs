using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LIS.Components
{
    /// <summary>
    /// A ComboBox bound to a table whose drop-down list shows every column of each row side by
    /// side (e.g. a code and its name); the box itself shows the DisplayMember. The designer sets
    /// DrawMode.OwnerDrawVariable so that the items are drawn here.
    /// </summary>
    public class MultiColumnComboBox : ComboBox
    {
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = Font.Height + 2;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                DataRowView row = Items[e.Index] as DataRowView;
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                if (row == null || (e.State & DrawItemState.ComboBoxEdit) != 0)
                {
                    TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    int count = row.Row.Table.Columns.Count;
                    int width = e.Bounds.Width / (count == 0 ? 1 : count);
                    for (int i = 0; i < count; i++)
                    {
                        Rectangle cell = new Rectangle(e.Bounds.X + i * width, e.Bounds.Y, width, e.Bounds.Height);
                        TextRenderer.DrawText(e.Graphics, row[i].ToString(), Font, cell, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                }
            }
            e.DrawFocusRectangle();
        }
    }
}
