using System;
using System.Drawing;
using System.Windows.Forms;

namespace LIS
{
    /// <summary>
    /// The layout helpers of the designers written for screens that came without one. The ViLis transfer screens
    /// are one scrolling column of groups, a group a column of its controls (Column, Group, Add); the registration
    /// screens (FrmDangKy, FrmChuaDangKy) flow captioned controls and buttons (Them, NutLoc, Hop, Trang); the book
    /// screens (frmSoMucKe, frmSoDiaChinhDienTu) place each control at its bounds (Place).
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

        /// <summary>The control put in its container, after a caption label when it has one.</summary>
        internal static void Them(Control cha, string nhan, Control c)
        {
            if (nhan != null) cha.Controls.Add(new Label { Text = nhan, AutoSize = true });
            cha.Controls.Add(c);
        }

        /// <summary>A button of the given text and width that runs its handler when clicked.</summary>
        internal static Button NutLoc(string nhan, int rong, EventHandler xuLy)
        {
            return NutLoc(null, nhan, rong, xuLy);
        }

        /// <summary>The same button under a name; a null handler leaves it without one.</summary>
        internal static Button NutLoc(string ten, string nhan, int rong, EventHandler xuLy)
        {
            Button b = new Button { Text = nhan, Width = rong };
            if (ten != null) b.Name = ten;
            if (xuLy != null) b.Click += xuLy;
            return b;
        }

        internal static CheckBox Hop(string nhan)
        {
            return new CheckBox { Text = nhan, AutoSize = true };
        }

        /// <summary>A new page of the tab control, with the scrolling flow its controls go into.</summary>
        internal static FlowLayoutPanel Trang(TabControl tab, string nhan)
        {
            TabPage trang = new TabPage(nhan);
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            trang.Controls.Add(pnl);
            tab.TabPages.Add(trang);
            return pnl;
        }

        /// <summary>The control, its text and place, put in its container.</summary>
        internal static T Place<T>(Control parent, T c, string text, int x, int y, int w, int h) where T : Control
        {
            c.Text = text;
            c.Bounds = new Rectangle(x, y, w, h);
            parent.Controls.Add(c);
            return c;
        }
    }
}
