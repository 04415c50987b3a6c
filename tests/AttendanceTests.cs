/*
 * Exercises the attendance program's apimethods calls, forms, news thread and device capture
 * against Python scripts started through Stub: an attendance server on ServerPort, an RD service
 * on RdServiceTests.Port and a file server on 18181. Helpers onboard a device, take one capture
 * while the RD script runs, and decode Base64 reply text. Most tests then feed the captured PID
 * string and device id through onboarding, activation and punching. The constructor writes static
 * program state (Commons, frmSplash.ProxySettings and the shared Settings instance) before each
 * test, and the assertions read it back; private form fields and handlers are reached by
 * reflection.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Ralralio.DeviceLibrary.Device;
using Ralralio.NORVIRA;
using Ralralio.NORVIRA.APIClient;
using Xunit;

namespace Ralralio.Tests
{
    /// <summary>
    /// The attendance program's jobs through apimethods and its forms, against the stand-ins.
    /// </summary>
    [Collection("stubs")]
    public class AttendanceTests
    {
        /// <summary>
        /// Port of the attendance server script; the apimethods tests expect the program's requests
        /// to reach it here.
        /// </summary>
        const int ServerPort = 18182;
        const string Mac = "02:FC:00:00:00:01";
        static readonly string Rd = "http://127.0.0.1:" + RdServiceTests.Port;

        public AttendanceTests()
        {
            // xUnit builds a new instance for each test, so this static state is reset before
            // every test, whatever the previous one left.
            frmSplash.ProxySettings = new ProxySettings();
            // The onboarding form test later expects this value to be stored as the macaddress
            // setting.
            Commons.macaddress = Mac;
            // The program's news thread sets this from "Env" (PP) at start.
            Settings["environment"] = 0;
        }

        static Stub Server(string authmode = "1")
        {
            // Each space-separated entry has the form code:locid:locname, which matches the 1000
            // and Head-Office values the onboarding tests read back. The authmode flag sets the
            // mode that Attendeeactivationmode reports, so Server("2") yields "2".
            return new Stub("attendance_server.py", ServerPort, "ABC123:1000:Head-Office ZÜRICH7:1000:Head-Office --authmode " + authmode);
        }

        static JObject Json(string reply) { return JObject.Parse(reply); }

        static long Onboard()
        {
            // Boards the known code ABC123 and returns the new device id, parsed from the JSON
            // reply's "did" field as a long.
            return (long)Json(apimethods.DeviceOnBoarding("ABC123", Mac))["did"];
        }

        static string Capture(string vendor = "Mantra")
        {
            // The RD script runs only for this one capture and is stopped on return; the PID
            // string is kept for later calls made against the attendance server.
            using (new Stub("rd_service.py", RdServiceTests.Port, vendor))
                return Mantra.GetDevice().ScanBiometrics(Rd, "PP", "1");
        }

        static string Decoded(JObject reply)
        {
            // Punch replies carry their message in respdesc as Base64-encoded UTF-8, so the text
            // is decoded before it is compared.
            return Encoding.UTF8.GetString(Convert.FromBase64String((string)reply["respdesc"]));
        }

        internal static ApplicationSettingsBase Settings
        {
            // Reaches the settings class by reflection on frmMain's assembly through its static
            // Default property; the indexer reads and writes values by name. Values stay on that
            // shared instance between tests, which is why tests set "onboard" and "did"
            // themselves.
            get { return (ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("Ralralio.NORVIRA.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        [Fact]
        public void OnboardingBoardsOnlyAKnownCode()
        {
            using (Server())
            {
                // A plain message comes back instead of JSON when an input is empty, so this
                // result is compared as text and not parsed.
                Assert.Equal("Device Activation code is empty", apimethods.DeviceOnBoarding("", Mac));
                Assert.Equal("404", (string)Json(apimethods.DeviceOnBoarding("WRONG", Mac))["respcode"]);
                // A code containing a non-ASCII letter must board as well as a plain one.
                Assert.Equal("200", (string)Json(apimethods.DeviceOnBoarding("ZÜRICH7", Mac))["respcode"]);
                var reply = Json(apimethods.DeviceOnBoarding("ABC123", Mac));
                Assert.Equal("200", (string)reply["respcode"]);
                Assert.Equal("1000", (string)reply["locid"]);
                Assert.Equal("Head-Office", (string)reply["locname"]);
                var status = Json(apimethods.GetDeviceStatus((long)reply["did"]));
                // A freshly boarded device reports devstatus -1 until DeviceActivation runs; an
                // unknown id such as 99 gets respcode 400, and id 0 gets plain text.
                Assert.Equal(-1, (int)status["devstatus"]);
                Assert.Equal("400", (string)Json(apimethods.GetDeviceStatus(99))["respcode"]);
                Assert.Equal("Device id is empty", apimethods.GetDeviceStatus(0));
            }
        }

        [Fact]
        public void PunchesAreAcceptedOnlyAfterDeviceActivation()
        {
            // The capture is taken before the server starts, so the RD script is already stopped
            // when the attendance calls run.
            string pid = Capture();
            using (Server())
            {
                long did = Onboard();
                // Punching before activation is refused with 403, and its decoded message is
                // checked.
                var refused = Json(apimethods.AttendancePunch(pid, "1000-12345", "1000", did));
                Assert.Equal("403", (string)refused["respcode"]);
                Assert.Equal("Device is not active", Decoded(refused));

                // Activation with attendee 1000-12345 moves the device from devstatus -1 to 1.
                Assert.Equal("200", (string)Json(apimethods.DeviceActivation(pid, "1000-12345", "1000", did))["respcode"]);
                Assert.Equal(1, (int)Json(apimethods.GetDeviceStatus(did))["devstatus"]);

                // After activation, a different attendee id (1000-777777) can punch with the same
                // PID data.
                var punch = Json(apimethods.AttendancePunch(pid, "1000-777777", "1000", did));
                Assert.Equal("200", (string)punch["respcode"]);
                Assert.StartsWith("Attendance marked for 1000-777777", Decoded(punch));
                Assert.Equal("Pid xml is empty", apimethods.AttendancePunch("", "1000-777777", "1000", did));
            }
        }

        [Fact]
        public void AttendeeActivationTakesItsModeFromTheServer()
        {
            string pid = Capture();
            using (Server("2"))
            {
                long did = Onboard();
                // The mode read from the server is passed straight back into AttendeeActivation,
                // so the two calls must agree on the mode value.
                string mode = (string)Json(apimethods.Attendeeactivationmode(did))["authmode"];
                Assert.Equal("2", mode);
                var reply = Json(apimethods.AttendeeActivation(pid, "1000-4242", "1000", did, mode, "FP"));
                Assert.Equal("200", (string)reply["respcode"]);
                Assert.Equal("Device Id is empty", apimethods.Attendeeactivationmode(0));
            }
        }

        [Fact]
        public void SendRequestGivesTheReplyOrTheErrorText()
        {
            // With the server up, the reply body is returned as-is and parses as JSON.
            using (Server())
                Assert.Equal("400", (string)Json(HttpUtility.SendRequest("", "http://127.0.0.1:" + ServerPort + "/api/getdevicestatus?did=5", new ProxySettings()))["respcode"]);
            // Once the server has stopped, SendRequest returns the exception text instead of
            // throwing.
            Assert.Contains("WebException", HttpUtility.SendRequest("", "http://127.0.0.1:" + ServerPort + "/api/getdevicestatus?did=5", new ProxySettings()));
            // An error status gives the server's reply (here the file server's page for POST).
            using (new Stub("file_server.py", ServerPort, Stub.NewFolder()))
                Assert.Contains("Error code explanation", HttpUtility.SendRequest("", "http://127.0.0.1:" + ServerPort + "/", new ProxySettings()));
        }

        [Fact]
        public void OnboardingFormStoresTheDeviceAndOpensTheMainScreen()
        {
            using (Server())
            using (var form = new frmDeviceOnBoard())
            {
                // Shown first so that Visible reflects what the click does.
                form.Show();
                Control("ktxtactivationcode", form).Text = "ABC123";
                ((Button)Control("btnonboard", form)).PerformClick();
                // A successful onboarding hides this form and stores the reply's fields in
                // Settings, with devstatus -1 as for any fresh device.
                Assert.False(form.Visible);
                Assert.True((bool)Settings["onboard"]);
                Assert.Equal("Head-Office", Settings["locname"]);
                Assert.Equal(Mac, Settings["macaddress"]);
                Assert.Equal(-1, Settings["devstatus"]);
                // The main screen opened by the click is hidden again, so that
                // FormOpenedBySplash's single-visible-form check in later tests is not confused by
                // it.
                foreach (Form open in Application.OpenForms)
                    if (open is frmMain) { Assert.True(open.Visible); open.Hide(); }
            }
        }

        [Fact]
        public void SplashOpensOnboardingForANewDeviceAndTheMainScreenForABoardedOne()
        {
            using (new Stub("rd_service.py", RdServiceTests.Port, "Mantra"))
            using (Server())
            {
                // With onboard false, the splash must open the onboarding form; once a real device
                // id is stored and onboard is true, it must open frmMain instead.
                Settings["onboard"] = false;
                Assert.IsType<frmDeviceOnBoard>(FormOpenedBySplash());
                Settings["did"] = Onboard();
                Settings["onboard"] = true;
                var main = FormOpenedBySplash();
                Assert.IsType<frmMain>(main);
                // The status strip text names the RD device the splash found.
                Assert.Contains("Device - Mantra", ((StatusStrip)Control("statusStrip1", main)).Items["tsLblStatus"].Text);
            }
        }

        /// <summary>Runs the splash's scan and its completion as its worker does.</summary>
        static Form FormOpenedBySplash()
        {
            // Every open form is hidden first, so the Single call below finds only the form the
            // splash opened.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Hide();
            using (var splash = new frmSplash())
            {
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The private worker body runs synchronously on this thread with null sender and
                // arguments, and its completion handler is called right after, giving the same
                // order as the background worker.
                typeof(frmSplash).GetMethod("bgRDScan_DoWork", flags).Invoke(splash, new object[] { null, null });
                typeof(frmSplash).GetMethod("RdScanComplete", flags).Invoke(splash, null);
            }
            // Single throws if no form or more than one form is visible, which fails the test.
            return Application.OpenForms.Cast<Form>().Single(f => f.Visible);
        }

        static Control Control(string name, Form form)
        {
            // Reads a private designer field by its name; a wrong name makes GetField return null,
            // and GetValue then throws.
            return (Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Theory]
        [InlineData("SecuGen", "FP")]
        [InlineData("SyncByte", "FP")]
        [InlineData("Biomatiques", "IRIS")]
        public void CaptureChoosesTheDeviceClassByItsName(string vendor, string captype)
        {
            // The static result is cleared so that a value left by an earlier test cannot pass the
            // checks.
            frmattendance.pidxml = "";
            using (new Stub("rd_service.py", RdServiceTests.Port, vendor))
            using (var form = new frmattendance())
                form.GetPidXml(Rd, "PP", "1", captype);
            Assert.Equal("0", pidxml.Getpidxml(frmattendance.pidxml).errCode);
            // Commons.DeviceName is expected to equal the name reported by the RD script, showing
            // which device class handled the capture.
            Assert.Equal(vendor, Commons.DeviceName);
        }

        [Fact]
        public void KeypadAppendsDigitsAndCResetsToTheLocationPrefix()
        {
            // Set before the form is built, as the attendance module's behaviour depends on it.
            Commons.Moduletype = "Attendance";
            using (var form = new frmattendance())
            {
                form.Show();
                var id = Control("ktxtattid", form);
                id.Focus();
                // Focus is given and pending messages are processed; the text is then expected to
                // hold a prefix ending in "-", matching ids such as 1000-12345.
                Application.DoEvents();
                string prefix = id.Text;
                Assert.EndsWith("-", prefix);
                // The keypad's buttons live on its first child control and are found by name.
                var keys = Control("keyPad1", form).Controls[0].Controls;
                ((Button)keys["btn4"]).PerformClick();
                ((Button)keys["btn2"]).PerformClick();
                // Pressing 4 then 2 appends "42" to the prefix; C then restores the bare prefix
                // rather than clearing the box.
                Assert.Equal(prefix + "42", id.Text);
                ((Button)keys["btnC"]).PerformClick();
                Assert.Equal(prefix, id.Text);
            }
        }

        [Fact]
        public void NewsTickerDownloadsTheNewsText()
        {
            string site = Stub.NewFolder();
            File.WriteAllText(Path.Combine(site, "news.txt"), "Holiday on Friday");
            using (new Stub("file_server.py", 18181, site))
            {
                // The news loop runs on its own thread and keeps polling until WantToStop is set;
                // Join then waits for it to exit.
                var news = new ScrollData(0);
                var thread = new Thread(news.StartProcess);
                thread.Start();
                // Polls for up to 100 times 100 ms (10 seconds), stopping early once the
                // downloaded text appears.
                for (int i = 0; i < 100 && Commons.scolldata != "Holiday on Friday"; i++)
                    Thread.Sleep(100);
                news.WantToStop = true;
                thread.Join();
            }
            // Checked after the server stops, so a timeout fails here with whatever text was last
            // read.
            Assert.Equal("Holiday on Friday", Commons.scolldata);
        }
    }
}
