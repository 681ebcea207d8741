/*
 * Starts the application on an STA thread with visual styles and GDI text rendering, then runs
 * Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
