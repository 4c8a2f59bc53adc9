/*
 * Keeps a history of clipboard text in a list. The form joins the Windows clipboard viewer chain,
 * so each clipboard change reaches WndProc and is inserted just after the entry on display. A
 * track bar's Value is the 1-based position of the shown entry, and 0 means the list is empty. A
 * number box mirrors that position, and the text box shows entry Value - 1; changing any one of
 * them runs the others' change handlers. With synchronization on, edits in the text box overwrite
 * the current entry and are copied back to the clipboard, with canCheck cleared so that copy is
 * not recorded again. Ctrl+Left/Right hotkeys step through entries, and menu options persist in
 * application settings saved on close.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ClipList
{
    /// <summary>
    /// 主程序主窗体
    /// </summary>
    public class FormMain : Form
    {
        // 条件判断，如果为真有响应，即时（相当于asp.net中的AutoPostBack）
        private bool canCheck = true;
        // 快速选取
        private const string QUICK_SELECT_WELCOME = "快速选取";
        // 短切命令
        private const int LEFT = 37;
        /// <summary>
        /// LEFT and RIGHT equal the Left and Right arrow key codes, 37 and 39. They serve both as
        /// hotkey IDs and as the keys registered with Ctrl. A hotkey message carries the ID in
        /// wParam, so WndProc can match it against VK_LEFT and VK_RIGHT, which hold the same
        /// numbers.
        /// </summary>
        private const int RIGHT = 39;
        // 系统消息EVENTs
        private IntPtr nextClipboardViewer;
        // 快捷键ID
        private const int WM_HOTKEY = 0x0312;
        // 系统消息：当一个应用程序正在被创建时发送该消息
        private const int WM_CREATE = 0x01;
        // 系统消息：当一个应用程序被释放的时候发送该消息
        private const int WM_DESTROY = 0x02;
        // 快捷键选项，1=ALT, 2=CONTROL, 4=SHIFT
        private const int MOD_ALT = 0x1;
        // 快捷键选项，1=ALT, 2=CONTROL, 4=SHIFT
        private const int MOD_CONTROL = 0x2;
        // 快捷键选项，1=ALT, 2=CONTROL, 4=SHIFT
        private const int MOD_SHIFT = 0x4;
        // 左方向键的虚拟键值
        private const int VK_LEFT = (int)Keys.Left;
        // 右方向键的虚拟键值
        private const int VK_RIGHT = (int)Keys.Right;
        // 剪贴板文本内容集
        private List<string> clipText = new List<string>();

        /// <summary>
        /// 设置剪贴板的查看器
        /// </summary>
        /// <param name="hWndNewViewer"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        protected static extern int SetClipboardViewer(int hWndNewViewer);

        /// <summary>
        /// 从剪贴板查看器链上除去指定窗口
        /// </summary>
        /// <param name="hWndRemove">要从剪贴板查看器链上去除的窗口的句柄</param>
        /// <param name="hWndNewNext">指定紧接在hWndRemove参数指定的窗口后的那个窗口的句柄</param>
        /// <returns>如果成功去除指定窗口，那么返回true；否则返回false</returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// 向一个窗口发送信息
        /// </summary>
        /// <param name="hwnd">接收消息窗口的句柄</param>
        /// <param name="wMsg">要发送的消息</param>
        /// <param name="wParam">该消息的 wParam 参数</param>
        /// <param name="lParam">消息的 lParam 参数</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 系统函数：热键注册
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="id"></param>
        /// <param name="fsModifiers"></param>
        /// <param name="vk"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int RegisterHotKey(IntPtr hwnd, int id, int fsModifiers, int vk);

        /// <summary>
        /// 系统函数：快键键注销
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int UnregisterHotKey(IntPtr hwnd, int id);

        /// <summary>
        /// 系统资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip, notify icon and tray menu built with it in
            // InitializeComponent, so disposing it releases them along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows应用程序代码自动生成

        // 页面所有控件的属性设置
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.textBoxClipText = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.trackBarList = new System.Windows.Forms.TrackBar();
            this.numericUpDownListIndex = new System.Windows.Forms.NumericUpDown();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLastAndBefore = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemBefore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorAfterAndInsert = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDeleteAndImport = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorExportAndShowOrHide = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemShowOrHide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWatching = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSynchronization = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSynchronizationAndBallonNotify = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemBallonNotify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutoWrap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorWordWrapAndTopMost = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorAboutAndSuchSofts = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSuchSofts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFenlelio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripClipboard = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFirst = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBefore = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAfter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonAbout = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemAboutT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorAboutAndSuchSoftsT = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSuchSoftsT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFenlelioT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIconMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemBeforeC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAfterC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorAfterAndWatchingC = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemWatchingC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBallonNotifyC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorBallonNotifyAndShowOrHide = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemShowOrHideC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExitC = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogImport = new System.Windows.Forms.OpenFileDialog();
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownListIndex)).BeginInit();
            this.menuStripMain.SuspendLayout();
            this.toolStripClipboard.SuspendLayout();
            this.contextMenuStripNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.textBoxClipText);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.panel2);
            resources.ApplyResources(this.toolStripContainerMain.ContentPanel, "toolStripContainerMain.ContentPanel");
            resources.ApplyResources(this.toolStripContainerMain, "toolStripContainerMain");
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            // 
            // toolStripContainerMain.TopToolStripPanel
            // 
            this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.menuStripMain);
            this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.toolStripClipboard);
            // 
            // textBoxClipText
            // 
            resources.ApplyResources(this.textBoxClipText, "textBoxClipText");
            this.textBoxClipText.Name = "textBoxClipText";
            this.toolTip.SetToolTip(this.textBoxClipText, resources.GetString("textBoxClipText.ToolTip"));
            this.textBoxClipText.TextChanged += new System.EventHandler(this.textBoxClipText_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.trackBarList);
            this.panel2.Controls.Add(this.numericUpDownListIndex);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // trackBarList
            // 
            resources.ApplyResources(this.trackBarList, "trackBarList");
            this.trackBarList.Maximum = 0;
            this.trackBarList.Name = "trackBarList";
            this.trackBarList.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.trackBarList, resources.GetString("trackBarList.ToolTip"));
            this.trackBarList.ValueChanged += new System.EventHandler(this.trackBarList_ValueChanged);
            // 
            // numericUpDownListIndex
            // 
            resources.ApplyResources(this.numericUpDownListIndex, "numericUpDownListIndex");
            this.numericUpDownListIndex.Name = "numericUpDownListIndex";
            this.toolTip.SetToolTip(this.numericUpDownListIndex, resources.GetString("numericUpDownListIndex.ToolTip"));
            this.numericUpDownListIndex.ValueChanged += new System.EventHandler(this.numericUpDownListIndex_ValueChanged);
            // 
            // menuStripMain
            // 
            resources.ApplyResources(this.menuStripMain, "menuStripMain");
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClipboard,
            this.toolStripMenuItemOptions,
            this.toolStripMenuItemHelp});
            this.menuStripMain.Name = "menuStripMain";
            // 
            // toolStripMenuItemClipboard
            // 
            this.toolStripMenuItemClipboard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFirst,
            this.toolStripMenuItemLast,
            this.toolStripSeparatorLastAndBefore,
            this.toolStripMenuItemBefore,
            this.toolStripMenuItemAfter,
            this.toolStripSeparatorAfterAndInsert,
            this.toolStripMenuItemInsert,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemMerge,
            this.toolStripMenuItemClear,
            this.toolStripSeparatorDeleteAndImport,
            this.toolStripMenuItemImport,
            this.toolStripMenuItemExport,
            this.toolStripSeparatorExportAndShowOrHide,
            this.toolStripMenuItemShowOrHide,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemClipboard.Name = "toolStripMenuItemClipboard";
            resources.ApplyResources(this.toolStripMenuItemClipboard, "toolStripMenuItemClipboard");
            // 
            // toolStripMenuItemFirst
            // 
            this.toolStripMenuItemFirst.Image = global::ClipList.Properties.Resources.First16;
            this.toolStripMenuItemFirst.Name = "toolStripMenuItemFirst";
            resources.ApplyResources(this.toolStripMenuItemFirst, "toolStripMenuItemFirst");
            this.toolStripMenuItemFirst.Click += new System.EventHandler(this.toolStripMenuItemFirst_Click);
            // 
            // toolStripMenuItemLast
            // 
            this.toolStripMenuItemLast.Image = global::ClipList.Properties.Resources.Last16;
            this.toolStripMenuItemLast.Name = "toolStripMenuItemLast";
            resources.ApplyResources(this.toolStripMenuItemLast, "toolStripMenuItemLast");
            this.toolStripMenuItemLast.Click += new System.EventHandler(this.toolStripMenuItemLast_Click);
            // 
            // toolStripSeparatorLastAndBefore
            // 
            this.toolStripSeparatorLastAndBefore.Name = "toolStripSeparatorLastAndBefore";
            resources.ApplyResources(this.toolStripSeparatorLastAndBefore, "toolStripSeparatorLastAndBefore");
            // 
            // toolStripMenuItemBefore
            // 
            this.toolStripMenuItemBefore.Image = global::ClipList.Properties.Resources.Before16;
            this.toolStripMenuItemBefore.Name = "toolStripMenuItemBefore";
            resources.ApplyResources(this.toolStripMenuItemBefore, "toolStripMenuItemBefore");
            this.toolStripMenuItemBefore.Click += new System.EventHandler(this.toolStripMenuItemBefore_Click);
            // 
            // toolStripMenuItemAfter
            // 
            this.toolStripMenuItemAfter.Image = global::ClipList.Properties.Resources.After16;
            this.toolStripMenuItemAfter.Name = "toolStripMenuItemAfter";
            resources.ApplyResources(this.toolStripMenuItemAfter, "toolStripMenuItemAfter");
            this.toolStripMenuItemAfter.Click += new System.EventHandler(this.toolStripMenuItemAfter_Click);
            // 
            // toolStripSeparatorAfterAndInsert
            // 
            this.toolStripSeparatorAfterAndInsert.Name = "toolStripSeparatorAfterAndInsert";
            resources.ApplyResources(this.toolStripSeparatorAfterAndInsert, "toolStripSeparatorAfterAndInsert");
            // 
            // toolStripMenuItemInsert
            // 
            this.toolStripMenuItemInsert.Image = global::ClipList.Properties.Resources.Insert16;
            this.toolStripMenuItemInsert.Name = "toolStripMenuItemInsert";
            resources.ApplyResources(this.toolStripMenuItemInsert, "toolStripMenuItemInsert");
            this.toolStripMenuItemInsert.Click += new System.EventHandler(this.toolStripMenuItemInsert_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Image = global::ClipList.Properties.Resources.Delete16;
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripMenuItemMerge
            // 
            this.toolStripMenuItemMerge.Name = "toolStripMenuItemMerge";
            resources.ApplyResources(this.toolStripMenuItemMerge, "toolStripMenuItemMerge");
            this.toolStripMenuItemMerge.Click += new System.EventHandler(this.toolStripMenuItemMerge_Click);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            resources.ApplyResources(this.toolStripMenuItemClear, "toolStripMenuItemClear");
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // toolStripSeparatorDeleteAndImport
            // 
            this.toolStripSeparatorDeleteAndImport.Name = "toolStripSeparatorDeleteAndImport";
            resources.ApplyResources(this.toolStripSeparatorDeleteAndImport, "toolStripSeparatorDeleteAndImport");
            // 
            // toolStripMenuItemImport
            // 
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            resources.ApplyResources(this.toolStripMenuItemImport, "toolStripMenuItemImport");
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            resources.ApplyResources(this.toolStripMenuItemExport, "toolStripMenuItemExport");
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            // 
            // toolStripSeparatorExportAndShowOrHide
            // 
            this.toolStripSeparatorExportAndShowOrHide.Name = "toolStripSeparatorExportAndShowOrHide";
            resources.ApplyResources(this.toolStripSeparatorExportAndShowOrHide, "toolStripSeparatorExportAndShowOrHide");
            // 
            // toolStripMenuItemShowOrHide
            // 
            this.toolStripMenuItemShowOrHide.Name = "toolStripMenuItemShowOrHide";
            resources.ApplyResources(this.toolStripMenuItemShowOrHide, "toolStripMenuItemShowOrHide");
            this.toolStripMenuItemShowOrHide.Click += new System.EventHandler(this.toolStripMenuItemShowOrHide_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemWatching,
            this.toolStripMenuItemSynchronization,
            this.toolStripSeparatorSynchronizationAndBallonNotify,
            this.toolStripMenuItemBallonNotify,
            this.toolStripMenuItemAutoWrap,
            this.toolStripSeparatorWordWrapAndTopMost,
            this.toolStripMenuItemTopMost});
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            resources.ApplyResources(this.toolStripMenuItemOptions, "toolStripMenuItemOptions");
            // 
            // toolStripMenuItemWatching
            // 
            this.toolStripMenuItemWatching.Checked = true;
            this.toolStripMenuItemWatching.CheckOnClick = true;
            this.toolStripMenuItemWatching.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemWatching.Name = "toolStripMenuItemWatching";
            resources.ApplyResources(this.toolStripMenuItemWatching, "toolStripMenuItemWatching");
            this.toolStripMenuItemWatching.CheckedChanged += new System.EventHandler(this.toolStripMenuItemWatching_CheckedChanged);
            // 
            // toolStripMenuItemSynchronization
            // 
            this.toolStripMenuItemSynchronization.Checked = true;
            this.toolStripMenuItemSynchronization.CheckOnClick = true;
            this.toolStripMenuItemSynchronization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemSynchronization.Name = "toolStripMenuItemSynchronization";
            resources.ApplyResources(this.toolStripMenuItemSynchronization, "toolStripMenuItemSynchronization");
            this.toolStripMenuItemSynchronization.CheckedChanged += new System.EventHandler(this.toolStripMenuItemSynchronization_CheckedChanged);
            // 
            // toolStripSeparatorSynchronizationAndBallonNotify
            // 
            this.toolStripSeparatorSynchronizationAndBallonNotify.Name = "toolStripSeparatorSynchronizationAndBallonNotify";
            resources.ApplyResources(this.toolStripSeparatorSynchronizationAndBallonNotify, "toolStripSeparatorSynchronizationAndBallonNotify");
            // 
            // toolStripMenuItemBallonNotify
            // 
            this.toolStripMenuItemBallonNotify.Checked = true;
            this.toolStripMenuItemBallonNotify.CheckOnClick = true;
            this.toolStripMenuItemBallonNotify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemBallonNotify.Name = "toolStripMenuItemBallonNotify";
            resources.ApplyResources(this.toolStripMenuItemBallonNotify, "toolStripMenuItemBallonNotify");
            this.toolStripMenuItemBallonNotify.CheckedChanged += new System.EventHandler(this.toolStripMenuItemBallonNotify_CheckedChanged);
            // 
            // toolStripMenuItemAutoWrap
            // 
            this.toolStripMenuItemAutoWrap.CheckOnClick = true;
            this.toolStripMenuItemAutoWrap.Name = "toolStripMenuItemAutoWrap";
            resources.ApplyResources(this.toolStripMenuItemAutoWrap, "toolStripMenuItemAutoWrap");
            this.toolStripMenuItemAutoWrap.CheckedChanged += new System.EventHandler(this.toolStripMenuItemAutoWrap_CheckedChanged);
            // 
            // toolStripSeparatorWordWrapAndTopMost
            // 
            this.toolStripSeparatorWordWrapAndTopMost.Name = "toolStripSeparatorWordWrapAndTopMost";
            resources.ApplyResources(this.toolStripSeparatorWordWrapAndTopMost, "toolStripSeparatorWordWrapAndTopMost");
            // 
            // toolStripMenuItemTopMost
            // 
            this.toolStripMenuItemTopMost.Checked = true;
            this.toolStripMenuItemTopMost.CheckOnClick = true;
            this.toolStripMenuItemTopMost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemTopMost.Name = "toolStripMenuItemTopMost";
            resources.ApplyResources(this.toolStripMenuItemTopMost, "toolStripMenuItemTopMost");
            this.toolStripMenuItemTopMost.CheckedChanged += new System.EventHandler(this.toolStripMenuItemTopMost_CheckedChanged);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbout,
            this.toolStripSeparatorAboutAndSuchSofts,
            this.toolStripMenuItemSuchSofts,
            this.toolStripMenuItemFenlelio});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            resources.ApplyResources(this.toolStripMenuItemAbout, "toolStripMenuItemAbout");
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStripSeparatorAboutAndSuchSofts
            // 
            this.toolStripSeparatorAboutAndSuchSofts.Name = "toolStripSeparatorAboutAndSuchSofts";
            resources.ApplyResources(this.toolStripSeparatorAboutAndSuchSofts, "toolStripSeparatorAboutAndSuchSofts");
            // 
            // toolStripMenuItemSuchSofts
            // 
            this.toolStripMenuItemSuchSofts.Name = "toolStripMenuItemSuchSofts";
            resources.ApplyResources(this.toolStripMenuItemSuchSofts, "toolStripMenuItemSuchSofts");
            this.toolStripMenuItemSuchSofts.Click += new System.EventHandler(this.toolStripMenuItemSuchSofts_Click);
            // 
            // toolStripMenuItemFenlelio
            // 
            this.toolStripMenuItemFenlelio.Name = "toolStripMenuItemFenlelio";
            resources.ApplyResources(this.toolStripMenuItemFenlelio, "toolStripMenuItemFenlelio");
            this.toolStripMenuItemFenlelio.Click += new System.EventHandler(this.toolStripMenuItemFenlelio_Click);
            // 
            // toolStripClipboard
            // 
            resources.ApplyResources(this.toolStripClipboard, "toolStripClipboard");
            this.toolStripClipboard.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripClipboard.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripClipboard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFirst,
            this.toolStripButtonBefore,
            this.toolStripButtonInsert,
            this.toolStripButtonDelete,
            this.toolStripButtonAfter,
            this.toolStripButtonLast,
            this.toolStripSplitButtonAbout});
            this.toolStripClipboard.Name = "toolStripClipboard";
            this.toolStripClipboard.Stretch = true;
            // 
            // toolStripButtonFirst
            // 
            this.toolStripButtonFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFirst.Image = global::ClipList.Properties.Resources.First32;
            resources.ApplyResources(this.toolStripButtonFirst, "toolStripButtonFirst");
            this.toolStripButtonFirst.Name = "toolStripButtonFirst";
            this.toolStripButtonFirst.Click += new System.EventHandler(this.toolStripMenuItemFirst_Click);
            // 
            // toolStripButtonBefore
            // 
            this.toolStripButtonBefore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBefore.Image = global::ClipList.Properties.Resources.Before32;
            resources.ApplyResources(this.toolStripButtonBefore, "toolStripButtonBefore");
            this.toolStripButtonBefore.Name = "toolStripButtonBefore";
            this.toolStripButtonBefore.Click += new System.EventHandler(this.toolStripMenuItemBefore_Click);
            // 
            // toolStripButtonInsert
            // 
            this.toolStripButtonInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInsert.Image = global::ClipList.Properties.Resources.Insert;
            resources.ApplyResources(this.toolStripButtonInsert, "toolStripButtonInsert");
            this.toolStripButtonInsert.Name = "toolStripButtonInsert";
            this.toolStripButtonInsert.Click += new System.EventHandler(this.toolStripMenuItemInsert_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = global::ClipList.Properties.Resources.Delete32;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripButtonAfter
            // 
            this.toolStripButtonAfter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAfter.Image = global::ClipList.Properties.Resources.After32;
            resources.ApplyResources(this.toolStripButtonAfter, "toolStripButtonAfter");
            this.toolStripButtonAfter.Name = "toolStripButtonAfter";
            this.toolStripButtonAfter.Click += new System.EventHandler(this.toolStripMenuItemAfter_Click);
            // 
            // toolStripButtonLast
            // 
            this.toolStripButtonLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLast.Image = global::ClipList.Properties.Resources.Last32;
            resources.ApplyResources(this.toolStripButtonLast, "toolStripButtonLast");
            this.toolStripButtonLast.Name = "toolStripButtonLast";
            this.toolStripButtonLast.Click += new System.EventHandler(this.toolStripMenuItemLast_Click);
            // 
            // toolStripSplitButtonAbout
            // 
            this.toolStripSplitButtonAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSplitButtonAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAboutT,
            this.toolStripSeparatorAboutAndSuchSoftsT,
            this.toolStripMenuItemSuchSoftsT,
            this.toolStripMenuItemFenlelioT});
            this.toolStripSplitButtonAbout.Image = global::ClipList.Properties.Resources.Logo32;
            resources.ApplyResources(this.toolStripSplitButtonAbout, "toolStripSplitButtonAbout");
            this.toolStripSplitButtonAbout.Name = "toolStripSplitButtonAbout";
            this.toolStripSplitButtonAbout.ButtonClick += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStripMenuItemAboutT
            // 
            this.toolStripMenuItemAboutT.Name = "toolStripMenuItemAboutT";
            resources.ApplyResources(this.toolStripMenuItemAboutT, "toolStripMenuItemAboutT");
            this.toolStripMenuItemAboutT.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStripSeparatorAboutAndSuchSoftsT
            // 
            this.toolStripSeparatorAboutAndSuchSoftsT.Name = "toolStripSeparatorAboutAndSuchSoftsT";
            resources.ApplyResources(this.toolStripSeparatorAboutAndSuchSoftsT, "toolStripSeparatorAboutAndSuchSoftsT");
            // 
            // toolStripMenuItemSuchSoftsT
            // 
            this.toolStripMenuItemSuchSoftsT.Name = "toolStripMenuItemSuchSoftsT";
            resources.ApplyResources(this.toolStripMenuItemSuchSoftsT, "toolStripMenuItemSuchSoftsT");
            this.toolStripMenuItemSuchSoftsT.Click += new System.EventHandler(this.toolStripMenuItemSuchSofts_Click);
            // 
            // toolStripMenuItemFenlelioT
            // 
            this.toolStripMenuItemFenlelioT.Name = "toolStripMenuItemFenlelioT";
            resources.ApplyResources(this.toolStripMenuItemFenlelioT, "toolStripMenuItemFenlelioT");
            this.toolStripMenuItemFenlelioT.Click += new System.EventHandler(this.toolStripMenuItemFenlelio_Click);
            // 
            // notifyIconMain
            // 
            this.notifyIconMain.ContextMenuStrip = this.contextMenuStripNotify;
            resources.ApplyResources(this.notifyIconMain, "notifyIconMain");
            this.notifyIconMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconMain_MouseDoubleClick);
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBeforeC,
            this.toolStripMenuItemAfterC,
            this.toolStripSeparatorAfterAndWatchingC,
            this.toolStripMenuItemWatchingC,
            this.toolStripMenuItemBallonNotifyC,
            this.toolStripSeparatorBallonNotifyAndShowOrHide,
            this.toolStripMenuItemShowOrHideC,
            this.toolStripMenuItemExitC});
            this.contextMenuStripNotify.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStripNotify, "contextMenuStripNotify");
            // 
            // toolStripMenuItemBeforeC
            // 
            this.toolStripMenuItemBeforeC.Image = global::ClipList.Properties.Resources.Before16;
            this.toolStripMenuItemBeforeC.Name = "toolStripMenuItemBeforeC";
            resources.ApplyResources(this.toolStripMenuItemBeforeC, "toolStripMenuItemBeforeC");
            this.toolStripMenuItemBeforeC.Click += new System.EventHandler(this.toolStripMenuItemBefore_Click);
            // 
            // toolStripMenuItemAfterC
            // 
            this.toolStripMenuItemAfterC.Image = global::ClipList.Properties.Resources.After16;
            this.toolStripMenuItemAfterC.Name = "toolStripMenuItemAfterC";
            resources.ApplyResources(this.toolStripMenuItemAfterC, "toolStripMenuItemAfterC");
            this.toolStripMenuItemAfterC.Click += new System.EventHandler(this.toolStripMenuItemAfter_Click);
            // 
            // toolStripSeparatorAfterAndWatchingC
            // 
            this.toolStripSeparatorAfterAndWatchingC.Name = "toolStripSeparatorAfterAndWatchingC";
            resources.ApplyResources(this.toolStripSeparatorAfterAndWatchingC, "toolStripSeparatorAfterAndWatchingC");
            // 
            // toolStripMenuItemWatchingC
            // 
            this.toolStripMenuItemWatchingC.Checked = true;
            this.toolStripMenuItemWatchingC.CheckOnClick = true;
            this.toolStripMenuItemWatchingC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemWatchingC.Name = "toolStripMenuItemWatchingC";
            resources.ApplyResources(this.toolStripMenuItemWatchingC, "toolStripMenuItemWatchingC");
            this.toolStripMenuItemWatchingC.CheckedChanged += new System.EventHandler(this.toolStripMenuItemWatchingC_CheckedChanged);
            // 
            // toolStripMenuItemBallonNotifyC
            // 
            this.toolStripMenuItemBallonNotifyC.Checked = true;
            this.toolStripMenuItemBallonNotifyC.CheckOnClick = true;
            this.toolStripMenuItemBallonNotifyC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemBallonNotifyC.Name = "toolStripMenuItemBallonNotifyC";
            resources.ApplyResources(this.toolStripMenuItemBallonNotifyC, "toolStripMenuItemBallonNotifyC");
            this.toolStripMenuItemBallonNotifyC.CheckedChanged += new System.EventHandler(this.toolStripMenuItemBallonNotifyC_CheckedChanged);
            // 
            // toolStripSeparatorBallonNotifyAndShowOrHide
            // 
            this.toolStripSeparatorBallonNotifyAndShowOrHide.Name = "toolStripSeparatorBallonNotifyAndShowOrHide";
            resources.ApplyResources(this.toolStripSeparatorBallonNotifyAndShowOrHide, "toolStripSeparatorBallonNotifyAndShowOrHide");
            // 
            // toolStripMenuItemShowOrHideC
            // 
            this.toolStripMenuItemShowOrHideC.Name = "toolStripMenuItemShowOrHideC";
            resources.ApplyResources(this.toolStripMenuItemShowOrHideC, "toolStripMenuItemShowOrHideC");
            this.toolStripMenuItemShowOrHideC.Click += new System.EventHandler(this.toolStripMenuItemShowOrHide_Click);
            // 
            // toolStripMenuItemExitC
            // 
            this.toolStripMenuItemExitC.Name = "toolStripMenuItemExitC";
            resources.ApplyResources(this.toolStripMenuItemExitC, "toolStripMenuItemExitC");
            this.toolStripMenuItemExitC.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // saveFileDialogExport
            // 
            resources.ApplyResources(this.saveFileDialogExport, "saveFileDialogExport");
            // 
            // openFileDialogImport
            // 
            resources.ApplyResources(this.openFileDialogImport, "openFileDialogImport");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainerMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "MainForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.ContentPanel.PerformLayout();
            this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownListIndex)).EndInit();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.toolStripClipboard.ResumeLayout(false);
            this.toolStripClipboard.PerformLayout();
            this.contextMenuStripNotify.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Value is the 1-based position of the displayed entry in clipText. The range is 1..Count
        /// while entries exist and 0..0 when the list is empty.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarList;
        /// <summary>
        /// Kept equal to the track bar position; its handler pushes out-of-range values back into
        /// the track bar's range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownListIndex;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Shows clipText[Value - 1], or empty text at position 0. With synchronization on, typing
        /// here rewrites that entry and the clipboard.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxClipText;
        private System.Windows.Forms.ToolStripContainer toolStripContainerMain;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClipboard;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFirst;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorLastAndBefore;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBefore;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAfter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAfterAndInsert;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsert;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDeleteAndImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowOrHide;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWatching;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBallonNotify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorWordWrapAndTopMost;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTopMost;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExportAndShowOrHide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAboutAndSuchSofts;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSuchSofts;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFenlelio;
        private System.Windows.Forms.ToolStrip toolStripClipboard;
        private System.Windows.Forms.ToolStripButton toolStripButtonFirst;
        private System.Windows.Forms.ToolStripButton toolStripButtonBefore;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonAfter;
        private System.Windows.Forms.ToolStripButton toolStripButtonLast;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAboutT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAboutAndSuchSoftsT;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSuchSoftsT;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFenlelioT;
        /// <summary>
        /// Balloon tips for new clipboard text appear here. Double-clicking the icon toggles the
        /// window's visibility.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIconMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBeforeC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAfterC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAfterAndWatchingC;
        /// <summary>
        /// Tray copy of the watching option; its handler and the main menu's handler keep both
        /// Checked states and the setting equal.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWatchingC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBallonNotifyC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorBallonNotifyAndShowOrHide;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowOrHideC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExitC;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMerge;
        /// <summary>
        /// Export and import use the same layout: an Int32 count, then that many length-prefixed
        /// UTF-8 strings as BinaryWriter writes them.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
        private System.Windows.Forms.OpenFileDialog openFileDialogImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutoWrap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSynchronization;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSynchronizationAndBallonNotify;

        #endregion

        /// <summary>
        /// 快捷键注册
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="hotKey_id">id</param>
        /// <param name="fsModifiers"></param>
        /// <param name="vk"></param>
        /// <returns></returns>
        private void RegKey(IntPtr hwnd, int hotKey_id, int fsModifiers, int vk)
        {
            // Either outcome returns without a result, so the caller is not told whether the
            // combination was registered.
            if (RegisterHotKey(hwnd, hotKey_id, fsModifiers, vk) == 0)
            {//注册快捷键失败  
                return;
            }
            else
            {//注册快捷键成功  
                return;
            }
        }

        /// <summary>
        /// 快捷注销
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="hotKey_id"></param>
        /// <returns></returns>
        private void UnRegKey(IntPtr hwnd, int hotKey_id)
        {
            //注销Id号为UnregId的热键设定  
            UnregisterHotKey(hwnd, hotKey_id);
        }

        /// <summary>
        /// 系统消息事件
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Default processing runs first for every message; the two blocks below only add
            // handling and never suppress it.
            base.WndProc(ref m);
            // Exceptions in this block, such as from reading the clipboard, are discarded without
            // any message to the user.
            try
            {
                switch (m.Msg)
                {
                    // 776 is the draw-clipboard notification. When watching is on, the new text
                    // may be shown as a balloon. Unless canCheck is false, it is then inserted
                    // after the current position.
                    case 776:
                        if (Properties.Settings.Default.isWatching)
                        {
                            // Clipboard.GetText returns empty text when the clipboard holds no
                            // text, so non-text copies show no balloon; the tip is requested for
                            // 5000 ms.
                            if (Properties.Settings.Default.isShowBallonNotify && Clipboard.GetText() != "")
                            {
                                notifyIconMain.ShowBalloonTip(5000, Application.ProductName, Clipboard.GetText(), ToolTipIcon.Info);
                            }
                            if (canCheck)
                            {
                                // insertText drops empty text and text equal to what the text box
                                // shows, so copying the displayed entry adds nothing. Example:
                                // with [a,b,c] at position 2, copying x gives [a,b,x,c] at
                                // position 3.
                                insertText(trackBarList.Value, Clipboard.GetText(), true);
                            }
                        }
                        // 这一句把WM_DRAWCLIPBOARD消息发给clipboard viewer chain中的下一个窗口
                        SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                        break;
                    // 0x030D arrives when some viewer leaves the chain: wParam is the leaving
                    // window and lParam the window that followed it.
                    case 0x030D:
                        // 如果m.WParam的值和nextClipboardViewer一致，需要对指向手柄的值进行更新
                        // 否则的话调用SendMessage的结果，会导致应用程序死机
                        if (m.WParam == nextClipboardViewer)
                            // 这种情况下，需要将接收到的LParam设置成nextClipboardViewer的值
                            nextClipboardViewer = m.LParam;
                        else
                            // 这里是一般性的情况，把消息留给下一个鉴定剪贴板链的viewer
                            SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                        break;
                }
            }
            catch
            { }

            // Hotkey and lifetime messages are handled separately; their errors are shown to the
            // user instead of being discarded.
            try
            {
                switch (m.Msg)
                {
                    // wParam is the registered ID, 37 or 39. Ctrl+Right moves to the next entry
                    // and Ctrl+Left to the previous one through the menu handlers, which ignore
                    // their null arguments.
                    case WM_HOTKEY:
                        // 按快捷键
                        switch (m.WParam.ToInt32())
                        {
                            case VK_RIGHT:
                                toolStripMenuItemAfter_Click(null, null);
                                break;
                            case VK_LEFT:
                                toolStripMenuItemBefore_Click(null, null);
                                break;
                        }
                        break;
                    // The hotkey IDs equal the key codes, which the hotkey branch above relies on.
                    case WM_CREATE:
                        // 在应用程序创建时，获取到其句柄，然后快捷注监
                        RegKey(this.Handle, LEFT, MOD_CONTROL, LEFT);
                        RegKey(this.Handle, RIGHT, MOD_CONTROL, RIGHT);
                        break;
                    case WM_DESTROY:
                        // 在应用程序关闭时，系统自动运行此程序并销毁热健，并退出clipboard viewer chain
                        UnRegKey(this.Handle, LEFT);
                        UnRegKey(this.Handle, RIGHT);
                        // Passing our successor lets the chain relink the window before us to the
                        // window after us.
                        ChangeClipboardChain(this.Handle, nextClipboardViewer);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 重新填充List
        /// </summary>
        private void reloadClipText()
        {
            // Adjusting Minimum and Maximum can clamp Value and run the change handlers. canCheck
            // stays false meanwhile, so clipboard changes handled during that time are not
            // inserted.
            canCheck = false;
            this.trackBarList.Minimum = clipText.Count == 0 ? 0 : 1;
            this.trackBarList.Maximum = clipText.Count;
            canCheck = true;
            // The last entry is selected. Example: importing three entries gives range 1..3 and
            // Value 3.
            trackBarList.Value = clipText.Count;
            // Set directly, because Value may already equal the new count, and then no
            // ValueChanged event would refresh the text box.
            this.textBoxClipText.Text = clipText.Count == 0 ? "" : clipText[clipText.Count - 1];
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormMain()
        {
            // After the controls are built, reading Handle makes the window exist.
            // SetClipboardViewer puts it at the front of the viewer chain and returns the previous
            // first viewer, kept for forwarding. Windows then sends the new viewer a
            // draw-clipboard message, so current clipboard text can become the first entry before
            // Load runs.
            InitializeComponent();
            // 程式启动后即运行该消息event
            nextClipboardViewer = (IntPtr)SetClipboardViewer((int)this.Handle);
        }

        /// <summary>
        /// 对话窗口
        /// </summary>
        /// <param name="dialog"></param>
        private void showDialog(Form dialog)
        {
            // TopMost is cleared only while the modal dialog is open and then restored to its
            // earlier value, so the saved option is untouched.
            bool isTopMost = TopMost;
            TopMost = false;
            dialog.ShowDialog();
            TopMost = isTopMost;
        }

        /// <summary>
        /// 第一次加载主窗口的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            toolStripSplitButtonAbout.Text = Application.ProductName + " " + Application.ProductVersion;

            // Saved options are copied into the menu items. Where a value differs from the
            // designer default, the items' CheckedChanged handlers run and write the same value
            // back to the settings and the tray copies.
            TopMost = toolStripMenuItemTopMost.Checked = Properties.Settings.Default.isTopMost;
            toolStripMenuItemWatching.Checked = toolStripMenuItemWatchingC.Checked = Properties.Settings.Default.isWatching;
            toolStripMenuItemBallonNotify.Checked = toolStripMenuItemBallonNotifyC.Checked = Properties.Settings.Default.isShowBallonNotify;
            toolStripMenuItemSynchronization.Checked = Properties.Settings.Default.isSynchronization;
            textBoxClipText.WordWrap = toolStripMenuItemAutoWrap.Checked = Properties.Settings.Default.AutoWrap;
        }

        /// <summary>
        /// 重新定义追踪的范围
        /// </summary>
        private void resetTrackRange()
        {
            // Minimum is set before Maximum. An empty list gives 0..0, otherwise the range is
            // 1..Count, and the number box tooltip reports the total.
            trackBarList.Minimum = clipText.Count == 0 ? 0 : 1;
            trackBarList.Maximum = clipText.Count;
            toolTip.SetToolTip(numericUpDownListIndex, "共" + clipText.Count.ToString() + "组");
        }

        /// <summary>
        /// 插入文本
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="text">文本</param>
        /// <param name="isFromOut">是否来自外部</param>
        private void insertText(int index, string text, bool isFromOut)
        {
            // Accepts non-empty text, or empty text inserted from within the form while the list
            // has entries. So an empty clipboard never adds an entry, and Insert does nothing on
            // an empty list.
            if (text != "" || (!isFromOut && clipText.Count > 0))
            {
                // Skipping external text equal to the displayed entry also absorbs the echo when
                // the form has just copied that entry to the clipboard.
                if (isFromOut && text == textBoxClipText.Text) return;

                // index is the current 1-based position, so the new entry lands right after the
                // shown one; at position 0 it becomes the first entry.
                clipText.Insert(index, text);
                resetTrackRange();
                this.trackBarList.Value = index + 1 > trackBarList.Maximum ? trackBarList.Maximum : index + 1;
                // Called directly so both controls refresh even when Value did not change and no
                // event was raised.
                trackBarList_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// 删除指定文本
        /// </summary>
        /// <param name="index"></param>
        private void removeText(int index)
        {
            // Out-of-range indexes, such as -1 from Delete on an empty list, are ignored.
            if (index >= 0 && index < clipText.Count)
            {
                clipText.RemoveAt(index);
                resetTrackRange();

                // After removal, the previous entry is selected, or Minimum when index is 0.
                // Example: deleting index 0 of [a,b,c] leaves Value at 1, now showing b. Value is
                // unchanged, so the handler below must be called directly.
                this.trackBarList.Value = index < this.trackBarList.Minimum ? this.trackBarList.Minimum : index;
                trackBarList_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// 清空List
        /// </summary>
        private void clearList()
        {
            // Removes from the end one entry at a time, keeping the track bar range and text box
            // consistent with the shrinking list.
            while (clipText.Count > 0)
            {
                removeText(clipText.Count - 1);
            }
        }

        /// <summary>
        /// 根据Index取Text
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string getTextByIndex(int index)
        {
            // Out-of-range indexes, including -1 for position 0, yield empty text, so the text box
            // shows nothing for an empty list.
            if (index >= 0 && index < clipText.Count)
                return clipText[index];
            return "";
        }

        /// <summary>
        /// 根据Index重设Text
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        private void setTextByIndex(int index, string text)
        {
            if (index >= 0 && index < clipText.Count)
            {
                // The entry is replaced in place, then the same text is put on the clipboard.
                clipText[index] = text;

                // canCheck is false during SetText, so a draw-clipboard message handled before
                // SetText returns is not inserted. The finally block restores it even if the
                // clipboard write throws.
                canCheck = false;
                try
                {
                    Clipboard.SetText(text);
                }
                finally
                {
                    canCheck = true;
                }
            }
        }

        /// <summary>
        /// 当numericUpDownListIndex的Value变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownListIndex_ValueChanged(object sender, EventArgs e)
        {
            // Values outside the track bar's range are written back clamped, which runs this
            // handler once more with an in-range value. In range, the track bar follows. Example:
            // on a list of 3, typing 7 sets both controls to 3.
            int tempValue = (int)numericUpDownListIndex.Value;
            if (tempValue < trackBarList.Minimum)
            {
                numericUpDownListIndex.Value = trackBarList.Value = trackBarList.Minimum;
            }
            else if (tempValue > trackBarList.Maximum)
            {
                trackBarList.Value = trackBarList.Maximum;
                numericUpDownListIndex.Value = trackBarList.Maximum;
            }
            else
            {
                this.trackBarList.Value = (int)numericUpDownListIndex.Value;
            }

        }

        /// <summary>
        /// 当trackBarList的Value变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarList_ValueChanged(object sender, EventArgs e)
        {
            // When the shown text actually changes and synchronization is on, the resulting
            // TextChanged rewrites the same entry and copies it to the clipboard, so browsing
            // places each entry on the clipboard.
            numericUpDownListIndex.Value = trackBarList.Value;
            textBoxClipText.Text = getTextByIndex(trackBarList.Value - 1);
        }

        /// <summary>
        /// 当textBoxClipText的Text发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxClipText_TextChanged(object sender, EventArgs e)
        {
            // At position 0, typed text starts the list as its first entry; otherwise it replaces
            // the current entry and the clipboard. Exceptions here are discarded.
            if (Properties.Settings.Default.isSynchronization)
            {
                try
                {
                    if (trackBarList.Value == 0)
                        insertText(0, textBoxClipText.Text, false);
                    else
                        setTextByIndex(trackBarList.Value - 1, textBoxClipText.Text);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 当“首条”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemFirst_Click(object sender, EventArgs e)
        {
            // Setting Value raises trackBarList_ValueChanged, which refreshes the number box and
            // text box; on an empty list the minimum is 0.
            this.trackBarList.Value = trackBarList.Minimum;
        }

        /// <summary>
        /// 当“末条”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemLast_Click(object sender, EventArgs e)
        {
            this.trackBarList.Value = trackBarList.Maximum;
        }

        /// <summary>
        /// 当“前条”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemBefore_Click(object sender, EventArgs e)
        {
            // Steps back one position but stops at Minimum, so at the first entry or on an empty
            // list nothing moves.
            this.trackBarList.Value = (trackBarList.Value == trackBarList.Minimum ? trackBarList.Minimum : trackBarList.Value - 1);
        }

        /// <summary>
        /// 当“后条”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemAfter_Click(object sender, EventArgs e)
        {
            // Steps forward one position but stops at Maximum, so at the last entry nothing moves.
            this.trackBarList.Value = (trackBarList.Value == trackBarList.Maximum ? trackBarList.Maximum : trackBarList.Value + 1);

        }

        /// <summary>
        /// 当“插入”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemInsert_Click(object sender, EventArgs e)
        {
            // Adds an empty entry after the current one and selects it, then clears and focuses
            // the text box for typing. On an empty list, insertText adds nothing.
            insertText(trackBarList.Value, "", false);
            textBoxClipText.Text = "";
            textBoxClipText.SelectAll();
            textBoxClipText.Focus();
        }

        /// <summary>
        /// 当“删除”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            // Position p holds entry p - 1; at position 0 the index is -1, which removeText
            // ignores.
            removeText(trackBarList.Value - 1);
        }

        /// <summary>
        /// 当“监视剪贴板”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemWatching_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the tray item and stores the option. The tray handler then assigns the same
            // value back, which raises no further change.
            Properties.Settings.Default.isWatching = toolStripMenuItemWatchingC.Checked = toolStripMenuItemWatching.Checked;
        }

        /// <summary>
        /// 当“窗口总在最前”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemTopMost_CheckedChanged(object sender, EventArgs e)
        {
            // One assignment chain applies the option to the window and stores it.
            TopMost = Properties.Settings.Default.isTopMost = toolStripMenuItemTopMost.Checked;
        }

        /// <summary>
        /// 当“清空剪贴板”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            // Each pass deletes the displayed entry. Minimum is 1 while entries exist, so every
            // pass removes one and the loop ends with an empty list.
            while (clipText.Count > 0)
            {
                toolStripMenuItemDelete_Click(null, null);
            }
        }

        /// <summary>
        /// 当“版本信息”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            showDialog(new Dialogs.FormAbout());
        }

        /// <summary>
        /// 当“软件精选”链接菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemSuchSofts_Click(object sender, EventArgs e)
        {
            (new Operations.Navigator(Properties.Settings.Default.SuchSofts)).navigate();
        }

        /// <summary>
        /// 当“语言网站”链接菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemFenlelio_Click(object sender, EventArgs e)
        {
            (new Operations.Navigator(Properties.Settings.Default.Fenlelio)).navigate();
        }

        /// <summary>
        /// 当“退出本程序”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 当“通知区域”的菜单项“监视剪贴板”发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemWatchingC_CheckedChanged(object sender, EventArgs e)
        {
            // Reverse of the main menu handler: the tray item drives the main item and the stored
            // option.
            Properties.Settings.Default.isWatching = toolStripMenuItemWatching.Checked = toolStripMenuItemWatchingC.Checked;
        }

        /// <summary>
        /// 当菜单项“显示气球提示信息”发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemBallonNotify_CheckedChanged(object sender, EventArgs e)
        {
            // Same two-way mirroring as the watching items, here for the balloon option that
            // WndProc reads.
            Properties.Settings.Default.isShowBallonNotify = toolStripMenuItemBallonNotifyC.Checked = toolStripMenuItemBallonNotify.Checked;
        }

        /// <summary>
        /// 当“通知区域”的菜单项“显示气球提示信息”发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemBallonNotifyC_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.isShowBallonNotify = toolStripMenuItemBallonNotify.Checked = toolStripMenuItemBallonNotifyC.Checked;
        }

        /// <summary>
        /// 当“显示主界面”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemShowOrHide_Click(object sender, EventArgs e)
        {
            // The window is hidden or shown, not closed, so clipboard watching continues while it
            // is hidden.
            this.Visible = !this.Visible;
        }

        /// <summary>
        /// 当通知图标被双击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIconMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Visible = !this.Visible;
        }

        /// <summary>
        /// 当主窗体关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Option changes made through the menus stay only in Settings.Default until this save
            // writes them out.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 当“合并剪贴”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemMerge_Click(object sender, EventArgs e)
        {
            // Joins all entries in list order with no separator, clears the list, and inserts the
            // result as the only entry. Example: [ab, cd] becomes [abcd]. An empty list yields
            // empty text, which insertText rejects.
            StringBuilder mergeText = new StringBuilder();
            foreach (string s in clipText)
            {
                mergeText.Append(s);
            }
            toolStripMenuItemClear_Click(null, null);
            insertText(0, mergeText.ToString(), false);
        }

        /// <summary>
        /// 当“导出保存”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialogExport.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create replaces an existing file; disposing the BinaryWriter closes
                    // the stream.
                    FileStream fileStreamOut = new FileStream(saveFileDialogExport.FileName, System.IO.FileMode.Create);
                    using (BinaryWriter writer = new BinaryWriter(fileStreamOut, Encoding.UTF8))
                    {
                        // The count comes first, then each entry as a length-prefixed UTF-8
                        // string; null entries are written as empty strings.
                        writer.Write(clipText.Count);
                        foreach (string s in clipText)
                        {
                            writer.Write(s ?? "");
                        }
                    }

                    MessageBox.Show("共导出" + clipText.Count.ToString() + "组", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出出错：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 当“导入剪贴”菜单被点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemImport_Click(object sender, EventArgs e)
        {
            if (openFileDialogImport.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The whole file is read into a separate list before clipText is replaced. A
                    // read error, such as a count larger than the strings present, leaves the
                    // current list as it was.
                    FileStream fileStreamIn = new FileStream(openFileDialogImport.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    List<string> importText = new List<string>();
                    using (BinaryReader reader = new BinaryReader(fileStreamIn, Encoding.UTF8))
                    {
                        int count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            importText.Add(reader.ReadString());
                        }
                    }
                    // Import replaces the list instead of appending; reloadClipText then resets
                    // the range and shows the last imported entry.
                    clipText = importText;

                    reloadClipText();

                    MessageBox.Show("共导入" + clipText.Count.ToString() + "组", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导入出错：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 当“文本自动折行”菜单项发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemAutoWrap_CheckedChanged(object sender, EventArgs e)
        {
            // The text box's word wrap and the stored option are set together from the menu state.
            textBoxClipText.WordWrap = Properties.Settings.Default.AutoWrap = toolStripMenuItemAutoWrap.Checked;
        }

        /// <summary>
        /// 当“同步编辑”菜单项发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemSynchronization_CheckedChanged(object sender, EventArgs e)
        {
            // textBoxClipText_TextChanged reads this setting on every edit, so the change takes
            // effect immediately.
            Properties.Settings.Default.isSynchronization = toolStripMenuItemSynchronization.Checked;
        }
    }
}
