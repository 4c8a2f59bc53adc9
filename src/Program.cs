/*
 * Starts the application by running the main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace ClipList
{
    /// <summary>
    /// 应用程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Blocks until the main form closes, then Main returns.
            Application.Run(new FormMain());
        }
    }
}
