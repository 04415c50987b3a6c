/*
 * Runs a biometric kiosk screen where a user enters an attendee ID, either by keyboard or on the
 * on-screen keypad, and then taps the fingerprint or iris image. The ID box starts with the
 * location ID and a hyphen. Each tap goes through DoAttendanceProcess, which asks the server for
 * the device status, checks the ID, and then runs device activation, attendee activation or an
 * attendance punch, depending on the module parsed from Commons.Moduletype. GetPidXml does the
 * capture through a discovered RD service and leaves the captured data in the static pidxml.
 * DoAttendanceProcess sends that data to the matching apimethods call and then clears it. Results
 * appear in message boxes or, for punches, in a status panel that popuptime hides again, while
 * timer1 scrolls a marquee label across the form.
 */
using ComponentFactory.Krypton.Toolkit;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using mantra.mfs100.reg.aadhaar.test;
using Ralralio.DeviceLibrary.Device;
using Ralralio.NORVIRA.APIClient;
using System;
using System.Configuration;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using MessageBox = System.Windows.Forms.MessageBox;
using Size = System.Drawing.Size;
using Ralralio.NORVIRA.Properties;

namespace Ralralio.NORVIRA
{
    public partial class frmattendance : KryptonForm
    {
        /// <summary>
        /// Errors from the click handlers, the capture and the main process are written to the log
        /// named "ErrorLog" before a message box is shown.
        /// </summary>
        ILog logger = LogManager.GetLogger("ErrorLog");
        /// <summary>
        /// Static, so it holds the RD service found by the most recent GetPidXml call; its path is
        /// what ScanBiometrics receives.
        /// </summary>
        public static clsRDs clsrds = null;
        /// <summary>
        /// Static hand-off between GetPidXml and DoAttendanceProcess. GetPidXml writes a successful
        /// capture here, and the result-handling branches of DoAttendanceProcess reset it to ""
        /// after sending it. A non-empty value is therefore read as "the capture just succeeded".
        /// </summary>
        public static string pidxml = "";
        /// <summary>
        /// Parsed from Commons.Moduletype in Load and parsed again on each DoAttendanceProcess
        /// call, so the branch taken follows the value current at tap time.
        /// </summary>
        moduletype module;
        /// <summary>
        /// The attendee ID format is 4 to 8 digits, one hyphen, then 4 to 14 digits. For example,
        /// "1000-12345" matches, while the bare prefix "1000-" and "100-12345" (only three leading
        /// digits) do not. The digits before the hyphen are later sent as distid.
        /// </summary>
        Regex regex = new Regex(@"^[0-9]{4,8}[-][0-9]{4,14}$");
        /// <summary>
        /// Set by ktxtattid_Enter and used as the target of the keypad and the clear button; the
        /// keypad refuses input with a message while it is still null.
        /// </summary>
        KryptonTextBox focusedTextbox = null;
        int xpos = 0; //start from the right of screen
        int ypos = 80; //position it in screen...

        /// <summary>
        /// Device ID copied from settings in Load and passed to the activation and punch calls; the
        /// device-status check reads Settings.Default.did directly instead.
        /// </summary>
        public long did = 0;
        /// <summary>
        /// Either "P" or "PP", derived in Load from the Env app setting and handed to every
        /// capture.
        /// </summary>
        public string env = "";
        /// <summary>
        /// Separate from the designer's timer1: this timer only hides the punch-status panel after
        /// a punch result has been shown.
        /// </summary>
        Timer popuptime = new Timer();
        public frmattendance()
        {
            InitializeComponent();
            // The keypad's button event and the popup timer tick are wired here, since
            // InitializeComponent does not connect them.
            keyPad1.OnUserControlButtonClicked += new
                KeyPad.ButtonClickedEventHandler(keyPad1_OnUserControlButtonClicked);
            popuptime.Tick += popuptime_Tick1;
        }

        private void frmattendance_Load(object sender, EventArgs e)
        {
            // The consent texts from resources hold format placeholders. {0} takes the location
            // name, and lblConsent2 also takes "BRIDARIX" as {1}.
            lblConsent1.Text = string.Format(lblConsent1.Text, Settings.Default.locname);
            lblConsent2.Text = string.Format(lblConsent2.Text, Settings.Default.locname, "BRIDARIX");
            ActiveControl = ktxtattid;
            klblscroll.Text = Commons.scolldata;
            Text = Commons.AppTitle;
            // Enum.Parse throws if Commons.Moduletype is not the name of a moduletype member, so
            // Load fails for an unknown module string.
            module = (moduletype)Enum.Parse(typeof(moduletype), Commons.Moduletype);
            kryHeader.Text = Commons.Moduletype;
            // Any module other than the two activation modules gets the heading "Attendance".
            if (module == moduletype.AttendeeActivation)
            {
                kryHeader.Values.Heading = "Attendee Activation";
            }
            else if (module == moduletype.DeviceActivation)
            {
                kryHeader.Values.Heading = "Device Activation";
            }
            else
            {
                kryHeader.Values.Heading = "Attendance";
            }
            kryHeader.Values.Description = Settings.Default.locname;
            // For locid 1000 the box starts as "1000-". DoAttendanceProcess treats exactly this
            // text as "no ID entered", and every reset of the field after a capture restores it.
            ktxtattid.Text = Settings.Default.locid + "-";
            did = Settings.Default.did;
            Utilities.GetDeviceLocation();
            tsLblStatus.Text = Commons.AppTitle + "(" + ConfigurationManager.AppSettings["Env"] + ") : Device - " + Commons.DeviceName;
            // Only an Env value of exactly "P" gives environment 1 and env "P". Any other value,
            // or a missing one (the ?? turns null into ""), gives 0 and env "PP". The result is
            // saved to user settings on every load.
            Settings.Default.environment = (ConfigurationManager.AppSettings["Env"] ?? "") == "P" ? 1 : 0;
            Settings.Default.Save();
            if (Settings.Default.environment == 0)
            {
                env = "PP";
            }
            else
                env = "P";
            // The designer sets no Interval, so timer1 ticks at the Windows Forms default of 100
            // ms, and the marquee moves 2 pixels per tick.
            timer1.Start();
        }

        private void piceye_Click(object sender, EventArgs e)
        {
            try
            {
                // The image is disabled while the synchronous capture runs, so it cannot raise
                // another Click until the call returns.
                piceye.Enabled = false;
                DoAttendanceProcess("IRIS");
                piceye.Enabled = true;
            }
            catch (Exception aa)
            {
                logger.Error("Eye Click Exception :" + aa);
                MessageBox.Show("An Exception has been occured while Capturing the eye" + "\r\n\r\n" + aa.Message + "\r\n" + aa.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Unlike picfp_Click, this handler rethrows after showing the message, so the
                // exception still leaves the handler.
                throw;
            }
        }

        private void picfp_Click(object sender, EventArgs e)
        {
            try
            {
                // ktxtattid_KeyDown starts a capture only while picfp.Enabled is true. Enter
                // presses in the ID box that get processed during the Application.DoEvents calls
                // inside the capture therefore cannot start a second one.
                picfp.Enabled = false;
                DoAttendanceProcess("FP");
                picfp.Enabled = true;
            }
            catch (Exception aa)
            {
                logger.Error("Fingerprint Click Exception :" + aa);
                MessageBox.Show("An Exception has been occured while Capturing the Finger" + "\r\n\r\n" + aa.Message + "\r\n" + aa.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// DeviceModel is "FP" or "IRIS" and is passed on to GetPidXml to choose the scanner. The
        /// steps run in a fixed order: server device status, then the ID checks, then the module
        /// branch. Each failure shows a message and stops there. Any exception in the chain,
        /// including one from the Base64 decoding below, is logged and shown by the outer catch.
        /// </summary>
        public void DoAttendanceProcess(string DeviceModel)
        {
            try
            {
                // The status reply must be valid JSON with respcode "200". Otherwise the raw
                // response, or the error code and description, is shown and nothing is captured.
                string response = apimethods.GetDeviceStatus(Settings.Default.did);
                if (Utilities.IsValidJson(response))
                {
                    dynamic res = JsonConvert.DeserializeObject(response);
                    string respcode = res.respcode;
                    if (respcode == "200")
                    {
                        int devstatus = res.devstatus;
                        // The server's devstatus is saved before use, so the Attendance branch
                        // below reads the fresh value. A value of 0 sends the user to onboarding
                        // and 1 allows punches. Any other value, e.g. 2, passes this check but is
                        // refused as deactivated in the Attendance branch.
                        Settings.Default.devstatus = devstatus;
                        Settings.Default.Save();
                        module = (moduletype)Enum.Parse(typeof(moduletype), Commons.Moduletype);
                        if (Settings.Default.devstatus == 0)
                        {
                            MessageBox.Show("Your Deivce Is Inactive,Please On board the device with new activation key and try again later", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            frmDeviceOnBoard frmdevbrd = new frmDeviceOnBoard();
                            // This form is hidden, not closed, and the onboarding form is shown
                            // modelessly on top of it.
                            Hide();
                            frmdevbrd.Show();
                        }
                        else
                        {
                            // An empty box, or one holding only the location prefix such as
                            // "1000-", counts as no ID; the regex is applied only after this check
                            // passes.
                            if (ktxtattid.Text != "" && ktxtattid.Text != Settings.Default.locid + "-")
                            {
                                if (regex.IsMatch(ktxtattid.Text))
                                {
                                    string id = ktxtattid.Text;
                                    var split = id.Split('-');
                                    // distid is the part before the hyphen, e.g. "1000" for
                                    // "1000-12345"; the regex match guarantees exactly one hyphen,
                                    // so the split yields two parts.
                                    var distid = split[0];
                                    if (Commons.Moduletype != "")
                                    {
                                        if (module == moduletype.DeviceActivation)
                                        {
                                            Cursor.Current = Cursors.WaitCursor;
                                            // Device activation always captures with authmode "1".
                                            GetPidXml(Commons.DeviceUrlPath, env, "1", DeviceModel);
                                            if (pidxml != "")
                                            {
                                                string appres = apimethods.DeviceActivation(pidxml, ktxtattid.Text, distid, did);
                                                if (Utilities.IsValidJson(appres))
                                                {
                                                    dynamic resa = JsonConvert.DeserializeObject(appres);
                                                    string resdesc = resa.respdesc;
                                                    if (resa.respcode == "200")
                                                    {
                                                        pnlprocess.Visible = false;
                                                        pidxml = "";
                                                        Settings.Default.devstatus = 1;
                                                        Settings.Default.Save();
                                                        Cursor.Current = Cursors.Default;
                                                        MessageBox.Show("Success " + "\r\n\r\n" + resdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        ktxtattid.Text = Settings.Default.locid + "-";
                                                        ktxtattid.Select(ktxtattid.Text.Length, 0);
                                                        // Setting DialogResult closes the form when it was
                                                        // opened with ShowDialog and reports OK to the
                                                        // caller.
                                                        DialogResult = DialogResult.OK;
                                                    }
                                                    else
                                                    {
                                                        pnlprocess.Visible = false;
                                                        pidxml = "";
                                                        Cursor.Current = Cursors.Default;
                                                        MessageBox.Show("Failed " + "\r\n\r\n" + " Error : " + resa.respcode + "\r\n\r\n" + "Error Descriptions : " + resa.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }
                                                else
                                                {
                                                    pnlprocess.Visible = false;
                                                    pidxml = "";
                                                    MessageBox.Show(appres, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    // A reply that is not JSON ends the dialog with
                                                    // Cancel, while a JSON failure above keeps the form
                                                    // open for another try.
                                                    DialogResult = DialogResult.Cancel;
                                                }
                                            }
                                        }
                                        else if (module == moduletype.AttendeeActivation)
                                        {
                                            Cursor.Current = Cursors.WaitCursor;
                                            // Attendee activation first asks the server which
                                            // authmode to use. It then uses that same mode for
                                            // both the capture and the activation call.
                                            string moderesponse = apimethods.Attendeeactivationmode(did);
                                            dynamic result = JsonConvert.DeserializeObject(moderesponse);
                                            string mode = result.authmode;
                                            // If the mode request fails, no capture is attempted
                                            // and only the error is shown.
                                            if (result.respcode == "200")
                                            {
                                                GetPidXml(Commons.DeviceUrlPath, env, mode, DeviceModel);
                                                if (pidxml != "")
                                                {
                                                    string appres = apimethods.AttendeeActivation(pidxml, ktxtattid.Text, distid, did, mode, DeviceModel);
                                                    if (Utilities.IsValidJson(appres))
                                                    {
                                                        dynamic resa = JsonConvert.DeserializeObject(appres);
                                                        if (resa.respcode == "200")
                                                        {
                                                            pnlprocess.Visible = false;
                                                            string resdesc = resa.respdesc;
                                                            Cursor.Current = Cursors.Default;
                                                            MessageBox.Show("Success " + "\r\n\r\n" + resdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            pidxml = "";
                                                            ktxtattid.Text = Settings.Default.locid + "-";
                                                            ActiveControl = ktxtattid;
                                                        }
                                                        else
                                                        {
                                                            pnlprocess.Visible = false;
                                                            Cursor.Current = Cursors.Default;
                                                            MessageBox.Show("Error : " + resa.respcode + "\r\n\r\n" + "Error Descriptions : " + resa.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            pidxml = "";
                                                            ktxtattid.Text = Settings.Default.locid + "-";
                                                            ActiveControl = ktxtattid;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        pnlprocess.Visible = false;
                                                        pidxml = "";
                                                        MessageBox.Show(appres, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    // Resets the status bar to title, environment and
                                                    // device name, replacing the capture text that
                                                    // GetPidXml left there.
                                                    tsLblStatus.Text = Commons.AppTitle + "(" + ConfigurationManager.AppSettings["Env"] + ") : " + Commons.DeviceName;
                                                }
                                            }
                                            else
                                            {
                                                pnlprocess.Visible = false;
                                                MessageBox.Show("Failed " + "\r\n\r\n" + " Error : " + result.respcode + "\r\n\r\n" + "Error Descriptions : " + result.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        else if (module == moduletype.Attendance)
                                        {
                                            // devstatus here is the value just saved from the
                                            // server's status reply above.
                                            if (Settings.Default.devstatus == 1)
                                            {
                                                Cursor.Current = Cursors.WaitCursor;
                                                // Attendance punches also capture with authmode "1".
                                                GetPidXml(Commons.DeviceUrlPath, env, "1", DeviceModel);
                                                if (pidxml != "")
                                                {
                                                    string appres = apimethods.AttendancePunch(pidxml, ktxtattid.Text, distid, did);
                                                    if (Utilities.IsValidJson(appres))
                                                    {
                                                        dynamic resa = JsonConvert.DeserializeObject(appres);
                                                        string encodeddesc = resa.respdesc;
                                                        if (!string.IsNullOrEmpty(encodeddesc))
                                                        {
                                                            // For punches, respdesc arrives as Base64-encoded
                                                            // UTF-8 and is decoded in place before either branch
                                                            // shows it. An invalid Base64 string makes
                                                            // Convert.FromBase64String throw, and the outer
                                                            // catch handles it.
                                                            resa.respdesc = Encoding.UTF8.GetString(Convert.FromBase64String(encodeddesc));
                                                        }
                                                        if (resa.respcode == "200")
                                                        {
                                                            pnlprocess.Visible = false;
                                                            pidxml = "";
                                                            string resdesc = resa.respdesc;
                                                            Cursor.Current = Cursors.Default;
                                                            // DoEvents lets the form repaint with the processing
                                                            // panel gone before the result panel is filled and
                                                            // shown.
                                                            Application.DoEvents();
                                                            lblpunchstatus.Text = resdesc;
                                                            pbpunchstatus.Image = global::Ralralio.NORVIRA.Properties.Resources.Rightmark;
                                                            pnlpunchstatus.Visible = true;
                                                            ktxtattid.Text = Settings.Default.locid + "-";
                                                            ActiveControl = ktxtattid;
                                                            // The result panel stays up until popuptime_Tick1 or
                                                            // btnok_Click hides it; the interval is set to 4000
                                                            // ms.
                                                            popuptime.Start();
                                                            popuptime.Interval = 4000;
                                                        }
                                                        else
                                                        {
                                                            pnlprocess.Visible = false;
                                                            pidxml = "";
                                                            Cursor.Current = Cursors.Default;
                                                            Application.DoEvents();
                                                            lblpunchstatus.Text = "Error :" + resa.respcode + "\r\n" + resa.respdesc;
                                                            // A failed punch reuses the same panel, showing the
                                                            // wrong-mark image and the code followed by the
                                                            // decoded description.
                                                            pbpunchstatus.Image = global::Ralralio.NORVIRA.Properties.Resources.wrong;
                                                            pnlpunchstatus.Visible = true;
                                                            ktxtattid.Text = Settings.Default.locid + "-";
                                                            ActiveControl = ktxtattid;
                                                            popuptime.Start();
                                                            popuptime.Interval = 4000;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        pnlprocess.Visible = false;
                                                        pidxml = "";
                                                        MessageBox.Show(appres, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }
                                                tsLblStatus.Text = Commons.AppTitle + "(" + ConfigurationManager.AppSettings["Env"] + ") : " + Commons.DeviceName;
                                            }
                                            else
                                            {
                                                MessageBox.Show("Your Device is Deactivated Please Activate the device with the Nodal officer and Try Again Later", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // A device that is not active also ends the dialog
                                                // with OK, the same result a successful device
                                                // activation returns.
                                                DialogResult = DialogResult.OK;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please Check Your Attendee Id", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please Enter Your Attendee id", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error Code : " + res.respcode + "\r\n\r\n" + "Error Description : " + res.respdesc, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(response, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception aa)
            {
                logger.Error("Fingerprint Click Exception :" + aa);
                MessageBox.Show("An Exception has been occured while Doing the" + Commons.Moduletype + " Process" + "\r\n\r\n" + aa.Message + "\r\n" + aa.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void popuptime_Tick1(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire only once per result, so the panel is hidden a
            // single time and focus returns to the ID box for the next attendee.
            popuptime.Stop();
            pnlpunchstatus.Visible = false;
            ActiveControl = ktxtattid;
        }

        /// <summary>
        /// Returns nothing: on success the capture is stored in the static pidxml, and callers test
        /// pidxml afterwards. Each failure path hides pnlprocess and shows a message, leaving
        /// pidxml as it was.
        /// </summary>
        public void GetPidXml(string Urlpath, string env, string authmode, string captype)
        {
            try
            {
                RDScanner rdscanner = new RDScanner();
                // A null result means no RD service was found, and the final else reports that.
                clsrds = rdscanner.DiscoverRDService();
                if (clsrds != null)
                {
                    Device device = null;
                    if (rdscanner.DeviceName != "")
                    {
                        // Enum.Parse throws for a device name that is not a DeviceType member; the
                        // catch below then hides the panel and shows the exception.
                        DeviceType dt = (DeviceType)Enum.Parse(typeof(DeviceType), rdscanner.DeviceName);
                        if (captype == "FP")
                        {
                            // A fingerprint capture accepts only the listed fingerprint scanners.
                            // Any other device leaves device null, and the user gets the "no
                            // device attached" message.
                            if (dt.In(DeviceType.Mantra, DeviceType.SecuGen, DeviceType.Startek, DeviceType.Morpho, DeviceType.DigitalPersona, DeviceType.SyncByte))
                            {
                                switch (dt)
                                {
                                    case DeviceType.Mantra:
                                        device = Mantra.GetDevice();
                                        break;
                                    case DeviceType.Startek:
                                        device = Startek.GetDevice();
                                        break;
                                    case DeviceType.SecuGen:
                                        device = SecuGen.GetDevice();
                                        break;
                                    case DeviceType.Morpho:
                                        device = Morpho.GetDevice();
                                        break;
                                    case DeviceType.DigitalPersona:
                                        device = DigitalPersona.GetDevice();
                                        break;
                                    case DeviceType.SyncByte:
                                        device = SyncByte.GetDevice();
                                        break;
                                    default:
                                        device = null;
                                        break;
                                }
                            }
                        }
                        else if (captype == "IRIS")
                        {
                            // An iris capture accepts only DeviceType.Biomatiques, so a fingerprint
                            // scanner here also leaves device null.
                            if (dt.In(DeviceType.Biomatiques))
                            {
                                switch (dt)
                                {
                                    case DeviceType.Biomatiques:
                                        device = Biomatiques.GetDevice();
                                        break;
                                    default:
                                        device = null;
                                        break;
                                }
                            }
                        }
                        if (device != null)
                        {
                            if (captype == "FP")
                            {
                                picprocess.Image = global::Ralralio.NORVIRA.Properties.Resources.fp;
                                lblcapturestatus.Text = "Please Place your finger on the Scanner";
                            }
                            else
                            {
                                picprocess.Image = global::Ralralio.NORVIRA.Properties.Resources.iris;
                                lblcapturestatus.Text = "Please Capture Your Iris";
                            }
                            // The processing panel shows the image and prompt for the capture
                            // type. DoEvents paints it before ScanBiometrics blocks the UI thread.
                            pnlprocess.Visible = true;
                            Application.DoEvents();
                            // Commons.DeviceName is updated here, so the status text that
                            // DoAttendanceProcess builds afterwards names the device just used.
                            Commons.DeviceName = rdscanner.DeviceName;
                            tsLblStatus.Text = rdscanner.DeviceName;
                            string res = device.ScanBiometrics(clsrds.path, env, authmode);
                            lblcapturestatus.Text = "";
                            // Any result containing the text "Error" anywhere counts as a failure;
                            // every other result is kept as the capture data.
                            if (!res.Contains("Error"))
                            {
                                lblcapturestatus.Text = "Capture Sucess";
                                pidxml = res;
                                tsLblStatus.Text = Commons.AppTitle + "(" + ConfigurationManager.AppSettings["Env"] + ")  : Capture Sucesss";
                            }
                            else
                            {
                                pnlprocess.Visible = false;
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("An Error occured While Capturing  " + "\r\n\r\n " + res, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            pnlprocess.Visible = false;
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Did not find any Device attached on your computer, Please attach the biometric device and Try Again", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        pnlprocess.Visible = false;
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Did not find any Device attached on your computer, Please attach the biometric device and Try Again", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    pnlprocess.Visible = false;
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Did not find any RD Service on your computer, Please Install any RD Service and Try Again", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception aa)
            {
                pnlprocess.Visible = false;
                logger.Error("Getpidxml Exception :" + aa);
                MessageBox.Show("An Exception has been occured while capturing  " + "\r\n\r\n" + aa.Message + "\r\n" + aa.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "C" resets the box to the location prefix, and any other button appends its text. The
        /// length check reads ktxtattid, so "1000-1234567890" (15 characters) still takes one more
        /// digit, after which the keypad stops at 16.
        /// </summary>
        protected void keyPad1_OnUserControlButtonClicked(object sender, EventArgs e)
        {
            Button btnClicked = (Button)sender;
            if (focusedTextbox != null)
            {
                if (btnClicked.Text == "C")
                {
                    ktxtattid.Text = Settings.Default.locid + "-";
                    ActiveControl = ktxtattid;
                }
                else
                {
                    if (ktxtattid.Text.Length <= 15)
                    {
                        focusedTextbox.Text = focusedTextbox.Text + (btnClicked.Text);
                    }
                }
            }
            else
            {
                MessageBox.Show("Please Select the Textbox to Enter Your Id", Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ktxtattid_Enter(object sender, EventArgs e)
        {
            // Records the box that last received focus as the target for the keypad and the clear
            // button.
            focusedTextbox = (KryptonTextBox)sender;
        }

        private void ktxtattid_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only digits, the hyphen and control keys get through; a letter, for example, is
                // swallowed by marking the event handled.
                if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '-')
                {
                    e.Handled = true;
                    return;
                }

                // Backspace is let through without moving the caret, so it deletes at the caret's
                // current position.
                if (e.KeyChar == (char)Keys.Back)
                {
                    ktxtattid.Text = ktxtattid.Text;
                    ktxtattid.Focus();
                    e.Handled = false;
                    return;
                }

                //FIX TO PROBLEM : KEYBOARD TYPING PUTS CURSOR TO THE TEXTBOX'S START
                ktxtattid.Text = ktxtattid.Text;
                // With the caret at the end, a typed digit is appended: "1000-" followed by 5
                // becomes "1000-5".
                ktxtattid.SelectionStart = ktxtattid.Text.Length;
                ktxtattid.Focus();
                e.Handled = false;
            }
            catch (Exception aa)
            {
                MessageBox.Show("An Exception has been occured while Entering the Attendee Id" + "\r\n\r\n" + aa.Message + "\r\n" + aa.StackTrace, Commons.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void kbthome_Click(object sender, EventArgs e)
        {
            // Ends the dialog with Cancel without any capture; the home image is wired to this
            // handler.
            DialogResult = DialogResult.Cancel;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // An xpos of 0 or less means the marquee starts or restarts at the right edge of the
            // form. Each later tick moves it 2 pixels to the left.
            if (xpos <= 0)
            {
                // The text is reloaded on every tick, so changes to Commons.scolldata appear
                // without a restart. For a form 1120 pixels wide, the label takes 560 ticks to
                // cross, about 56 seconds at the default interval.
                klblscroll.Text = Commons.scolldata;
                klblscroll.Location = new System.Drawing.Point(Width, ypos);
                xpos = Width;
            }
            else
            {
                klblscroll.Text = Commons.scolldata;
                klblscroll.Location = new System.Drawing.Point(xpos, ypos);
                xpos -= 2;
            }
        }

        private void frmattendance_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void lblprocess_Click(object sender, EventArgs e)
        {
        }

        private void pnlprocess_Paint(object sender, PaintEventArgs e)
        {
        }

        private void ktxtattid_TextChanged(object sender, EventArgs e)
        {
            if (ktxtattid.SelectionLength > 0)
            {
            }
        }

        private void frmattendance_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // Lets the user dismiss the result panel before the 4000 ms popup timer does, with the
            // same effect as popuptime_Tick1.
            popuptime.Stop();
            pnlpunchstatus.Visible = false;
            ActiveControl = ktxtattid;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Removes the last character, e.g. "1000-" becomes "1000". Text of one character, or
            // no text, becomes "".
            if (focusedTextbox.Text.Length > 1)
            focusedTextbox.Text = focusedTextbox.Text.Substring(0, focusedTextbox.Text.Length - 1);
            else
                focusedTextbox.Text = string.Empty;
        }

        private void frmattendance_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter at form level runs the fingerprint path exactly as a click on picfp would.
            if (e.KeyCode == Keys.Enter)
                picfp_Click(sender, new EventArgs());
        }

        private void ktxtattid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the ID box starts a fingerprint capture only while picfp is enabled,
            // meaning no capture is running, and the result panel is hidden, so a pending result
            // must be dismissed or time out first.
            if (picfp.Enabled == true)
            {
                if (pnlpunchstatus.Visible == false)
                {
                    if (e.KeyCode == Keys.Enter)
                        picfp_Click(sender, new EventArgs());
                }
            }
        }
    }
}
