using System.Drawing;

namespace LIS.Properties
{
    /// <summary>
    /// The program's images (Properties.Resources). The pictures are not in the repository: each is
    /// a blank (transparent) placeholder of icon size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap DeleteRed { get { return new Bitmap(16, 16); } }
        internal static Bitmap Save1 { get { return new Bitmap(16, 16); } }
    }
}
