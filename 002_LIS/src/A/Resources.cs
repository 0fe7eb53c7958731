using System.Drawing;

namespace A
{
    /// <summary>
    /// The images the forms take from namespace A. The pictures are not in the repository: each is
    /// a blank (transparent) placeholder of icon size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Download { get { return new Bitmap(16, 16); } }
        internal static Bitmap DeleteRed { get { return new Bitmap(16, 16); } }
    }
}
