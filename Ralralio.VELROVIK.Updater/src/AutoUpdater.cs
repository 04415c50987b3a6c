/*
 * Runs a three-stage updater window: a worker thread checks the connection, a second asks for the
 * server's version, and a third downloads and installs the new executable. Load starts the first
 * worker. Its availability event starts the version check, whose new-version event asks the user
 * and, on Yes, starts the download, so each stage begins only from the previous stage's event. The
 * handlers share the form's fields for the threads and the remote version string, and several of
 * them end by calling Application.Exit. Minimizing hides the window behind a tray icon whose click
 * or menu brings it back.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net.Sockets;
using System.Diagnostics;
using log4net;
namespace Ralralio.VELROVIK.Updater
{
    public partial class AutoUpdater : Form
    {
        /// <summary>
        /// All three panels sit at the same spot (57,54), so the form toggles their Visible flags
        /// to show one stage at a time: panel1 for the connection check, panel2 for the version
        /// check and panel3 for the download. The workers raise their events on their own threads,
        /// so the handlers change the controls and show their dialogs through Invoke, on the
        /// form's thread.
        /// </summary>
        Thread ObjThrUpdates;
        Thread ObjThrDownLoad, ObjThrInternet;
        /// <summary>
        /// These flags use 0 for not started and 1 for started; FlagThrInternet also goes to 2 once
        /// its thread has ended.
        /// </summary>
        int FlagThrUpdates = 0;
        int FlagThrDownLoad = 0;
        int FlagThrInternet = 0;
        int progressValue = 0;
        /// <summary>
        /// Caption of every message box the form shows.
        /// </summary>
        public static string Apptitle = "VELROVIK-UPDATER";
        /// <summary>
        /// Set by GettingNewVersion and read by DownLoadNewVersion for the status label and the
        /// downloader, so it stays empty until the version check reports a newer version.
        /// </summary>
        string strRemoteFileVersion = string.Empty;
        /// <summary>
        /// Shared logger named "ErrorLog"; it receives both Info traces and the exceptions caught
        /// in every handler.
        /// </summary>
        private static ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        public AutoUpdater()
        {
            InitializeComponent();
        }
        private void AutoUpdater_Load(object sender, EventArgs e)
        {
            try
            {
                LblMsg.Text = "Checking for Internet Connection...";

                InterNet ObjInternet = new InterNet();
                // Only panel1 with its progress bar stays visible during the connection check, and
                // its Check For Updates button is hidden too.
                panel2.Visible = false;
                panel3.Visible = false;

                BtnUpdates.Visible = false;
                // The handlers are attached before the thread starts, so no event raised early in
                // IsInternetAvailable is missed.
                ObjInternet.Event_Internet += new Del_Internet(InternetAvailability);
                ObjInternet.Event_Exception += new Del_Exception(InternetException);
                ObjInternet.Event_PGBStatus += new Del_PGBStatus(ProgressBarStatus);
                ObjInternet.Event_Close += new Del_Close(InternetClose);
                ObjThrInternet = new Thread(new ThreadStart(ObjInternet.IsInternetAvailable));
                ObjThrInternet.Start();
                // Set only after Start succeeds; InternetClose later moves it to 2.
                FlagThrInternet = 1;

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
        void InternetClose()
        {
            try
            {
                // Wait for the checking thread to end before marking it as ended; raised on that
                // thread itself, there is nothing to wait for.
                if (ObjThrInternet != Thread.CurrentThread)
                    ObjThrInternet.Join();
                FlagThrInternet = 2;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        void InternetAvailability()
        {
            try
            {
                logger.Info("Internet Connection is Available");

                // Invoke moves the label change onto the form's thread. checkforupdates then runs
                // on this same worker thread, not the form's.
                Invoke((MethodInvoker)delegate
                {
                    LblMsg.Text = "Internet Connection is Available";
                    progressBar1.Visible = false;
                });
                checkforupdates();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
        void ProgressBarStatus(int status)
        {
            try
            {
                // Re-posts the call onto the form's thread with the same status. The status value
                // itself is otherwise ignored: each call only advances the bar by one.
                if (InvokeRequired) { Invoke(new Del_PGBStatus(ProgressBarStatus), status); return; }
                logger.Info("ProgressBarStatus");
                // Cycles through the bar's default 0 to 100 range. At 99 the bar moves to 100, and
                // a call at 100 resets it to 0 and then to 1, so the bar keeps looping while the
                // check runs.
                if (progressBar1.Value <= 99)
                {
                    progressBar1.Value += 1;
                    progressBar1.Step = 1;
                }
                else
                {
                    progressBar1.Value = 0;
                    progressBar1.Value += 1;
                    progressBar1.Step = 1;
                }


            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        void InternetException()
        {
            try
            {
                // Re-posts onto the form's thread so the message boxes get the form as their
                // owner.
                if (InvokeRequired) { Invoke(new Del_Exception(InternetException)); return; }
                logger.Info("InternetExcetion");

                progressBar1.Visible = false;
                string strmsg = "Unable to connect to server.\n\nIt seems that you don't have internet connection\n\nor you are behind the firewall,\n\nConect to internet and try updates later";
                MessageBox.Show(this, strmsg, Apptitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Both answers end the application, so no update is attempted after a failed
                // connection check.
                if (MessageBox.Show(this, "Would you like to Launch TSTS Now ?", Apptitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Application.Exit();
                }
                else
                {
                    Application.Exit();

                }


                BtnUpdates.Enabled = false;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void BtnUpdates_Click(object sender, EventArgs e)
        {

        }

        void checkforupdates()
        {
            try
            {
                logger.Info("checkforupdates");

                // Switches from the connection panel to the version panel. Yes and No stay hidden
                // because the new-version question is asked by message box instead.
                Invoke((MethodInvoker)delegate
                {
                    panel1.Visible = false;
                    panel2.Visible = true;
                    BtnYes.Visible = false;
                    BtnNo.Visible = false;
                    LblUpdates.Text = "Checking for available Updates ...";
                });
                // Folder holding the updater, e.g. C:\App.
                string strPath = Application.StartupPath;
                CheckingUpdates ObjUpdates = new CheckingUpdates(strPath);
                // As with the connection check, the handlers are attached before the version
                // thread starts.
                ObjUpdates.Event_NewUpdates += new Del_NewUpdates(GettingNewVersion);
                ObjUpdates.Event_NoUpdates += new Del_NoUpdates(NoUpdates);
                ObjUpdates.Event_PBStatus += new Del_PBStatus(UpdateProgressbar);
                ObjUpdates.Event_Close += new Del_Close(UpdatesThredClose);
                ObjThrUpdates = new Thread(new ThreadStart(ObjUpdates.GettingFileVersions));

                ObjThrUpdates.Start();
                // Holds the calling thread, the connection checker's, for ten seconds after
                // starting the version check; the form's thread is not blocked here.
                Thread.Sleep(10000);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        void GettingNewVersion(string strremotefileversion)
        {
            try
            {
                // After this line the method runs on the form's thread, which is why
                // DownLoadNewVersion can set controls without Invoke.
                if (InvokeRequired) { Invoke(new Del_NewUpdates(GettingNewVersion), strremotefileversion); return; }
                logger.Info("Server Version"+strremotefileversion);

                strRemoteFileVersion = strremotefileversion;
                if (MessageBox.Show(this, "A Newer Version/Updates found Would you like to download and Update Now", Apptitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DownLoadNewVersion();
                }
                else
                {
                    // Declining the download leads to a second question. Yes just exits, while No
                    // also kills the first running process named Ralralio.NORVIRA before exiting.
                    if (MessageBox.Show(this, "Would you like to Launch TSTS-ABAS Now ? ", Apptitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Application.Exit();
                    }
                    else
                    {
                        // GetProcessesByName takes the name without the .exe extension and returns
                        // an empty array when nothing matches, so the Length check skips Kill.
                        Process[] ps = Process.GetProcessesByName("Ralralio.NORVIRA");
                        if (ps.Length > 0)
                        {
                            ps[0].Kill();
                        }
                        Application.Exit();

                    }
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        void NoUpdates()
        {
            if (InvokeRequired) { Invoke(new Del_NoUpdates(NoUpdates)); return; }
            // The application exits once the user dismisses the up-to-date notice.
            if (MessageBox.Show(this, "The software is up to date", Apptitle, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Application.Exit();
            }

        }
        void UpdateProgressbar(int status)
        {
            // status must lie within the bar's range (0 to 100 by default), or setting Value
            // throws ArgumentOutOfRangeException, which Invoke hands back to the timer's thread.
            if (InvokeRequired) { Invoke(new Del_PBStatus(UpdateProgressbar), status); return; }
            progressBar2.Value = status;
            progressBar2.Step = 1;
        }
        void UpdatesThredClose()
        {
            // Raised on the update thread itself, which ends right after; it is not aborted.
            if (ObjThrUpdates != Thread.CurrentThread)
                ObjThrUpdates.Abort();
            // Invoke runs the hide on the form's thread and blocks the update thread until it is
            // done.
            Invoke((MethodInvoker)delegate { progressBar2.Visible = false; });
        }
        private void BtnYes_Click(object sender, EventArgs e)
        {

        }
        void DownLoadNewVersion()
        {

            // Swaps the version panel for the download panel at the same position.
            panel2.Visible = false;
            panel3.Visible = true;
            LblDownLoad.Text = "Downloading Updates...";
            lblUpdating.Text = "Updating TSTS-ABAS " + strRemoteFileVersion;
            string strPath = Application.StartupPath;
            // The download goes to temp\Ralralio.NORVIRA.dat beside the updater, e.g.
            // C:\App\temp\Ralralio.NORVIRA.dat, and the target is C:\App\Ralralio.NORVIRA.exe.
            strPath += "\\temp\\Ralralio.NORVIRA.dat";
            string strFilePath = Application.StartupPath;
            strFilePath += "\\Ralralio.NORVIRA.exe";

            // The downloader gets the temp target, the executable to replace and the remote
            // version. Its handlers are attached before its thread starts.
            FileDownLoad FileDnLoad = new FileDownLoad(strPath, strFilePath, strRemoteFileVersion);
            FileDnLoad.Event_Close += new Del_Close(DownLoadClose);
            FileDnLoad.Event_PGBStatus += new Del_PGBDownLoadStatus(DownLoadProgressBar);
            FileDnLoad.Event_Status += new Del_Status(ChangeStatus);
            ObjThrDownLoad = new Thread(new ThreadStart(FileDnLoad.GetNewVersion));
            ObjThrDownLoad.Start();
        }

        private void ChangeStatus()
        {
            // Raised by the downloader, so the label change is invoked. The sleep then holds the
            // download thread for two seconds before control returns to the downloader.
            Invoke((MethodInvoker)delegate { LblDownLoad.Text = "Installing Updates"; });
            Thread.Sleep(2000);
        }
        void DownLoadClose()
        {
            if (InvokeRequired) { Invoke(new Del_Close(DownLoadClose)); return; }
            // The update is installed, so the temp folder goes, and Cancel and the progress bar
            // are hidden.
            ClosingThreads();
            LblDownLoad.Text = "Updations Are Complete";
            BtnCancel.Visible = false;
            progressBar3.Visible = false;
            string strmsg = "Your Updates are Successfully DownLoaded and Installed\nWould you like to Launch TSTS-ABAS Now ? ";
            if (MessageBox.Show(this, strmsg, Apptitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Starts the executable beside the updater, which is the same path handed to
                // FileDownLoad as its target.
                Process.Start(Path.Combine(Application.StartupPath, "Ralralio.NORVIRA.exe"));
                Application.Exit();
            }
            else
            {
                Application.Exit();
            }
        }

        void DownLoadProgressBar(int totalsize, int downloadedsize)
        {
            if (InvokeRequired) { Invoke(new Del_PGBDownLoadStatus(DownLoadProgressBar), totalsize, downloadedsize); return; }
            // Maximum is set before Value, so a Value above the old maximum still fits. For
            // example, totalsize 5000 and downloadedsize 1200 fill the bar to 24 percent.
            // downloadedsize must lie between 0 and totalsize, or the Value setter throws.
            progressBar3.Maximum = totalsize;
            progressBar3.Value = downloadedsize;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {

        }

        void ClosingThreads()
        {
            string strPath = Application.StartupPath;

            strPath += "\\temp\\Ralralio.NORVIRA.dat";
            // Strip the file name, e.g. C:\App\temp\Ralralio.NORVIRA.dat gives C:\App\temp. The
            // check avoids DirectoryNotFoundException, and Delete is recursive, so everything
            // under temp goes with it.
            if (
                Directory.Exists(strPath.Substring(0, strPath.LastIndexOf("\\"))))
            {
                Directory.Delete(strPath.Substring(0, strPath.LastIndexOf("\\")), true);
            }
        }

        /// <summary>
        /// A single click on the tray icon restores the window.
        /// </summary>
        private void notifyUpdates_Click(object sender, EventArgs e)
        {
            Show();
            this.WindowState = FormWindowState.Normal;
            this.Focus();
        }

        private void AutoUpdater_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the form from the taskbar and shows the tray icon; returning to
            // Normal reverses both.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyUpdates.Visible = true;

            }
            if (this.WindowState == FormWindowState.Normal)
            {
                this.Show();
                notifyUpdates.Visible = false;
            }
        }

        private void mnuShow_Click(object sender, EventArgs e)
        {
            // Restores the window from the tray menu and hides the tray icon.
            Show();
            this.WindowState = FormWindowState.Normal;
            notifyUpdates.Visible = false;
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Disposing the form closes its window; unlike Cancel, this handler does not call
            // Application.Exit.
            this.Dispose();
        }

        private void BtnCancel_Click_1(object sender, EventArgs e)
        {
            // Ends the application at whichever stage is showing, including during a download.
            Application.Exit();
        }

    }
}
