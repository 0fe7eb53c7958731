namespace LIS.Tests { public class Dbg { [Xunit.Fact] public void D() {
 string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hsqdbg"); System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "5-10")); System.IO.File.WriteAllText(System.IO.Path.Combine(root, "5-10", "GCN.pdf"), "");
 var d = new System.IO.DirectoryInfo(root).GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
 string s = d[0].Name + "|" + d[0].ToString() + "|";
 try { s += string.Join(",", System.IO.Directory.GetFiles(root + "\\" + d[0].Name, "*.pdf", System.IO.SearchOption.TopDirectoryOnly)); } catch (System.Exception e) { s += e.GetType().Name + e.Message; }
 s += "|" + System.Environment.GetEnvironmentVariable("MONO_IOMAP");
 throw new System.Exception(s); } } }
