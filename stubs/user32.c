/*
 * 替身：Windows 的 User32.dll（剪贴板查看器链与全局热键），Linux 上没有。
 * 只有 FormMain 调用的五个函数。它像 Windows 对待"空查看器链中的第一个窗口"那样回答，
 * 自己不发送任何消息：WM_DRAWCLIPBOARD、WM_CHANGECBCHAIN、WM_HOTKEY 在这里都不会到来。
 * 构建时编译为程序输出目录中的 libUser32.so 与 libuser32.dll.so（Mono 为 "User32.dll" 与 "user32.dll" 查找的名字）。
 */

/* 设置剪贴板查看器：链原为空，返回下一个查看器的句柄 0 */
int SetClipboardViewer(int hWndNewViewer)
{
    return 0;
}

/* 退出剪贴板查看器链：链中没有别的窗口可通知，返回 0 */
int ChangeClipboardChain(void *hWndRemove, void *hWndNewNext)
{
    return 0;
}

/* 向窗口发送消息：没有别的窗口可收，返回 0 */
long SendMessage(void *hwnd, int wMsg, void *wParam, void *lParam)
{
    return 0;
}

/* 热键注册：成功返回非 0 */
int RegisterHotKey(void *hwnd, int id, int fsModifiers, int vk)
{
    return 1;
}

/* 热键注销：成功返回非 0 */
int UnregisterHotKey(void *hwnd, int id)
{
    return 1;
}
