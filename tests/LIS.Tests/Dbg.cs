using System.Linq; using System.Windows.Forms;
namespace LIS.Tests { public class Dbg { 
 static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
 [Xunit.Fact] public void D() {
 string s = ""; var t = new Timer { Interval = 200 };
 t.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) { s += f.GetType().FullName + " modal=" + f.Modal + ": " + string.Join(";", All(f).Select(c => c.GetType().Name + "/" + c.Name + "/" + c.Text)) + "\n"; f.DialogResult = DialogResult.Cancel; } };
 t.Start(); new OpenFileDialog().ShowDialog(); t.Stop();
 throw new System.Exception(s); } } }
