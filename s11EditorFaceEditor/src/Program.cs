/*
 * Starts the face editor and runs MainForm on this single-threaded apartment thread until it
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace s11Editor.FaceEditor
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
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
