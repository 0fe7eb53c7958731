/*
 * Static drawing helpers for painting a flat button with a rounded outline. They provide fixed RGB
 * colors as properties, map a ContentAlignment to a GDI+ StringFormat for placing text, draw a
 * rounded or square border, and erase a strip left of a client area. The methods share no state
 * and each works only on the Graphics passed in, and the private constructor keeps the class from
 * being instantiated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace A
{
    internal sealed class RoundButton
    {
        private RoundButton()
        {
        }


        /// <summary>
        /// Each property builds a new opaque Color from fixed RGB values on every read. BorderColor
        /// is also the pen color DrawRectangle uses.
        /// </summary>
        public static Color BorderColor
        {
            get { return Color.FromArgb(127,157,185); }
        }
        public static Color ClickingColor
        {
            get { return Color.FromArgb(201, 199, 186); }
        }
        public static Color BorderColorDarkBlue
        {
            get { return Color.FromArgb(28, 81, 128); }
        }
        public static Color HighlightColor
        {
            get { return Color.FromArgb(202, 200, 187); }
        }
        public static Color GreyBackground
        {
            get { return Color.FromArgb(236, 233, 216); }
        }
        public static Color TextColorDisabled
        {
            get { return Color.FromArgb(161, 161, 146); }
        }
        
        public static StringFormat GetStringFormat(ContentAlignment contentAlignment)
        {
            // Enum.IsDefined accepts only single named values, so a combined or out-of-range value
            // throws InvalidEnumArgumentException before any StringFormat is made.
            if (!Enum.IsDefined(typeof(ContentAlignment), contentAlignment))
                throw new InvalidEnumArgumentException("contentAlignment", (int)contentAlignment,
                    typeof(ContentAlignment));

            // create a StringFormat Object with the respective alignment and line alignment
            StringFormat stringFormat = new StringFormat();
            // The vertical word of the name sets LineAlignment and the horizontal word sets
            // Alignment: Top and Left become Near, Middle and Center become Center, Bottom and
            // Right become Far. For example, BottomLeft gives LineAlignment Far and Alignment
            // Near.
            switch (contentAlignment)
            {
                case ContentAlignment.MiddleCenter:
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleLeft:
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleRight:
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.TopCenter:
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopLeft:
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.BottomRight:
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Far;
                    break;
            }
            // The returned StringFormat is a new disposable object owned by the caller.
            return stringFormat;
        }
        /// <summary>
        /// Draws four straight edges, each shortened by half the corner size at both ends, and
        /// joins them with four quarter arcs, each inside a ConnerSize box at a corner. Angles run
        /// clockwise from the positive x-axis, so the top-right arc starts at 270 and sweeps 90 to
        /// meet the right edge.
        /// </summary>
        public static void DrawRoundRect(Graphics graphics, Pen Pen, Rectangle rectangle, Size ConnerSize)
        {
            SmoothingMode oldSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Example: rectangle (0, 0, 100, 40) with ConnerSize 10 by 10 draws this top edge from
            // x 5 to x 95 at y 0, and the next arc in the box (90, 0, 10, 10).
            graphics.DrawLine(Pen, rectangle.Left + ConnerSize.Width / 2, rectangle.Top, rectangle.Right - ConnerSize.Width / 2, rectangle.Top);
            graphics.DrawArc(Pen, rectangle.Right - ConnerSize.Width, rectangle.Top, ConnerSize.Width, ConnerSize.Height, 270, 90);
            graphics.DrawLine(Pen, rectangle.Right, rectangle.Top + ConnerSize.Height / 2, rectangle.Right, rectangle.Bottom - ConnerSize.Height / 2);
            graphics.DrawArc(Pen, rectangle.Right - ConnerSize.Width, rectangle.Bottom - ConnerSize.Height, ConnerSize.Width, ConnerSize.Height, 0, 90);
            graphics.DrawLine(Pen, rectangle.Right - ConnerSize.Width / 2, rectangle.Bottom, rectangle.Left + ConnerSize.Width / 2, rectangle.Bottom);
            graphics.DrawArc(Pen, rectangle.Left, rectangle.Bottom - ConnerSize.Height, ConnerSize.Width, ConnerSize.Height, 90, 90);
            graphics.DrawLine(Pen, rectangle.Left, rectangle.Bottom - ConnerSize.Height / 2, rectangle.Left, rectangle.Top + ConnerSize.Height / 2);
            graphics.DrawArc(Pen, rectangle.Left, rectangle.Top, ConnerSize.Width, ConnerSize.Height, 180, 90);
            // Restoring the saved mode keeps anti-aliasing from leaking into later drawing on the
            // same Graphics.
            graphics.SmoothingMode = oldSmoothingMode;
        }
        public static void DrawRectangle(Graphics graphics, int X, int Y, int Width, int Height)
        {
            // A width-0 pen draws one pixel wide at any scale, and GDI+ outlines Width + 1 by
            // Height + 1 pixels.
            graphics.DrawRectangle(new Pen(BorderColor, 0), X, Y, Width, Height);
        }
        public static void EraseBorderLeft(Graphics graphics, Rectangle ClientRectangle)
        {
            // Paints a 2-pixel-wide strip just left of the client rectangle in the window
            // background color. It is one pixel taller than the area, so it also covers the bottom
            // row that an outline of that height reaches.
            graphics.FillRectangle(new SolidBrush(SystemColors.Window), ClientRectangle.X - 2, ClientRectangle.Y, 2, ClientRectangle.Height + 1);
        }
    }
}
