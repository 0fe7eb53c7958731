using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LIS.Tests
{
    // Driving a screen the way the program does: screens opened as their menu handlers do, fields and handlers by name,
    // message boxes answered Yes/OK.
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // A control or field of the screen by the name its code gives it (declared by the screen or a base of it), or a
        // property pointing at one.
        public static T Get<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            return (T)form.GetType().GetProperty(name, Any).GetValue(form, null);
        }

        public static void Set(object form, string name, object value) => form.GetType().GetField(name, Any).SetValue(form, value);

        // Calls a handler (sender null, EventArgs.Empty) or a method with the given arguments.
        public static void Call(object form, string name, params object[] args)
        {
            MethodInfo m = form.GetType().GetMethods(Any).First(x => x.Name == name && (args.Length > 0 || x.GetParameters().Length != 1));
            m.Invoke(form, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
        }

        // Calls it answering every dialog it raises; opening an output file with the desktop's program is no job of the test.
        public static void Click(object form, string name, params object[] args) => Answer(() =>
        {
            try { Call(form, name, args); }
            catch (TargetInvocationException e) when (e.InnerException is Win32Exception || e.InnerException is FileNotFoundException) { }
        });

        // Runs the action answering each modal dialog it raises: a file dialog opens the Files the test picked, a message
        // box gets its Yes or OK; with pickSheet the sheet picker takes the sheet it offers first.
        public static void Answer(Action action, bool pickSheet = false)
        {
            var timer = new Timer { Interval = 100 };
            var tried = new HashSet<Form>();
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // A file dialog gets the files the test picked, typed into its name box, and is opened.
                    Button open = All(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Open");
                    if (open != null && Files != null && tried.Add(f))
                    {
                        All(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = Files.Length == 1 ? Files[0] : string.Join(" ", Files.Select(x => "\"" + x + "\""));
                        open.PerformClick();
                        continue;
                    }
                    Said.Add(Convert.ToString(f.GetType().GetField("msgbox_text", Any)?.GetValue(f)));
                    Button b = f.Controls.OfType<Button>().FirstOrDefault(x => pickSheet && x.Text == "Chọn" || x.DialogResult == DialogResult.Yes || x.DialogResult == DialogResult.OK);
                    if (b != null) b.PerformClick(); else f.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); }
        }

        // The files the next file dialog picks (null: the dialog is cancelled like any other).
        public static string[] Files;

        // What the answered dialogs said.
        public static readonly List<string> Said = new List<string>();

        static IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // The screen as its menu handler opens it (X.JustOnly(), shown), answering what it raises while opening.
        public static T Open<T>(Func<T> justOnly) where T : Form
        {
            T f = null;
            Answer(() => { f = justOnly(); f.Show(); });
            return f;
        }

        // The same on a cleared X.fForm, so that each test gets a new screen.
        public static Form Open(Type t)
        {
            const BindingFlags s = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            (t.GetField("fForm", s) ?? t.GetField("ffrmThongTinToBanDoVaThuaDat", s)).SetValue(null, null);
            return Open(() => (Form)t.GetMethod("JustOnly", s).Invoke(null, null));
        }

        public static T Open<T>() where T : Form => (T)Open(typeof(T));

        // The screens read their templates beside the running program, which for a test is the test host's folder.
        public static void Template(params string[] names)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Template"));
            foreach (string name in names)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", name), Path.Combine(Application.StartupPath, "Template", name), true);
        }

        // A workbook of one sheet (Sheet1), every cell a text; the first row is the header.
        public static string Xlsx(params string[][] rows)
        {
            string xlsx = Path.Combine(Path.GetTempPath(), "xl" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var zip = new ZipArchive(File.Create(xlsx), ZipArchiveMode.Create))
            {
                void Put(string name, string xml) { using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml); }
                const string ns = "http://schemas.openxmlformats.org/", rel = ns + "officeDocument/2006/relationships";
                Put("[Content_Types].xml", "<Types xmlns='" + ns + "package/2006/content-types'><Default Extension='rels' ContentType='application/vnd.openxmlformats-package.relationships+xml'/><Default Extension='xml' ContentType='application/xml'/>"
                    + "<Override PartName='/xl/workbook.xml' ContentType='application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml'/><Override PartName='/xl/worksheets/sheet1.xml' ContentType='application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml'/></Types>");
                Put("_rels/.rels", "<Relationships xmlns='" + ns + "package/2006/relationships'><Relationship Id='r1' Type='" + rel + "/officeDocument' Target='xl/workbook.xml'/></Relationships>");
                Put("xl/workbook.xml", "<workbook xmlns='" + ns + "spreadsheetml/2006/main' xmlns:r='" + rel + "'><sheets><sheet name='Sheet1' sheetId='1' r:id='r1'/></sheets></workbook>");
                Put("xl/_rels/workbook.xml.rels", "<Relationships xmlns='" + ns + "package/2006/relationships'><Relationship Id='r1' Type='" + rel + "/worksheet' Target='worksheets/sheet1.xml'/></Relationships>");
                Put("xl/worksheets/sheet1.xml", "<worksheet xmlns='" + ns + "spreadsheetml/2006/main'><sheetData>" + string.Concat(rows.Select(r => "<row>"
                    + string.Concat(r.Select(c => "<c t='inlineStr'><is><t>" + c + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>");
            }
            return xlsx;
        }

        // A file the screen writes beside the program, emptied first.
        public static string Out(params string[] parts)
        {
            string p = Path.Combine(new[] { Application.StartupPath }.Concat(parts).ToArray());
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            if (File.Exists(p)) File.Delete(p);
            return p;
        }
    }
}
