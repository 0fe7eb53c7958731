using System.Windows.Forms;

namespace LIS.Components
{
    /// <summary>
    /// The small notice window the program can pop up above the taskbar (GlobalDefining.tnMellazaNotifier).
    /// </summary>
    public class TaskbarNotifier : Form
    {
    }
}
