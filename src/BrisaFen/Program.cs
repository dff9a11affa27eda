/*
 * Entry point: sets up visual styles and text rendering, shows the splash form, then runs Form1's
 * message loop.
 */
using System;
using System.Windows.Forms;
using BrisaFen;

namespace BrisaFen
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);

            BrisaFen.Splasher.Show(typeof(BrisaFen.frmSplash));
            Application.Run(new Form1());
        }
    }
}
