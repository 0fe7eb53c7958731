/*
 * Frees the form's component container on explicit disposal, then runs the base form's cleanup.
 */
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy : System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the container is left alone.
            if (disposing && componentContainer != null)
                componentContainer.Dispose();
            base.Dispose(disposing);
        }
    }
}
