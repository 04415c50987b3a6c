/*
 * Boards this machine as an attendance device. A click passes the typed activation code and the
 * MAC address to apimethods.DeviceOnBoarding. A JSON answer with respcode "200" stores the device
 * id, location and status in the user settings, and then the main form replaces this one. Any
 * other answer, or an exception, is shown in a message box and the form stays open for another
 * try.
 */
using log4net;
using Newtonsoft.Json;
using Ralralio.NORVIRA.Properties;
using System;
using System.Windows.Forms;

namespace Ralralio.NORVIRA
{
    /// <summary>
    /// Device onboarding: the device activation code is sent with this computer's MAC address, and
    /// the server's answer boards the device for a location.
    /// </summary>
    public partial class frmDeviceOnBoard : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private ILog logger = LogManager.GetLogger("ErrorLog");

        public frmDeviceOnBoard()
        {
            InitializeComponent();
            this.Text = Commons.AppTitle;
        }

        private void btnonboard_Click(object sender, EventArgs e)
        {
            try
            {
                string macaddress = Utilities.GetMACAddress();
                string result = apimethods.DeviceOnBoarding(ktxtactivationcode.Text, macaddress);
                // A reply that is not valid JSON is taken as an error text and shown as it is.
                if (Utilities.IsValidJson(result))
                {
                    dynamic dynJson = JsonConvert.DeserializeObject(result);
                    if (dynJson.respcode == "200")
                    {
                        Settings.Default.did = dynJson.did;
                        Settings.Default.onboard = true;
                        Settings.Default.macaddress = macaddress;
                        Settings.Default.locid = dynJson.locid;
                        Settings.Default.locname = dynJson.locname;
                        Settings.Default.devstatus = dynJson.devstatus;
                        // Save writes the values to the user settings so the onboarded state is
                        // kept after a restart.
                        Settings.Default.Save();
                        Commons.macaddress = macaddress;
                        frmMain frmmain = new frmMain();
                        // Hiding rather than closing is needed: closing would raise FormClosed,
                        // whose handler exits the whole application, including the new main form.
                        this.Hide();
                        frmmain.Show();
                    }
                    else
                    {
                        MessageBox.Show("Error Code : " + dynJson.respcode + "\r\n\r\n" + "Error Description : " + dynJson.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(result, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // The full exception goes to the ErrorLog logger, and the message box also shows
                // its message and stack trace.
                logger.Error("Device OnBoard Exception :" + ex);
                MessageBox.Show("An Exception has been occured while On boarding the Device\r\n\r\n" + ex.Message + "\r\n" + ex.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmDeviceOnBoard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The splash is hidden behind this form, so closing it ends the application.
            Application.Exit();
        }
    }
}
