using System.Drawing;
using System.Windows.Forms;

namespace LIS
{
    /// <summary>
    /// Plain layout for the designers written for the ViLis transfer screens, which came without one: the form is
    /// one scrolling column of groups, and a group is a column of its controls.
    /// </summary>
    internal static class FormLayout
    {
        internal static FlowLayoutPanel Column(Control form)
        {
            var f = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            form.Controls.Add(f);
            return f;
        }

        /// <summary>A group box or panel placed in flow, with the column its own controls go into.</summary>
        internal static FlowLayoutPanel Group(Control flow, Control box, string name, string text = null)
        {
            var f = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            box.Controls.Add(f);
            box.AutoSize = true;
            if (box is GroupBox g) g.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            if (box is Panel p) p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Add(flow, box, name, text);
            return f;
        }

        internal static T Add<T>(Control flow, T c, string name, string text = null) where T : Control
        {
            c.Name = name;
            if (text != null) c.Text = text;
            if (c is Label || c is ButtonBase) c.AutoSize = true;
            if (c is TextBox) c.Width = 180;
            if (c is ProgressBar) c.Width = 640;
            flow.Controls.Add(c);
            return c;
        }
    }
}
