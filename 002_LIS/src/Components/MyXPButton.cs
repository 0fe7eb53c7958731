/*
 * A Button whose BtnShape, BtnStyle and AdjustImageLocation setters store the new value and call
 * Invalidate so the control repaints. Setting a style other than Default also sets a fixed
 * BackColor. The Ellipse shape takes effect in OnResize, which clips the button to an oval region.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LIS.Components
{
    /// <summary>
    /// The program's button: a Button with a shape, a colour style and an offset for its image.
    /// </summary>
    public class MyXPButton : Button
    {
        private emunType.BtnShape btnShape = emunType.BtnShape.Rectangle;
        private emunType.XPStyle btnStyle = emunType.XPStyle.Default;
        private Point adjustImageLocation = new Point(0, 0);

        public emunType.BtnShape BtnShape
        {
            get { return btnShape; }
            set { btnShape = value; Invalidate(); }
        }

        public emunType.XPStyle BtnStyle
        {
            get { return btnStyle; }
            set
            {
                btnStyle = value;
                // Only the three named styles change BackColor; Default keeps whatever colour the
                // button already had.
                if (btnStyle == emunType.XPStyle.OliveGreen)
                    BackColor = Color.FromArgb(181, 196, 143);
                else if (btnStyle == emunType.XPStyle.Blue)
                    BackColor = Color.FromArgb(190, 210, 240);
                else if (btnStyle == emunType.XPStyle.Silver)
                    BackColor = Color.FromArgb(225, 225, 230);
                Invalidate();
            }
        }

        public Point AdjustImageLocation
        {
            get { return adjustImageLocation; }
            set { adjustImageLocation = value; Invalidate(); }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // The size check skips a zero-sized control. The oval spans the control's full width
            // and height, so an 80x30 button gets an 80x30 elliptical region.
            if (btnShape == emunType.BtnShape.Ellipse && Width > 0 && Height > 0)
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddEllipse(0, 0, Width, Height);
                Region = new Region(path);
            }
        }
    }
}
