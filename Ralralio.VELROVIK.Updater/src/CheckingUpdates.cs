/*
 * Checks for an application update by comparing a version read from a remote text file with a
 * value read from the local app config, and reports the outcome through events.
 * GettingFileVersions drives the check: it starts a timer that raises progress events, reads the
 * remote info (which also sets the static Filename), reads the local value, then raises NoUpdates
 * or NewUpdates followed by Close. The events are raised without a null check, so handlers should
 * be attached before the check runs. Any failure is logged and swallowed, and then no result or
 * Close event is raised.
 */
using log4net;
using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Timers;

namespace Ralralio.VELROVIK.Updater
{
    public delegate void Del_NoUpdates();

    public delegate void Del_NewUpdates(string message);

    public delegate void Del_PBStatus(int status);

    public delegate void Del_Close();

    public class CheckingUpdates
    {
        public event Del_NoUpdates Event_NoUpdates;

        public event Del_NewUpdates Event_NewUpdates;

        public event Del_PBStatus Event_PBStatus;

        public event Del_Close Event_Close;

        /// <summary>
        /// Set from the third line of version.txt on a successful remote read; being static, it is
        /// shared by all instances.
        /// </summary>
        public static string Filename { get; set; }

        private string strremotefileversion = string.Empty;
        private string strlocalfileversion = string.Empty;
        private string strapppath = string.Empty;

        /// <summary>
        /// Progress counter; it is never reset, so a second check continues from the previous
        /// value.
        /// </summary>
        private int status = 0;

        private ILog logger = LogManager.GetLogger("ErrorLog");

        public CheckingUpdates(string strAppPath)
        {
            strapppath = strAppPath;
        }

        /// <summary>
        /// Address of version.txt on the update server for the "Env" setting; the update files sit
        /// beside it. Each environment's address may be set in appSettings.
        /// </summary>
        public static string VersionUrl()
        {
            string url;
            string env = ConfigurationManager.AppSettings["Env"] ?? "";
            LogManager.GetLogger("ErrorLog").Info("Current env:" + env);
            // Any other Env value, including a missing setting read as empty, selects the
            // production address.
            if (env == "PP")
                url = ConfigurationManager.AppSettings["PreProdUpdateUrl"] ?? " https://updates.example/account/devices/downloads/desktop/version.txt";
            else //Production env
                url = ConfigurationManager.AppSettings["ProdUpdateUrl"] ?? " https://updates.example/account/devices/downloads/desktop/version.txt";
            return url;
        }

        /// <summary>
        /// Reads the version and file name from version.txt. A failure is logged and thrown on, so
        /// the caller reports no version.
        /// </summary>
        private void GettingRemoteFileInfo()
        {
            try
            {
                string url = VersionUrl();

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                string response;
                using (var webClient = new WebClient())
                    response = webClient.DownloadString(url);
                logger.Info("webclient response: " + response);
                string[] splitdata = response.Split('\r');
                string[] strFileVersion = splitdata[0].Split('=');
                strremotefileversion = strFileVersion[1];

                string[] strFileName = splitdata[2].Split('=');
                Filename = strFileName[1];
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // Rethrowing makes GettingFileVersions stop before the local read and before any
                // result event.
                throw;
            }
        }

        private void GettingLocalFileInfo()
        {
            DataSet dsapp = new DataSet();
            dsapp.ReadXml(strapppath + "\\" + "Ralralio.NORVIRA.exe.config");
            // The "add" table holds every add element in the config, so the first one must carry
            // the version value.
            strlocalfileversion = dsapp.Tables["add"].Rows[0]["value"].ToString();
        }

        public void GettingFileVersions()
        {
            // Elapsed fires on a thread-pool thread, so PBStatus handlers must marshal to the
            // UI themselves. The timer is disposed however the check ends.
            System.Timers.Timer t = new System.Timers.Timer();
            try
            {
                logger.Info("GettingFileVersions Entered");
                t.Interval = 10.0;
                t.Start();
                t.Enabled = true;
                t.Elapsed += new System.Timers.ElapsedEventHandler(UpdateProgressbar);
                GettingRemoteFileInfo();
                GettingLocalFileInfo();
                // This is an exact string comparison, so any difference, older or newer, counts as
                // a new update.
                if (string.Equals(strremotefileversion, strlocalfileversion))
                {
                    Event_NoUpdates();
                }
                else
                {
                    Event_NewUpdates(strremotefileversion);
                }
                // Stops further progress ticks before Close; on the failure path the timer is only
                // disposed.
                t.Enabled = false;
                Event_Close();
                logger.Info("GettingFileVersions EXIT");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                t.Dispose();
            }
        }

        private void UpdateProgressbar(object sender, ElapsedEventArgs e)
        {
            // At a 10 ms interval, this reaches 100 after about 20 ticks and keeps rising with no
            // cap.
            status = status + 5;
            Event_PBStatus(status);
        }
    }
}
