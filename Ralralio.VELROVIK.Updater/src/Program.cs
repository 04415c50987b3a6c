/*
 * Starts the updater: turns on visual styles and runs the AutoUpdater form as the main window
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace Ralralio.VELROVIK.Updater
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AutoUpdater());
        }
    }
}
