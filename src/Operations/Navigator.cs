using System;
using System.Diagnostics;

namespace ClipList.Operations
{
    /// <summary>
    /// 链接导航：把网址交给用户的浏览器
    /// </summary>
    public class Navigator
    {
        // 要打开的网址
        private string address;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="address">网址</param>
        public Navigator(string address)
        {
            this.address = address;
        }

        /// <summary>
        /// 用浏览器打开网址（Mono 下 Process.Start(网址) 找不到文件，改交给 xdg-open）
        /// </summary>
        public void navigate()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", address);
            else
                Process.Start(address);
        }
    }
}
