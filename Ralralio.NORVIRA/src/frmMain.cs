/*
 * Runs the main menu window. On load it fills the header, device id, version and ticker text from
 * settings and shared state. For a device marked onboarded, it asks the server for the device
 * status, saves it in Settings.Default.devstatus, redraws the tiles and starts the ticker timer.
 * Each tile click repeats that status query and saves the fresh status, then uses it to pick the
 * onboarding form, the attendance form (after setting Commons.Moduletype) or a message. Closing
 * this form by any route exits the whole application.
 */
using Ralralio.NORVIRA.Properties;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Device.Location;
using log4net;

namespace Ralralio.NORVIRA
{
    public partial class frmMain : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Left edge of the scrolling label. Starting at 0 makes the first timer tick jump the
        /// label to the form's right edge.
        /// </summary>
        int xpos = 0;
        /// <summary>
        /// Fixed vertical position used by the timer. The first tick moves the label off the
        /// designer's y value to this one.
        /// </summary>
        int ypos = 80;
        private ILog logger = LogManager.GetLogger("ErrorLog");
        public frmMain()
        {
            InitializeComponent();
            // Replaces the designer's placeholder caption with the shared application title.
            this.Text = Commons.AppTitle;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {

                kheader.Values.Heading = "Location : " + Settings.Default.locname;
                tslblMacid.Text = "Device ID : " + Settings.Default.macaddress;
                klblscroll.Text = Commons.scolldata;
                lblversion.Text = "Ralralio Technologies Pvt Ltd v " + ConfigurationManager.AppSettings["Appversion"];
                this.IsMdiContainer = true;
                // An empty device name skips every check below: there is no status query, no
                // ManageUI call and no timer start, so the ticker never scrolls.
                if (Commons.DeviceName != "")
                {
                    // Only an onboarded device gets a status query. Otherwise this form is hidden
                    // and the onboarding form is shown modeless. The load then ends with this form
                    // hidden, not closed, so FormClosed has not fired and the application keeps
                    // running.
                    if (Settings.Default.onboard == true)
                    {
                        var result = apimethods.GetDeviceStatus(Settings.Default.did);
                        // A reply that is not JSON is shown as-is in a message box, with no other
                        // change to state.
                        if (Utilities.IsValidJson(result) == true)
                        {
                            dynamic dynJobj = JsonConvert.DeserializeObject(result);

                            if (dynJobj.respcode == "200")
                            {
                                // The status is saved before ManageUI because ManageUI reads the
                                // stored setting, not this response.
                                Settings.Default.devstatus = dynJobj.devstatus;
                                Settings.Default.Save();
                                ManageUI();
                                tsLblStatus.Text = Commons.AppTitle + "(" + ConfigurationManager.AppSettings["Env"] + ") : Device - " + Commons.DeviceName;
                                // The ticker starts only after a successful status reply, so any
                                // error path leaves the label still.
                                timer1.Start();
                            }
                            else
                            {
                                MessageBox.Show(("Error Code : " + dynJobj.respcode + "\r\n\r\n" + "Error Description : ") + dynJobj.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                        }
                        else
                        {
                            MessageBox.Show(result, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }


                    }
                    else
                    {
                        frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                        this.Hide();
                        frmdevbrd.Show();
                    }
                }
            }
            catch (Exception es)
            {
                // Concatenating the exception logs its full ToString text. The user still sees the
                // message and stack trace in the box that follows.
                logger.Error("Main Window Load Exception :" + es);
                MessageBox.Show("An Exception has been occured while Loding the Main Window\r\n\r\n" + es.Message + "\r\n" + es.StackTrace, Commons.AppTitle, MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Maps the saved status to tile images. Only status 1 gets dmd and ap; -1, 0 and any other
        /// value all get dm and apd. The picaa tile gets aa in every case.
        /// </summary>
        private void ManageUI()
        {
            if (Settings.Default.devstatus == -1)
            {
                picdm.Image = Resources.dm;
                picaa.Image = Resources.aa;
                picap.Image = Resources.apd;
            }
            else if (Settings.Default.devstatus == 0)
            {
                picdm.Image = Resources.dm;
                picaa.Image = Resources.aa;
                picap.Image = Resources.apd;
            }
            else if (Settings.Default.devstatus == 1)
            {
                picdm.Image = Resources.dmd;
                picaa.Image = Resources.aa;
                picap.Image = Resources.ap;

            }
            else
            {
                picdm.Image = Resources.dm;
                picaa.Image = Resources.aa;
                picap.Image = Resources.apd;
            }
        }
        private void picdm_Click(object sender, EventArgs e)
        {
            if (Settings.Default.onboard == true)
            {
                // Every click asks the server again rather than trusting the saved status, so a
                // change made on the server shows up on the next click.
                var result = apimethods.GetDeviceStatus(Settings.Default.did);
                if (Utilities.IsValidJson(result) == true)
                {
                    dynamic dynJobj = JsonConvert.DeserializeObject(result);

                    if (dynJobj.respcode == "200")
                    {
                        Settings.Default.devstatus = dynJobj.devstatus;
                        Settings.Default.Save();
                        // Status -1 and any unlisted status both open the attendance form in
                        // DeviceActivation mode. An OK result switches the tiles to dmd and ap;
                        // any other result sets dm and apd.
                        if (Settings.Default.devstatus == -1)
                        {
                            Commons.Moduletype = "DeviceActivation";
                            frmattendance frmatt = new frmattendance();
                            if (frmatt.ShowDialog() == DialogResult.OK)
                            {
                                picdm.Image = Resources.dmd;
                                picap.Image = Resources.ap;
                            }
                            else
                            {
                                picdm.Image = Resources.dm;
                                picap.Image = Resources.apd;
                            }
                            // Explicit Dispose is needed because a form shown with ShowDialog is
                            // only hidden, not disposed, when it closes.
                            frmatt.Dispose();
                        }
                        else if (Settings.Default.devstatus == 0)
                        {
                            // Status 0 sends the user back to onboarding: this form is hidden and
                            // the onboarding form is shown modeless.
                            frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                            this.Hide();
                            frmdevbrd.Show();
                        }
                        else if (Settings.Default.devstatus == 1)
                        {
                            MessageBox.Show("Your device is already activated. ", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        else
                        {
                            Commons.Moduletype = "DeviceActivation";
                            frmattendance frmatt = new frmattendance();
                            if (frmatt.ShowDialog() == DialogResult.OK)
                            {
                                picdm.Image = Resources.dmd;
                                picap.Image = Resources.ap;
                            }
                            else
                            {
                                picdm.Image = Resources.dm;
                                picap.Image = Resources.apd;
                            }
                            frmatt.Dispose();
                        }

                    }
                    else
                    {
                        MessageBox.Show(("Error Code : " + dynJobj.respcode + "\r\n\r\n" + "Error Description : ") + dynJobj.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                else
                {
                    MessageBox.Show(result, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                this.Hide();
                frmdevbrd.Show();
            }

        }

        /// <summary>
        /// Unlike the other tiles, this one skips the onboard check. It runs only while the tile is
        /// visible, which the designer turns off.
        /// </summary>
        private void picaa_Click(object sender, EventArgs e)
        {

            var result = apimethods.GetDeviceStatus(Settings.Default.did);
            if (Utilities.IsValidJson(result) == true)
            {
                dynamic dynJobj = JsonConvert.DeserializeObject(result);

                if (dynJobj.respcode == "200")
                {
                    Settings.Default.devstatus = dynJobj.devstatus;
                    Settings.Default.Save();
                    // For status 0 the onboarding form opens modally after this form is hidden.
                    // The handler blocks until that form closes and leaves this form hidden
                    // afterwards. Any other status, -1 included, opens attendance in
                    // AttendeeActivation mode, and its result is ignored.
                    if (Settings.Default.devstatus == 0)
                    {
                        frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                        this.Hide();
                        frmdevbrd.ShowDialog();
                    }
                    else
                    {
                        Commons.Moduletype = "AttendeeActivation";
                        frmattendance frmatt = new frmattendance();
                        frmatt.ShowDialog();
                        frmatt.Dispose();
                    }

                }
                else
                {
                    MessageBox.Show(("Error Code : " + dynJobj.respcode + "\r\n\r\n" + "Error Description : ") + dynJobj.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            else
            {
                MessageBox.Show(result, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        private void picap_Click(object sender, EventArgs e)
        {
            if (Settings.Default.onboard == true)
            {
                var result = apimethods.GetDeviceStatus(Settings.Default.did);
                if (Utilities.IsValidJson(result) == true)
                {
                    dynamic dynJobj = JsonConvert.DeserializeObject(result);

                    if (dynJobj.respcode == "200")
                    {
                        Settings.Default.devstatus = dynJobj.devstatus;
                        Settings.Default.Save();
                        // Status 0 goes to onboarding and 1 opens attendance. -1 asks for
                        // activation, and any other value shows the deactivated message.
                        if (Settings.Default.devstatus == 0)
                        {
                            frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                            this.Hide();
                            frmdevbrd.Show();
                        }
                        else if (Settings.Default.devstatus == 1)
                        {
                            Commons.Moduletype = "Attendance";
                            // The attendance tile is set to ap before the dialog opens.
                            picap.Image = Resources.ap;
                            frmattendance frmatt = new frmattendance();
                            // After the dialog, an OK result sets the tiles to dm and apd; any
                            // other result sets dmd and ap.
                            if (frmatt.ShowDialog() == DialogResult.OK)
                            {
                                picdm.Image = Resources.dm;
                                picap.Image = Resources.apd;
                            }
                            else
                            {
                                picdm.Image = Resources.dmd;
                                picap.Image = Resources.ap;
                            }
                            frmatt.Dispose();

                        }
                        else if (Settings.Default.devstatus == -1)
                        {
                            MessageBox.Show("Please activate your device to mark the attendance.", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        else
                        {

                            MessageBox.Show("Your Device is Deactivated Please Activate the device with the Nodal officer and Try Again Later", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                    else
                    {
                        MessageBox.Show(("Error Code : " + dynJobj.respcode + "\r\n\r\n" + "Error Description : ") + dynJobj.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                else
                {
                    MessageBox.Show(result, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                this.Hide();
                frmdevbrd.Show();
            }

        }





        /// <summary>
        /// Moves the ticker 2 px left per tick. The designer sets no Interval, so the WinForms
        /// default of 100 ms gives 20 px per second. Example with Width 1121: a tick at xpos 0
        /// places the label at 1121 and sets xpos to 1121. Later ticks place it at 1121, 1119, and
        /// so on down to 1, after which xpos is -1 and the next tick wraps it back. Text is
        /// reassigned on every tick, so changes to scolldata appear without a restart.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (xpos <= 0)
            {
                klblscroll.Text = Commons.scolldata;
                klblscroll.Location = new Point(this.Width, ypos);
                xpos = this.Width;
            }
            else
            {
                klblscroll.Text = Commons.scolldata;
                klblscroll.Location = new Point(xpos, ypos);
                xpos = xpos - 2;
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Application.Exit ends the message loop for every form, including hidden ones such as
            // this form after an onboarding hand-off.
            Application.Exit();
        }


        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // The exit tile asks for confirmation, with this form as owner. Only Yes exits; No
            // leaves everything as it was.
            if (MessageBox.Show(this, "Are you sure want to close the application", Commons.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// The designer wires this handler, but it has no body, so clicking the version label has
        /// no effect.
        /// </summary>
        private void lblversion_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer wires this handler, but it has no body, so clicking the status label has no
        /// effect.
        /// </summary>
        private void tsLblStatus_Click(object sender, EventArgs e)
        {

        }
    }
}
