/*
 * Entry point: enables visual styles, makes controls default to GDI text rendering, and runs a new
 * Form1 on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace FlexGuiLauncher
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
