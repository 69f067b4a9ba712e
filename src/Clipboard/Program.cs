/*
 * Application entry point: it sets DPI-unaware mode, visual styles and GDI+ text rendering, then
 * runs Form1 until the form closes.
 */
using System;
using System.Windows.Forms;
using HandSchematic_by_MelriTix;

namespace Clipboard
{
    internal static class Startup
    {
        [STAThread]
        static void Main()
        {
            Application.SetHighDpiMode(HighDpiMode.DpiUnaware);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
