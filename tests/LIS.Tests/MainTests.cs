/*
 * Drives FrmMain and its screens the way a user would: menu handlers are called, grid cells are
 * set and buttons pressed, and then the tab control, the GlobalDefining fields and the stored rows
 * are checked. The constructor clears the chosen commune and adds a province 99, district 999 and
 * commune 99999 linked by code, which the tests pick and expect back. Screens keep themselves in
 * static fields such as frmLietKeDiaDanh.fForm, so tests reset those before opening FrmMain, and a
 * screen closed by its tab is expected to clear its field again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;
using static LIS.Tests.TestDb;

namespace LIS.Tests
{
    // FrmMain, its commune picker and its catalog dialogs, each test on its own copy of the database.
    public class MainTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and each InlineData row, so every run starts
        /// from a fresh file.
        /// </summary>
        readonly string db = TestDb.Copy();

        public MainTests()
        {
            // strMaXa is static and outlives a test, so a commune chosen by an earlier test would
            // otherwise still be set.
            GlobalDefining.strMaXa = "";
            // The district points to province 99 and the commune to district 999, so a lookup from
            // a commune code can reach both names.
            Sql("Insert into Tinh (Ma_Tinh, Ten_Tinh) Values ('99', 'Tỉnh Thử')");
            Sql("Insert into Huyen (Ma_Huyen, Ten_Huyen, Ma_Tinh) Values ('999', 'Huyện Thử', '99')");
            Sql("Insert into Xa (Ma_Xa, Ten_Xa, Ma_Huyen) Values ('99999', 'Xã Thử', '999')");
        }

        public void Dispose() => File.Delete(db);

        [Fact]
        public void MenuOpensThePickerAsATabOnce()
        {
            var main = new FrmMain();
            main.Show();
            // Clicked twice on purpose: the second click must not add a second page, as the count
            // of 1 checks.
            Ui.Call(main, "lietKeDiaDanhToolStripMenuItem_Click");
            Ui.Call(main, "lietKeDiaDanhToolStripMenuItem_Click");
            var tabs = Ui.Get<MdiTabControl.TabControl>(main, "tabControl1");
            Assert.Equal(1, tabs.TabPages.Count);
            Assert.NotNull(tabs.TabPages[frmLietKeDiaDanh.fForm]);
            Assert.Equal(DockStyle.Fill, tabs.Dock);
            // Closing the form raises FormClosed, which removes its page; the picker must also
            // clear fForm, as checked next.
            frmLietKeDiaDanh.fForm.Close();
            Assert.Equal(0, tabs.TabPages.Count);
            Assert.Null(frmLietKeDiaDanh.fForm);
            main.Close();
        }

        // The commune just added, chosen in the picker's tab, gets its folder and the map sheet screen opens on it.
        [Fact]
        public void PickerSetsTheChosenCommune()
        {
            // Removed first so that a folder left by an earlier run cannot make the final file
            // check pass.
            string dir = Path.Combine(Application.StartupPath, "99998");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Sql("Insert into Xa (Ma_Xa, Ten_Xa, Ma_Huyen) Values ('99998', 'Xã Mới', '999')");
            // Cleared so the lookup of the screen's tab finds the screen this test opens, not a
            // leftover.
            frmThongTinToBanDoVaThuaDat.ffrmThongTinToBanDoVaThuaDat = null;
            var main = new FrmMain();
            main.Show();
            Ui.Call(main, "lietKeDiaDanhToolStripMenuItem_Click");
            var picker = frmLietKeDiaDanh.fForm;
            var grid = Ui.Get<DataGridView>(picker, "dgXa");
            // Moving the current cell onto commune 99998's row makes it the one the button acts
            // on.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Ma_Xa"].Value.ToString() == "99998").Cells[0];
            Ui.Get<Button>(picker, "btnToBanDo").PerformClick();
            // The names come through the codes: commune 99998 lies in district 999, which lies in
            // province 99.
            Assert.Equal(new[] { "99998", "Xã Mới", "999", "Huyện Thử", "99", "Tỉnh Thử" },
                new[] { GlobalDefining.strMaXa, GlobalDefining.TenXa, GlobalDefining.strMaHuyen, GlobalDefining.TenHuyen, GlobalDefining.strMaTinh, GlobalDefining.TenTinh });
            Assert.Equal(3, GlobalDefining.OPEN_FROM_DIADANH);
            Assert.NotEqual("", Ui.Get<ToolStripStatusLabel>(main, "statuPaneTin1").Text);
            Assert.True(Ui.Get<ToolStripMenuItem>(main, "showDangKyToolStripMenuItem").Available);
            var screen = frmThongTinToBanDoVaThuaDat.ffrmThongTinToBanDoVaThuaDat;
            Assert.NotNull(Ui.Get<MdiTabControl.TabControl>(main, "tabControl1").TabPages[screen]);
            Ui.Click(screen, "badBietDoButton1_Click");
            main.Dispose();
            // The workbook is expected in the folder named after the chosen commune code under the
            // startup path.
            Assert.True(File.Exists(Path.Combine(dir, "BieuTongHopToThua.xls")));
        }

        /// <summary>
        /// Each row names a catalog dialog, the table it edits, its key column and its name column;
        /// the same three saves run for all seventeen.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmDanToc), "DanToc", "MSDanToc", "TenDanToc")]
        [InlineData(typeof(frmDTSD), "DTSD", "Ma_DTSD", "TEN_DTSD")]
        [InlineData(typeof(frmMDSD), "LoaiDat", "MDSuDung", "Ten_LD")]
        [InlineData(typeof(frmNguonGoc), "NguonGoc", "MSNguonGoc", "NguonGoc")]
        [InlineData(typeof(frmLoaiBienDong), "LoaiBienDong", "KyHieuBienDong", "TenLoaiBienDong")]
        [InlineData(typeof(frmLoaiGiayCN), "LoaiGiayCN", "MSLoaiGCN", "LoaiGCN")]
        [InlineData(typeof(frmTrangThaiRung), "TrangThaiRung", "MSTrangThaiRung", "TenTrangThaiRung")]
        [InlineData(typeof(frmTinhThanh), "Tinh", "Ma_Tinh", "Ten_Tinh")]
        [InlineData(typeof(frmHuyen), "Huyen", "Ma_Huyen", "Ten_Huyen")]
        [InlineData(typeof(frmXa), "Xa", "Ma_Xa", "Ten_Xa")]
        [InlineData(typeof(frmKhuPho), "Dia_Danh", "DD_ID", "Ten_DD")]
        [InlineData(typeof(frmLoaiNha), "LoaiNha", "MSLoaiNha", "LoaiNha")]
        [InlineData(typeof(frmLoaiKetCau), "LoaiKetCau", "MSLoaiKetCau", "LoaiKetCau")]
        [InlineData(typeof(frmTaiLieuDoDac), "TaiLieuDoDac", "MSTaiLieuDoDac", "TaiLieuDoDac")]
        [InlineData(typeof(frmDonViDoVe), "DonViDoVe", "MSDonViDoVe", "TenDonViDoVe")]
        [InlineData(typeof(frmDonViKiemDinh), "CoQuanKiemDinh", "MSCoQuanKiemDinh", "TenCoQuanKiemDinh")]
        [InlineData(typeof(frmLoaiQuyetDinh), "LoaiQuyetDinh", "MSLoaiQuyetDinh", "TenLoaiQuyetDinh")]
        public void CatalogSavesEditedAddedAndDeletedRows(Type catalog, string table, string key, string name)
        {
            // A new user's first rows: the table is empty, so the grid's blank new-row line is pending when "Lưu" is pressed.
            GlobalDefining.strMaXa = "99999";
            // Also removes the constructor's test rows when the table is Tinh, Huyen or Xa, so the
            // two rows added below are the only ones.
            Sql("Delete From " + table);
            var form = (Form)Activator.CreateInstance(catalog);
            form.Show();
            var grid = Ui.Get<DataGridView>(form, "dgDanhMuc");
            var rows = (DataTable)grid.DataSource;
            // Keys 96 and 97, both named Cũ, go straight into the grid's DataTable rather than
            // being typed into cells.
            foreach (string k in new[] { "96", "97" })
            {
                DataRow first = rows.NewRow();
                first[key] = k;
                first[name] = "Cũ";
                rows.Rows.Add(first);
            }
            // Emptied before the first save, so the Assert.Empty after it covers this save alone.
            Ui.Said.Clear();
            Ui.Answer(() => Ui.Get<Button>(form, "btnLuu").PerformClick());
            Assert.Empty(Ui.Said);
            // Exactly two rows stored: the grid's blank new-row line must not become a third.
            Assert.Equal("2", Scalar("Select count(*) From " + table));
            // Rows edited, deleted and added, saved with the cursor on the grid's blank row for a new one.
            rows = (DataTable)grid.DataSource;
            rows.Select(key + " = '97'")[0][name] = "Mới";
            rows.Select(key + " = '96'")[0].Delete();
            DataRow added = rows.NewRow();
            added[key] = "98";
            added[name] = "Thêm";
            rows.Rows.Add(added);
            // The save is then made with the cursor on the blank new row, a case it must pass
            // without storing that row.
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
            Ui.Answer(() => Ui.Get<Button>(form, "btnLuu").PerformClick());
            Assert.Empty(Ui.Said);
            // Still 2: 97 edited, 96 deleted, 98 added.
            Assert.Equal("2", Scalar("Select count(*) From " + table));
            // A row typed without its key is refused with the dialog's error, unless the key numbers itself.
            rows = (DataTable)grid.DataSource;
            added = rows.NewRow();
            added[name] = "Trống";
            rows.Rows.Add(added);
            Ui.Answer(() => Ui.Get<Button>(form, "btnLuu").PerformClick());
            // Passes when the dialog reports something and no Trống row is stored, or reports
            // nothing and exactly one is; both or neither fail.
            Assert.NotEqual(Ui.Said.Any(), Scalar("Select count(*) From " + table + " Where " + name + " = 'Trống'") == "1");
            form.Close();
            // Whichever way the keyless row went, no stored row may be left with a null key.
            Assert.Equal("0", Scalar("Select count(*) From " + table + " Where " + key + " Is Null"));
            // The edit, the addition and the deletion from the second save are checked in the
            // stored table.
            Assert.Equal("Mới", Scalar("Select " + name + " From " + table + " Where " + key + " = '97'"));
            Assert.Equal("Thêm", Scalar("Select " + name + " From " + table + " Where " + key + " = '98'"));
            Assert.Equal("0", Scalar("Select count(*) From " + table + " Where " + key + " = '96'"));
        }

        // From the start: the commune is chosen in the picker (routed to the registered owners), then every menu item is
        // clicked, each screen closed again; each opens its screen as a tab or a dialog (a message box where an outside
        // program this machine lacks would start), "Thoát" closes the window, and nothing throws.
        [Fact]
        public void EveryMenuItemOpensItsScreenFromTheStart()
        {
            // Clears each static field typed as its own form class, so every screen opens anew;
            // open generic form types are skipped, since their static fields cannot be set.
            foreach (Type t in typeof(FrmMain).Assembly.GetTypes().Where(t => typeof(Form).IsAssignableFrom(t) && !t.ContainsGenericParameters))
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy).Where(f => f.FieldType == t))
                    f.SetValue(null, null);
            var errors = new List<string>();
            // Exceptions thrown inside event handlers are reported through
            // Application.ThreadException rather than to the test, so they are collected here and
            // must be none at the end.
            System.Threading.ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += onError;
            var main = new FrmMain();
            main.Show();
            // The cast reaches the base TabPages, which can be walked and indexed by number; the
            // MdiTabControl collection takes a form.
            var tabs = (TabControl)Ui.Get<MdiTabControl.TabControl>(main, "tabControl1");
            // Copied to an array first, since each Close removes its page from the collection
            // being walked.
            void CloseTabs() { foreach (TabPage p in tabs.TabPages.Cast<TabPage>().ToArray()) ((Form)p.Controls[0]).Close(); }
            var dialogs = new List<Form>();
            // A modal dialog blocks the click that opened it; the timer still ticks inside the
            // dialog's message loop and answers it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    dialogs.Add(f);
                    // Other dialogs close with OK; the picker instead gets commune 99999 chosen
                    // and its register button pressed, which the final strMaXa check relies on.
                    if (!(f is frmLietKeDiaDanh)) { f.DialogResult = DialogResult.OK; continue; }
                    var grid = Ui.Get<DataGridView>(f, "dgXa");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Ma_Xa"].Value.ToString() == "99999").Cells[0];
                    Ui.Get<Button>(f, "btnDangKy").PerformClick();
                }
            };
            timer.Start();
            try
            {
                // Leaves only; OrderBy on a bool puts false first, so Thoát, which closes the
                // window, runs after every other item.
                foreach (ToolStripMenuItem item in Leaves(main.MainMenuStrip.Items).OrderBy(i => i.Text == "Thoát"))
                {
                    // Cleared for each item, so the check counts only dialogs this item raised.
                    dialogs.Clear();
                    try { item.PerformClick(); Application.DoEvents(); }
                    catch (Exception e) { errors.Add(item.Text + ": " + e); }
                    // An item passes if it left a tab, raised a dialog, or disposed the main
                    // window.
                    Assert.True(tabs.TabPages.Count + dialogs.Count > 0 || main.IsDisposed, item.Text);
                    if (item.Text == "Xóa hồ sơ quét ViLIS") Assert.IsType<frmViLis>(tabs.TabPages[0].Controls[0]);
                    CloseTabs();
                }
            }
            finally { timer.Stop(); Application.ThreadException -= onError; CloseTabs(); main.Dispose(); }
            // The picker, answered with 99999 by the timer, must leave that commune chosen after
            // all items have run.
            Assert.Equal("99999", GlobalDefining.strMaXa);
            Assert.Empty(errors);
        }

        /// <summary>
        /// Walks the menu depth first: an item with a drop-down gives its leaves, any other gives
        /// itself, and OfType drops separators.
        /// </summary>
        static IEnumerable<ToolStripMenuItem> Leaves(ToolStripItemCollection items) =>
            items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Count > 0 ? Leaves(m.DropDownItems) : new[] { m });

        [Fact]
        public void BackUpWritesACopyOfTheDatabase()
        {
            string copy = db + ".bak";
            var form = new frmBackUp();
            form.Show();
            Ui.Get<TextBox>(form, "txtFile").Text = copy;
            Ui.Answer(() => Ui.Get<Button>(form, "btnSaoLuu").PerformClick());
            form.Close();
            // The backup must equal, byte for byte, the database file made for this test.
            Assert.Equal(File.ReadAllBytes(db), File.ReadAllBytes(copy));
            File.Delete(copy);
        }
    }
}
