using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Managed components are released only when disposing is true, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && c2ec45463361423f911fe5df355437339 != null)
                c2ec45463361423f911fe5df355437339.Dispose();
            // Base disposal must still run so the form's own handle and controls are released.
            base.Dispose(disposing);
        }
    }
}
