/*
 * Acts as a startup splash that finds the biometric RD service and device, then decides which form
 * opens next. Load copies the saved proxy settings into a shared object, shows the version, starts
 * a separate updater program and starts a background scan. The scan stores its result in a field.
 * On completion, back on the UI thread, the stored device details decide the next step: a rescan
 * prompt, the onboarding form, a device-status request or the main form. Rescans reuse the same
 * worker, so each completion returns to the same decision method.
 */
using log4net;
using Newtonsoft.Json;
using Ralralio.DeviceLibrary.Device;
using Ralralio.NORVIRA.APIClient;
using Ralralio.NORVIRA.Properties;
using System;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Ralralio.NORVIRA
{
    public partial class frmSplash : Form
    {
        /// <summary>
        /// A static field initializer runs inside the type's static constructor, so the declaring
        /// type here is this form and every log line is tagged with it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static so other forms can read the proxy values, but each constructor call replaces it
        /// with a new empty object until Load fills it in.
        /// </summary>
        public static ProxySettings ProxySettings;

        /// <summary>
        /// Written by the worker thread and read afterwards by the completion handler; null means
        /// no RD service was found.
        /// </summary>
        mantra.mfs100.reg.aadhaar.test.clsRDs clsrds = null;
        /// <summary>
        /// One scanner is kept for the form's life, so its DeviceName and SerialNumber after the
        /// latest discovery are what the completion step reads.
        /// </summary>
        RDScanner rdscanner = new RDScanner();

        public frmSplash()
        {
            InitializeComponent();

            Text = Commons.AppTitle;
            // Created here so the object exists before Load assigns its fields.
            ProxySettings = new ProxySettings();
        }

        private void bgRDScan_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. An exception clears clsrds, so the completion handler
                // reports that no RD service was found.
                clsrds = rdscanner.DiscoverRDService();
            }
            catch (Exception ex)
            {
                logger.Error("RD Scan Exception :" + ex);
                // Clears the service and the name so nothing from an earlier scan is carried
                // forward after a failed discovery.
                clsrds = null;
                Commons.DeviceName = "";
            }
        }

        private void bgRDScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, so the decision logic
            // can show and hide forms directly.
            RdScanComplete();
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting Proxy Configuration on Startup
                ProxySettings.ProxyMode = Settings.Default.ProxyConnectionType;
                ProxySettings.IPAddress = Settings.Default.ProxyIPAddress;
                ProxySettings.Port = Settings.Default.ProxyPort;
                ProxySettings.UserID = Settings.Default.ProxyUserID;
                ProxySettings.Password = Settings.Default.ProxyPassword;
                
                // A missing Appversion key gives null, and concatenating null yields just "v".
                klblversion.Text = "v" + ConfigurationManager.AppSettings["Appversion"];

                //Updater Service
                try
                {
                    // The updater sits beside this program. If it cannot be started, that is
                    // logged and the scan still starts.
                    using (Process proc = new Process())
                    {
                        // The updater is looked up in the program's own folder, whatever the
                        // current working directory is. A missing file throws on Start and is
                        // caught below. Disposing the Process object releases only its handle, so
                        // the updater keeps running.
                        proc.StartInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, "Ralralio.VELROVIK.Updater.exe"));
                        proc.Start();
                    }
                }
                catch (Exception ue)
                {
                    logger.Error("Updater start Exception :" + ue);
                }

                // Starts discovery off the UI thread, so the marquee bar keeps animating while the
                // scan runs.
                bgRDScan.RunWorkerAsync();
            }
            catch (Exception ae)
            {
                // If anything before the scan start throws, the scan never starts, and the form
                // stays open with only this message.
                logger.Error("Form load Exception :" + ae);
                MessageBox.Show("An Exception has been occured while starting the Program\r\n\r\n" + ae.Message + "\r\n" + ae.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RdScanComplete()
        {

            try
            {
                if (clsrds != null)
                {
                    // A found service with an empty device name means no device is attached, which
                    // leads to the device rescan prompt below.
                    if (rdscanner.DeviceName != "")
                    {
                        // Stored in the settings in memory and written to disk only by the later
                        // Save in the status-200 branch.
                        Settings.Default.serialnumber = rdscanner.SerialNumber;

                        Commons.DeviceName = rdscanner.DeviceName;
                        Commons.DeviceUrlPath = clsrds.path;

                        #region Device Status Check
                        //Need to check the deivce status
                        if (Settings.Default.onboard == true)
                        {
                            // Uses the device id saved from an earlier onboarding. The reply is
                            // either JSON or plain text, and plain text is shown to the user as it
                            // is.
                            string reslt = apimethods.GetDeviceStatus(Settings.Default.did);
                            if (Utilities.IsValidJson(reslt))
                            {
                                dynamic dynJson = JsonConvert.DeserializeObject(reslt);
                                // Read dynamically and compared as a string, so only the exact
                                // text "200", "400" or "401" selects a branch.
                                string respcode = dynJson.respcode;
                                if (respcode == "200")
                                {
                                    // The status is saved straight away, so the next start has the
                                    // latest value even before a form opens.
                                    Settings.Default.devstatus = dynJson.devstatus;
                                    Settings.Default.Save();

                                    if (Settings.Default.devstatus == 0)
                                    {
                                        //Auth URL is not updated for the Device, So Forcing to reboard the device again
                                        frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                                        // The splash is hidden, not closed, so this instance and
                                        // its worker stay alive while the next form is shown.
                                        this.Hide();
                                        frmdevbrd.Show();
                                    }
                                    else
                                    {
                                        //Auth URL is updated for the Device, So proceeding the application
                                        frmMain frmmain = new frmMain();
                                        this.Hide();
                                        frmmain.Show();
                                    }

                                }
                                else if (respcode == "400")//Device Not Found, Need to Re onboard
                                {
                                    frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                                    this.Hide();
                                    frmdevbrd.Show();
                                }
                                else if (respcode == "401")//API Call is not Authorised to access the respective Device ID
                                {
                                    frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                                    this.Hide();
                                    frmdevbrd.Show();
                                }
                                else
                                {
                                    // Any other code shows the server's code and description and
                                    // opens no further form.
                                    MessageBox.Show("Error Code : " + dynJson.respcode + "\r\n\r\n" + "Error Description : " + dynJson.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // A non-JSON reply ends the program once the message is dismissed.
                                MessageBox.Show(reslt, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.Exit();
                            }
                        }
                        else
                        {
                            frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                            this.Hide();
                            frmdevbrd.Show();
                        }
                        #endregion
                    }
                    else
                    {
                        logger.Info("RD Scan : Did not find any Device attached on your computer, Please attach the biometric device and Restart the Application\r\n\r\nAppliction will terminate Now.");
                        // Choosing Yes restarts the same worker, so this method runs again when
                        // the new scan completes. Choosing No ends the program.
                        if (MessageBox.Show("Did not find any Device attached on your computer, Please attach the biometric device and Restart the Application\r\n\r\nWould you like to Rescan for Device?", Commons.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            bgRDScan.RunWorkerAsync();
                        else
                            Application.Exit();
                    }
                }
                else
                {
                    logger.Info("RD Scan : Did not find any RD Service on your computer, Please Install any RD Service and Restart the Application\r\n\r\nAppliction will terminate Now.");
                    if (MessageBox.Show("Did not find any RD Service on your computer, Please Install any RD Service and Restart the Application\r\n\r\nWould you like to Rescan for RDServices?.", Commons.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        bgRDScan.RunWorkerAsync();
                    else
                        Application.Exit();
                }
            }
            catch (Exception ae)
            {
                // Any failure during the decision, such as in the status request or in reading the
                // JSON, ends the program once the message is dismissed.
                logger.Error("RD Scan Exception :" + ae);
                MessageBox.Show("An Exception has been occured while starting the Program\r\n\r\n" + ae.Message + "\r\n" + ae.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
    }
}
