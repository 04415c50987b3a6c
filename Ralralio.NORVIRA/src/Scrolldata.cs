/*
 * Downloads a text feed into the shared Commons.scolldata field, then waits a set number of
 * minutes and repeats until WantToStop is set, blocking the calling thread for that whole time. On
 * each pass it picks the production or pre-production feed address from the "Env" app setting. A
 * failed download keeps the previous text. If opening the user configuration throws
 * ConfigurationErrorsException, the faulty file is deleted and replaced with a user.config copy
 * from the application folder, and the process then ends.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Ralralio.NORVIRA
{
    /// <summary>
    /// This class helps to download the News paper content and assigned to a variable
    /// </summary>
    public class ScrollData
    {
        /// <summary>
        /// Read only at the top of each pass, after the sleep, so a stop request can take up to one
        /// full interval to take effect.
        /// </summary>
        public bool WantToStop = false;
        /// <summary>
        /// Interval in minutes between downloads; StartProcess converts it to milliseconds before
        /// sleeping.
        /// </summary>
        private int TimmerToCheck = 10;
        bool isRetry = false;
        public ScrollData(int TimmerToCheck)
        {
            this.TimmerToCheck = TimmerToCheck;
            isRetry = true;
        }

        /// <summary>
        ///This method helps to get the content from a URL and store it in a variable
        /// </summary>
        public void StartProcess()
        {
            try
            {


                // Only a ConfigurationErrorsException thrown from this point up to the loop
                // reaches the outer catch, because the inner catch swallows every exception raised
                // inside the loop.
                System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);


                string lastScrollData = Commons.scolldata;
                while (WantToStop == false)
                {

                    // A fresh snapshot on each pass lets a failed download put back the last text
                    // that was fetched.
                    lastScrollData = Commons.scolldata;
                    try
                    {
                        // Only the exact value "P" selects 1 (production); any other value, or a
                        // missing key, selects 0.
                        Properties.Settings.Default.environment = (ConfigurationManager.AppSettings["Env"] ?? "") == "P" ? 1 : 0;
                        Properties.Settings.Default.Save();
                        Properties.Settings.Default.Upgrade();
                        Properties.Settings.Default.Save();
                        String newsUrl = "";
                        if (Properties.Settings.Default.environment == 0)
                        {
                            newsUrl = ConfigurationManager.AppSettings["PreProdNewsUrl"] ?? "https://uat-news.example/news/news.txt";
                        }
                        else
                        {
                            newsUrl = ConfigurationManager.AppSettings["ProdNewsUrl"] ?? "https://news.example/news/news.txt";
                        }
                        using (WebClient client = new System.Net.WebClient())
                            Commons.scolldata = client.DownloadString(newsUrl);
                    }
                    catch (Exception)
                    {
                        Commons.scolldata = lastScrollData;
                    }
                    // For example, an interval of 10 gives 10 * 1000 * 60 = 600,000 ms, which is
                    // ten minutes.
                    Thread.Sleep(TimmerToCheck * 1000 * 60);

                }
            }

            catch (System.Configuration.ConfigurationErrorsException E)
            {
                string filename = E.Filename;
                // E.Filename is the configuration file that failed to load; it is removed before
                // Reload so the settings start from their defaults.
                File.Delete(filename);
                Properties.Settings.Default.Reload();
                string userConfig = AppDomain.CurrentDomain.BaseDirectory + "user.config";
                if (File.Exists(userConfig))
                {
                    File.Copy(userConfig, filename);
                    // The process is killed right after the copy, so the restored file is read the
                    // next time the program starts.
                    Process.GetCurrentProcess().Kill();
                    Application.Exit();
                }
                else
                {
                    frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                    

                }

            }
        }
    }


}
