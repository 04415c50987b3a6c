/*
 * Runs a ScrollData worker thread, timed by the ThreadTime setting, alongside the splash form,
 * then stops that thread once the form's message loop ends.
 */
using System;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;

namespace Ralralio.NORVIRA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // A missing setting converts to 0, while a non-numeric one throws FormatException
            // before any thread starts.
            int ThreadTime = Convert.ToInt32(ConfigurationManager.AppSettings["ThreadTime"]);
            ScrollData scrollData = new ScrollData(ThreadTime);
            scrollData.WantToStop = false;
            System.Threading.Thread ThreadProcess = new System.Threading.Thread(new ThreadStart(scrollData.StartProcess));
            ThreadProcess.Start();
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmSplash());

            scrollData.WantToStop = true;
            ThreadProcess.Abort();
            ThreadProcess.Join();
        }
    }
}
