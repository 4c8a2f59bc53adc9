/*
 * xUnit tests drive the main form as a user would, reaching its private controls and fields by
 * name through reflection. open() restores the shared Settings.Default to its declared defaults
 * before building a form, and show() records each form so Dispose can release it with its tray
 * icon. New entries arrive as they do in use: copy() puts text on the real clipboard, then calls
 * WndProc with WM_DRAWCLIPBOARD. The clipboard, the settings and Application.OpenForms are shared,
 * so the assembly attribute runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClipList.Tests
{
    /// <summary>
    /// 像用户一样驱动主窗体：点菜单、输入文本、代 Windows 发送系统消息
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Win32 message ids handed straight to WndProc; 776 equals 0x0308, just written in
        /// decimal.
        /// </summary>
        private const int WM_DRAWCLIPBOARD = 776;
        private const int WM_CHANGECBCHAIN = 0x030D;
        private const int WM_HOTKEY = 0x0312;

        // 本测试创建的主窗体
        private readonly List<FormMain> forms = new List<FormMain>();

        // Mono 的 NotifyIcon 不加入 components，不随窗体释放：在此释放，免得其终结器在 X 连接关闭后运行
        public void Dispose()
        {
            // Covers the forms from show() and the one the exit test adds itself; each tray icon
            // is disposed before its form.
            foreach (FormMain form in forms)
            {
                get<NotifyIcon>(form, "notifyIconMain").Dispose();
                form.Dispose();
            }
        }

        /// <summary>
        /// Recorded before Show, so Dispose still cleans up if Show throws.
        /// </summary>
        private FormMain show(FormMain form)
        {
            forms.Add(form);
            form.Show();
            return form;
        }

        // 按默认设置创建并显示主窗体，与 Program 相同
        private FormMain open()
        {
            // Settings.Default is one static instance that other tests change, so each start
            // restores the declared defaults: four options true, AutoWrap false.
            Properties.Settings.Default.isWatching = Properties.Settings.Default.isShowBallonNotify = true;
            Properties.Settings.Default.isTopMost = Properties.Settings.Default.isSynchronization = true;
            Properties.Settings.Default.AutoWrap = false;
            return show(new FormMain());
        }

        private static T get<T>(FormMain form, string name)
        {
            // A renamed field makes GetField return null, so GetValue throws; a wrong T fails the
            // cast.
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static List<string> list(FormMain form)
        {
            return get<List<string>>(form, "clipText");
        }

        private static string shown(FormMain form)
        {
            return get<TextBox>(form, "textBoxClipText").Text;
        }

        private static int index(FormMain form)
        {
            // The track bar holds the 1-based position of the current item, e.g. 3 for the last of
            // three.
            return get<TrackBar>(form, "trackBarList").Value;
        }

        private static void click(FormMain form, string name)
        {
            get<ToolStripItem>(form, name).PerformClick();
        }

        private static bool isChecked(FormMain form, string name)
        {
            return get<ToolStripMenuItem>(form, name).Checked;
        }

        // 代 Windows 向窗体发送消息
        private static void send(FormMain form, int msg, int wParam = 0, int lParam = 0)
        {
            // Reading Handle creates the window if needed; WndProc is protected, so it is invoked
            // by reflection and handles the message at once, outside the message loop.
            object[] args = { Message.Create(form.Handle, msg, (IntPtr)wParam, (IntPtr)lParam) };
            typeof(FormMain).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        // 别的程序复制了文本
        private static void copy(FormMain form, string text)
        {
            Clipboard.SetText(text);
            send(form, WM_DRAWCLIPBOARD);
        }

        private FormMain openWith(params string[] texts)
        {
            FormMain form = open();
            // Each text goes after the current item and becomes current, so the list ends in
            // argument order with the last text shown.
            foreach (string text in texts) copy(form, text);
            return form;
        }

        // 运行 action，其间弹出的每个模态对话框都记下其文字并按下默认按钮
        private static List<string> answeringDialogs(Action action)
        {
            List<string> seen = new List<string>();
            // This timer ticks on the UI thread, and a modal dialog runs its own message loop, so
            // ticks still fire while action is blocked inside it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Dialogs with a msgbox_text field give that text; others give their controls'
                // texts joined by spaces, e.g. the label text then 确定 for the about box.
                seen.Add(message != null ? (string)message.GetValue(dialog) : string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            // Disposed even if action throws, so it cannot answer dialogs in later tests.
            try { action(); } finally { timer.Dispose(); }
            return seen;
        }

        [Fact]
        public void StartPutsSavedSettingsIntoMenuChecksTopMostAndWordWrap()
        {
            // Each option is set against its default, so the test can only pass if the form reads
            // saved settings at start.
            Properties.Settings.Default.isTopMost = Properties.Settings.Default.isWatching = false;
            Properties.Settings.Default.isShowBallonNotify = Properties.Settings.Default.isSynchronization = false;
            Properties.Settings.Default.AutoWrap = true;
            FormMain form = show(new FormMain());
            Assert.Equal(new[] { "剪贴板", "选项", "帮助" }, get<MenuStrip>(form, "menuStripMain").Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(get<NotifyIcon>(form, "notifyIconMain").Visible);
            Assert.False(form.TopMost);
            Assert.True(get<TextBox>(form, "textBoxClipText").WordWrap);
            Assert.True(isChecked(form, "toolStripMenuItemAutoWrap"));
            foreach (string name in new[] { "TopMost", "Watching", "WatchingC", "BallonNotify", "BallonNotifyC", "Synchronization" })
                Assert.False(isChecked(form, "toolStripMenuItem" + name), name);
        }

        [Fact]
        public void WatchingAddsNewClipboardTextAfterCurrentItemOnce()
        {
            FormMain form = openWith("a", "c");
            click(form, "toolStripMenuItemFirst");
            // With a, c listed and a current, b goes after a.
            copy(form, "b");
            Assert.Equal(new[] { "a", "b", "c" }, list(form));
            Assert.Equal("b", shown(form));
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "BalloonWindow" && f.Text == "b");

            // A second b while b is current adds nothing; once the twin item stops watching, d is
            // ignored too.
            copy(form, "b");
            click(form, "toolStripMenuItemWatchingC");
            copy(form, "d");
            Assert.Equal(new[] { "a", "b", "c" }, list(form));

            // The form keeps lParam 1234 as the next window in the clipboard viewer chain.
            send(form, WM_CHANGECBCHAIN, 0, 1234);
            Assert.Equal((IntPtr)1234, get<IntPtr>(form, "nextClipboardViewer"));

            // 序号框能容下第 100 条以后的
            click(form, "toolStripMenuItemWatching");
            // Watching comes back on, and balloons go off before the hundred copies.
            click(form, "toolStripMenuItemBallonNotify");
            for (int i = 0; i < 100; i++) copy(form, "x" + i);
            Assert.Equal(103, list(form).Count);
            // b was current at 2, so x0 lands at 3 and x99 at 102, ahead of c at 103.
            Assert.Equal(102, get<NumericUpDown>(form, "numericUpDownListIndex").Value);
        }

        [Fact]
        public void BrowsingMovesAndStopsAtBothEnds()
        {
            FormMain form = openWith("a", "b", "c");
            click(form, "toolStripButtonFirst");
            Assert.Equal("a", shown(form));
            // Before on the first item and After on the last stay put; hotkey id 37 steps back and
            // 39 steps forward.
            click(form, "toolStripMenuItemBefore");
            Assert.Equal(1, index(form));
            click(form, "toolStripMenuItemAfterC");
            Assert.Equal("b", shown(form));
            click(form, "toolStripMenuItemLast");
            click(form, "toolStripButtonAfter");
            Assert.Equal("c", shown(form));
            send(form, WM_HOTKEY, 37);
            Assert.Equal("b", shown(form));
            send(form, WM_HOTKEY, 39);
            Assert.Equal("c", shown(form));

            NumericUpDown box = get<NumericUpDown>(form, "numericUpDownListIndex");
            // Out-of-range entries end up clamped: with three items, 0 becomes 1 and 9 becomes 3.
            box.Value = 0;
            Assert.Equal(1, box.Value);
            Assert.Equal("a", shown(form));
            box.Value = 9;
            Assert.Equal(3, box.Value);
            Assert.Equal("c", shown(form));
            get<TrackBar>(form, "trackBarList").Value = 2;
            Assert.Equal(2, box.Value);
            Assert.Equal("b", shown(form));
        }

        [Fact]
        public void TypingEditsCurrentItemAndClipboard()
        {
            FormMain form = open();
            TextBox box = get<TextBox>(form, "textBoxClipText");
            box.Text = "first";
            Assert.Equal(new[] { "first" }, list(form));
            copy(form, "second");
            // Synchronisation is on by default, so the edit replaces the current item and also
            // reaches the clipboard.
            box.Text = "edited";
            Assert.Equal(new[] { "first", "edited" }, list(form));
            Assert.Equal("edited", Clipboard.GetText());
        }

        [Fact]
        public void InsertAddsEmptyItemAfterCurrentOneAndKeepsWatching()
        {
            FormMain form = openWith("one");
            click(form, "toolStripButtonInsert");
            Assert.Equal(new[] { "one", "" }, list(form));
            Assert.Equal(2, index(form));
            Assert.Equal("", shown(form));

            get<TextBox>(form, "textBoxClipText").Text = "two";
            Assert.Equal(new[] { "one", "two" }, list(form));

            click(form, "toolStripMenuItemInsert");
            // Watching stays on after an insert, so three goes after the new empty item.
            copy(form, "three");
            Assert.Equal(new[] { "one", "two", "", "three" }, list(form));
        }

        [Fact]
        public void DeleteMergeAndClear()
        {
            FormMain form = openWith("a", "b", "c");
            // Deleting the last item makes b current; later, deleting a from the front leaves b
            // shown.
            click(form, "toolStripButtonDelete");
            Assert.Equal(new[] { "a", "b" }, list(form));
            Assert.Equal("b", shown(form));
            click(form, "toolStripMenuItemFirst");
            click(form, "toolStripMenuItemDelete");
            Assert.Equal("b", shown(form));
            copy(form, "c");

            // With b, c listed and c current, merging leaves the single item bc.
            click(form, "toolStripMenuItemMerge");
            Assert.Equal(new[] { "bc" }, list(form));

            // 同步编辑关着时，合并的那一条也留在列表中
            copy(form, "d");
            // This click turns synchronisation off; bc and d then merge into bcd.
            click(form, "toolStripMenuItemSynchronization");
            click(form, "toolStripMenuItemMerge");
            Assert.Equal(new[] { "bcd" }, list(form));
            Assert.Equal("bcd", shown(form));

            click(form, "toolStripMenuItemClear");
            Assert.Empty(list(form));
            Assert.Equal("", shown(form));
        }

        [Fact]
        public void ExportThenImportGivesTheSameList()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".clp");
            FormMain form = openWith("a", "b", "c");
            get<SaveFileDialog>(form, "saveFileDialogExport").FileName = file;
            Assert.Contains("共导出3组", answeringDialogs(() => click(form, "toolStripMenuItemExport")));
            // A fresh, empty form receives the import, which leaves the last item current.
            form = open();
            get<OpenFileDialog>(form, "openFileDialogImport").FileName = file;
            Assert.Contains("共导入3组", answeringDialogs(() => click(form, "toolStripMenuItemImport")));
            Assert.Equal(new[] { "a", "b", "c" }, list(form));
            Assert.Equal(3, index(form));
            Assert.Equal("c", shown(form));
        }

        [Fact]
        public void ExportAndImportErrorsAreShownAndKeepTheList()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "not an export");
            FormMain form = openWith("a");
            // A path inside an existing regular file cannot be written, so the export fails.
            get<SaveFileDialog>(form, "saveFileDialogExport").FileName = Path.Combine(file, "x.clp");
            Assert.Contains(answeringDialogs(() => click(form, "toolStripMenuItemExport")), s => s.StartsWith("导出出错"));

            get<OpenFileDialog>(form, "openFileDialogImport").FileName = file;
            // Plain text is not an export, so the import fails and the list is unchanged.
            Assert.Contains(answeringDialogs(() => click(form, "toolStripMenuItemImport")), s => s.StartsWith("导入出错"));
            Assert.Equal(new[] { "a" }, list(form));
        }

        [Fact]
        public void OptionsTakeEffectAtOnceAndTwinsStayInStep()
        {
            FormMain form = openWith("a");
            // TopMost starts on, so this click turns it off; AutoWrap goes from off to on.
            click(form, "toolStripMenuItemTopMost");
            Assert.False(form.TopMost);
            click(form, "toolStripMenuItemAutoWrap");
            Assert.True(get<TextBox>(form, "textBoxClipText").WordWrap);
            click(form, "toolStripMenuItemWatching");
            // Toggling one of a pair updates its twin, and the setting changes at once.
            Assert.False(isChecked(form, "toolStripMenuItemWatchingC"));
            click(form, "toolStripMenuItemBallonNotifyC");
            Assert.False(isChecked(form, "toolStripMenuItemBallonNotify"));
            Assert.False(Properties.Settings.Default.isShowBallonNotify);
            click(form, "toolStripMenuItemSynchronization");
            // With synchronisation off, typing leaves the stored a unchanged.
            get<TextBox>(form, "textBoxClipText").Text = "b";
            Assert.Equal(new[] { "a" }, list(form));
        }

        [Fact]
        public void ShowOrHideTogglesTheWindow()
        {
            FormMain form = open();
            click(form, "toolStripMenuItemShowOrHide");
            Assert.False(form.Visible);
            click(form, "toolStripMenuItemShowOrHideC");
            Assert.True(form.Visible);
            // A tray double-click also toggles; the handler runs with null sender and arguments.
            typeof(FormMain).GetMethod("notifyIconMain_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            Assert.False(form.Visible);
        }

        [Fact]
        public void ExitEndsTheProgramAndNextStartHasTheSavedSettings()
        {
            // Reload drops other tests' unsaved changes, so wrap is the opposite of the stored
            // value.
            Properties.Settings.Default.Reload();
            bool wrap = !Properties.Settings.Default.AutoWrap;
            FormMain form = new FormMain();
            forms.Add(form);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                click(form, "toolStripMenuItemAutoWrap");
                click(form, "toolStripMenuItemShowOrHideC");
                // Exit ends Application.Run with the AutoWrap change saved, and the new form below
                // must pick up the saved word wrap.
                click(form, "toolStripMenuItemExitC");
            };
            timer.Start();
            Application.Run(form);

            Properties.Settings.Default.Reload();
            Assert.Equal(wrap, Properties.Settings.Default.AutoWrap);
            Assert.Equal(wrap, get<TextBox>(show(new FormMain()), "textBoxClipText").WordWrap);
        }

        [Fact]
        public void AboutShowsNameAndVersionModallyUntilItsButtonIsClicked()
        {
            FormMain form = open();
            // PerformButtonClick fires the split button's main part, not its drop-down.
            List<string> seen = answeringDialogs(() => get<ToolStripSplitButton>(form, "toolStripSplitButtonAbout").PerformButtonClick());
            // Exactly one dialog appears, and its label matches the split button's text; once
            // accepted, it is gone from the open forms.
            Assert.Equal(get<ToolStripSplitButton>(form, "toolStripSplitButtonAbout").Text + " 确定", seen.Single());
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Dialogs.FormAbout);
        }

        [Fact]
        public void LinksHandTheirAddressesToTheBrowser()
        {
            string log = Path.GetTempFileName();
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            // The stubs folder goes first on PATH, with the Unix separator, so the xdg-open that
            // Navigator starts on Unix is found there, writing to the file XDG_OPEN_LOG names.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            FormMain form = open();
            click(form, "toolStripMenuItemSuchSofts");
            click(form, "toolStripMenuItemFenlelioT");
            // The launches are separate processes, so the log is polled up to 50 times at 100 ms,
            // about 5 seconds, until it has two lines.
            for (int i = 0; i < 50 && File.ReadAllLines(log).Length < 2; i++) System.Threading.Thread.Sleep(100);
            // Sorted, since the two processes may finish in either order.
            Assert.Equal(new[] { Properties.Settings.Default.Fenlelio, Properties.Settings.Default.SuchSofts }, File.ReadAllLines(log).OrderBy(s => s));
        }
    }
}
