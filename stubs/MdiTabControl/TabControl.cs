// Stands in for the MDI Tab Control library (MdiTabControl.dll) in which FrmMain hosts its screens:
// each form added is shown (TopLevel off, no border) in a tab page of its own, and its page is removed
// when the form closes. Only the members FrmMain calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MdiTabControl
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public class GetTabRegionEventArgs : EventArgs
        {
            public Point[] Points;
            public int TabHeight;
        }

        /// <summary>Asks for the outline of a tab, in points relative to the tab, before it is drawn.</summary>
        public event EventHandler<GetTabRegionEventArgs> GetTabRegion;

        public new readonly TabPageCollection TabPages;

        public TabControl()
        {
            TabPages = new TabPageCollection(base.TabPages);
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        // Mono's TabControl reads its selected page on Enter, which fails while its last page is being removed.
        protected override void OnEnter(EventArgs e) { if (SelectedIndex < TabCount) base.OnEnter(e); }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle r = e.Bounds;
            GetTabRegionEventArgs a = new GetTabRegionEventArgs { TabHeight = r.Height, Points = new[] { new Point(0, r.Height), Point.Empty, Point.Empty, new Point(r.Width, 0), new Point(r.Width, r.Height) } };
            GetTabRegion?.Invoke(this, a);
            for (int i = 0; i < a.Points.Length; i++) a.Points[i].Offset(r.Location);
            e.Graphics.FillPolygon(e.Index == SelectedIndex ? SystemBrushes.Window : SystemBrushes.Control, a.Points);
            e.Graphics.DrawPolygon(SystemPens.ControlDark, a.Points);
            TextRenderer.DrawText(e.Graphics, base.TabPages[e.Index].Text, Font, r, ForeColor);
        }

        public class TabPageCollection
        {
            private readonly System.Windows.Forms.TabControl.TabPageCollection pages;

            internal TabPageCollection(System.Windows.Forms.TabControl.TabPageCollection pages) { this.pages = pages; }

            public int Count { get { return pages.Count; } }

            /// <summary>The page showing this form, or null.</summary>
            public TabPage this[Form form]
            {
                get
                {
                    foreach (TabPage page in pages)
                        if (page.Form == form) return page;
                    return null;
                }
            }

            public TabPage Add(Form form)
            {
                TabPage page = new TabPage(form);
                pages.Add(page);
                form.FormClosed += delegate { Remove(page); };
                form.Show();
                return page;
            }

            public void Remove(TabPage page) { pages.Remove(page); }
        }
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
        internal readonly Form Form;

        internal TabPage(Form form) : base(form.Text)
        {
            Form = form;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
        }

        public new void Select() { ((System.Windows.Forms.TabControl)Parent).SelectedTab = this; }
    }
}
