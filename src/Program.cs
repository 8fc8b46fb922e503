/*
 * Runs Formbuk_t as the main window on an STA thread, with visual styles and GDI+ text rendering
 * turned off by default.
 */
using System;
using System.Windows.Forms;

namespace OpenCvShp_Ap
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
            Application.Run(new Formbuk_t());
        }
    }
}
