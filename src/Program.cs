/*
 * Enables visual styles and runs the application's main window, Form1, on a single-threaded
 * apartment thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace GearsTrain
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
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
