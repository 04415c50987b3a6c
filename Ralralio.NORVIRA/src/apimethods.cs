/*
 * Sends device and attendee requests to the attendance server and hands back the server's raw
 * reply text. Each method first checks its key input, then builds the request body through an
 * APIClient generator. It uses the PreProdUrl base when the settings environment is 0 and ProdUrl
 * otherwise, appends an endpoint name and posts through HttpUtility.SendRequest with
 * frmSplash.ProxySettings. Nothing is thrown to callers: an empty input returns a fixed message,
 * and an exception is logged and returned as its ToString text. A caller therefore gets a string
 * in every case and must inspect its content to tell an error from a reply.
 */
using Ralralio.NORVIRA.APIClient;
using System;
using System.Windows.Forms;

namespace Ralralio.NORVIRA
{
    public class apimethods
    {
        /// <summary>
        /// Every method logs responses at Debug level and exceptions at Error level through this
        /// single logger.
        /// </summary>
        public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        /// <summary>
        /// A did of 0 counts as missing. Any other value is used both to build the request body and
        /// as the did query key, so did 42 posts to the base address plus "getdevicestatus?did=42".
        /// </summary>
        public static string GetDeviceStatus( long did)
        {
            string response = "";
            try
            {
                if (did != 0)
                {
                    string jsondata = APIClient.GetdeviceStatus.GenerateRequest(did);
                    // The value 0 selects PreProdUrl and any other value selects ProdUrl. Each
                    // method repeats this same choice.
                    if (Properties.Settings.Default.environment == 0)
                        response = HttpUtility.SendRequest(jsondata, Commons.PreProdUrl + "getdevicestatus?did=" + did, frmSplash.ProxySettings);
                    else
                        response = HttpUtility.SendRequest(jsondata, Commons.ProdUrl + "getdevicestatus?did=" + did, frmSplash.ProxySettings);
                    logger.Debug("GetDeviceStatus Response" + response);
                }
                else
                {
                    logger.Debug("GetDeviceStatus Device id is empty");
                    response = "Device id is empty";
                }
                return response;
            }
            catch (Exception ex)
            {
                logger.Error("GetDeviceStatus Exception :" + ex);
                // The exception text is returned in place of a server reply, so it reaches the
                // caller like any other response.
                return ex.ToString();
            }
        }

        /// <summary>
        /// Only an exact empty string is refused. Any other code is sent together with the given
        /// MAC address and fixed descriptors for a Windows desktop.
        /// </summary>
        public static string DeviceOnBoarding(string dac, string macaddress)
        {
            string response = "";
            try
            {
                if (dac != "")
                {
                    // The serial number comes from user settings, and the app version comes from
                    // the Appversion appSetting, or empty when that key is absent. The location
                    // falls back to "0.00" while Commons.lat or Commons.lon is unset.
                    SDeviceOnBoardinputs SDeviceOnBoardinputsis = new SDeviceOnBoardinputs
                    {
                        dac = dac,
                        devmacid = macaddress,
                        devmake = "Windows",
                        devtype = "3",
                        devmodel = "Desktop",
                        scnrid = "",
                        serialnumber = Properties.Settings.Default.serialnumber,
                        lat = Commons.lat == "" ? "0.00" : Commons.lat,
                        lon = Commons.lon == "" ? "0.00" : Commons.lon,
                        appver = System.Configuration.ConfigurationManager.AppSettings["Appversion"] ?? ""
                    };

                    string request = APIClient.DeviceOnbording.GenerateRequest(SDeviceOnBoardinputsis);

                    if (Properties.Settings.Default.environment == 0)
                        response = HttpUtility.SendRequest(request, Commons.PreProdUrl + "onboarddevice", frmSplash.ProxySettings);
                    else
                        response = HttpUtility.SendRequest(request, Commons.ProdUrl + "onboarddevice", frmSplash.ProxySettings);
                    logger.Debug("DeviceOnBoarding Response" + response);
                }
                else
                {
                    response = "Device Activation code is empty";
                }
                return response;
            }
            catch (Exception ex)
            {
                logger.Error("DeviceOnBoarding Exception :" + ex);
                return ex.ToString();
            }

        }

        /// <summary>
        /// The PID XML is parsed and its fields are copied into an activation request with ver
        /// "2.0" and sertype "24", which is then posted to activatedevice. A null PIDXML fails the
        /// Length check with a NullReferenceException, which the catch turns into returned text.
        /// </summary>
        public static string DeviceActivation(string PIDXML, string attdid, string locid, long did)
        {
            string response = "";
            try
            {
                if (PIDXML.Length > 0)
                {
                    // The parsed fields supply the serial number, session key, hmac, data and the
                    // device and RD service identifiers that are copied below.
                    pidxml.pidxmlparams obj = pidxml.Getpidxml(PIDXML);
                    // udc joins the first five characters of Commons.macaddress with srno, or with
                    // mi when srno is null or empty. For example, "AB12CD34" with srno "S9" gives
                    // "AB12CS9". A macaddress shorter than five characters makes Substring throw,
                    // which ends in the catch. devmacid reads the setting directly, while udc uses
                    // the copy held in Commons.
                    SDeviceActivationinputs SDeviceActivationinputsis = new SDeviceActivationinputs()
                    {
                        attid = attdid,
                        locid = locid,
                        lat = Commons.lat == "" ? "0.00" : Commons.lat,
                        lon = Commons.lon == "" ? "0.00" : Commons.lon,
                        devmacid = Properties.Settings.Default.macaddress,
                        devid = did + "",
                        devsrno = obj.srno,
                        rc = "Y",
                        shrc = "Y",
                        lr = "N",
                        pfr = "N",
                        ver = "2.0",
                        sertype = "24",
                        env = "2",
                        SATYPE = 1,
                        skey = obj.SKEY,
                        ci = obj.ci,
                        hmac = obj.Hmac,
                        data = obj.Data,
                        dc = obj.dc,
                        mc = obj.mc,
                        mi = obj.mi,
                        dpId = obj.dpId,
                        rdsId = obj.rdsId,
                        rdsVer = obj.rdsVer,
                        udc = (obj.srno == "" || obj.srno == null) == true ? Commons.macaddress.Substring(0, 5) + obj.mi : Commons.macaddress.Substring(0, 5) + obj.srno
                    };
                    string request = APIClient.DeviceActivation.GenerateRequest(SDeviceActivationinputsis);
                    if (Properties.Settings.Default.environment == 0)
                        response = HttpUtility.SendRequest(request, Commons.PreProdUrl + "activatedevice", frmSplash.ProxySettings);
                    else
                        response = HttpUtility.SendRequest(request, Commons.ProdUrl + "activatedevice", frmSplash.ProxySettings);
                    logger.Debug("DeviceActivation Response" + response);
                }
                else
                {
                    response = "Pid xml is empty";
                }
                return response;
            }
            catch (Exception ex)
            {
                logger.Error("DeviceActivation Exception :" + ex);
                return ex.ToString();
            }
        }

        /// <summary>
        /// Builds the same fields as DeviceActivation, but ver and sertype are chosen from authmode
        /// and DeviceModel, and the result is posted to activateattendee.
        /// </summary>
        public static string AttendeeActivation(string PIDXML, string attdid, string locid, long did, string authmode, string DeviceModel)
        {
            string response = "";
            try
            {
                if (PIDXML.Length > 0)
                {
                    pidxml.pidxmlparams obj = pidxml.Getpidxml(PIDXML);
                    SAttendeeActivationinputs SAttendeeActivationinputsis = new SAttendeeActivationinputs()
                    {
                        attid = attdid,
                        locid = locid,
                        lat = Commons.lat == "" ? "0.00" : Commons.lat,
                        lon = Commons.lon == "" ? "0.00" : Commons.lon,
                        devmacid = Properties.Settings.Default.macaddress,
                        devid = did + "",
                        devsrno = obj.srno,
                        rc = "Y",
                        shrc = "Y",
                        lr = "N",
                        pfr = "N",
                        env = "2",
                        SATYPE = 1,
                        skey = obj.SKEY,
                        ci = obj.ci,
                        hmac = obj.Hmac,
                        data = obj.Data,
                        dc = obj.dc,
                        mc = obj.mc,
                        mi = obj.mi,
                        dpId = obj.dpId,
                        rdsId = obj.rdsId,
                        rdsVer = obj.rdsVer,
                        udc = (obj.srno == "" || obj.srno == null) == true ? Commons.macaddress.Substring(0, 5) + obj.mi : Commons.macaddress.Substring(0, 5) + obj.srno,
                    };
                    // An authmode of "1" gives ver "2.0", and any other value, including null,
                    // gives "2.1".
                    if (authmode == "1")
                        SAttendeeActivationinputsis.ver = "2.0";
                    else
                        SAttendeeActivationinputsis.ver = "2.1";
                    // Only the exact string "FP" counts as fingerprint. The four resulting cases
                    // are: FP with mode 1 gives "01", FP with any other mode gives "04", a non-FP
                    // model with mode 1 gives "03", and a non-FP model with any other mode gives
                    // "06". For example, DeviceModel "FP" with authmode "2" sends ver "2.1" and
                    // sertype "04".
                    if (DeviceModel == "FP")
                    {
                        if (authmode == "1")
                        {
                            SAttendeeActivationinputsis.sertype = "01";
                        }
                        else
                        {
                            SAttendeeActivationinputsis.sertype = "04";
                        }
                    }
                    else
                    {
                        if (authmode == "1")
                        {
                            SAttendeeActivationinputsis.sertype = "03";
                        }
                        else
                        {
                            SAttendeeActivationinputsis.sertype = "06";
                        }

                    }
                    // The generator also receives authmode as an integer. A non-numeric authmode
                    // throws a FormatException here, after ver and sertype are already set, and
                    // the catch returns that text. A null authmode converts to 0.
                    string request = APIClient.AttendeeActivation.GenerateRequest(SAttendeeActivationinputsis, Convert.ToInt32(authmode));
                    if (Properties.Settings.Default.environment == 0)
                        response = HttpUtility.SendRequest(request, Commons.PreProdUrl + "activateattendee", frmSplash.ProxySettings);
                    else
                        response = HttpUtility.SendRequest(request, Commons.ProdUrl + "activateattendee", frmSplash.ProxySettings);
                    logger.Debug("AttendeeActivation Response" + response);
                }
                else
                {
                    response = "Pid xml is empty";
                    // The empty-input message is also logged, which DeviceActivation does not do.
                    logger.Debug("AttendeeActivation Response" + response);
                }
                return response;
            }
            catch (Exception ex)
            {
                logger.Error("AttendeeActivation Exception :" + ex);
                return ex.ToString();
            }
        }

        /// <summary>
        /// Builds a request with the same fixed values and udc rule as DeviceActivation, including
        /// ver "2.0" and sertype "24". It differs only in the generator it uses and in posting to
        /// punchattendance.
        /// </summary>
        public static string AttendancePunch(string PIDXML, string attdid, string locid, long did)
        {
            string response = "";
            try
            {
                if (PIDXML.Length > 0)
                {
                    pidxml.pidxmlparams obj = pidxml.Getpidxml(PIDXML);
                    SAttendancePunchinputs SAttendancePunchinputsis = new SAttendancePunchinputs()
                    {
                        attid = attdid,
                        locid = locid,
                        lat = Commons.lat == "" ? "0.00" : Commons.lat,
                        lon = Commons.lon == "" ? "0.00" : Commons.lon,
                        devmacid = Properties.Settings.Default.macaddress,
                        devid = did + "",
                        devsrno = obj.srno,
                        rc = "Y",
                        shrc = "Y",
                        lr = "N",
                        pfr = "N",
                        ver = "2.0",
                        sertype = "24",
                        env = "2",
                        SATYPE = 1,
                        skey = obj.SKEY,
                        ci = obj.ci,
                        hmac = obj.Hmac,
                        data = obj.Data,
                        dc = obj.dc,
                        mc = obj.mc,
                        mi = obj.mi,
                        dpId = obj.dpId,
                        rdsId = obj.rdsId,
                        rdsVer = obj.rdsVer,
                        udc = (obj.srno == "" || obj.srno == null) == true ? Commons.macaddress.Substring(0, 5) + obj.mi : Commons.macaddress.Substring(0, 5) + obj.srno,
                    };
                    // The punch request is built from the parsed PID fields plus the current
                    // Commons location.
                    string request = APIClient.AttendancePunch.GenerateRequest(SAttendancePunchinputsis);
                    if (Properties.Settings.Default.environment == 0)
                        response = HttpUtility.SendRequest(request, Commons.PreProdUrl + "punchattendance", frmSplash.ProxySettings);
                    else
                        response = HttpUtility.SendRequest(request, Commons.ProdUrl + "punchattendance", frmSplash.ProxySettings);
                    logger.Debug("AttendancePunch Response" + response);
                }
                else
                {
                    response = "Pid xml is empty";
                    logger.Debug("AttendancePunch Response" + response);
                }
                return response;
            }
            catch (Exception ex)
            {
                logger.Error("AttendancePunch Exception :" + ex);
                return ex.ToString();
            }
        }

        /// <summary>
        /// Follows the GetDeviceStatus pattern: a did of 0 returns a fixed message. Any other did
        /// builds a request and queries getattendeeactivationmode.
        /// </summary>
        public static string Attendeeactivationmode(long did)
        {
            string response = "";
            try
            {
                if (did != 0)
                {
                    string jsondata = APIClient.AttendeeActivationMode.GenerateRequest(did);
                    // The device id goes in the did query key, as for GetDeviceStatus.
                    if (Properties.Settings.Default.environment == 0)
                        response = HttpUtility.SendRequest(jsondata, Commons.PreProdUrl + "getattendeeactivationmode?did=" + did, frmSplash.ProxySettings);
                    else
                        response = HttpUtility.SendRequest(jsondata, Commons.ProdUrl + "getattendeeactivationmode?did=" + did, frmSplash.ProxySettings);
                    logger.Debug("AttendeeActivationMode Response" + response);
                }
                else
                {
                    response = "Device Id is empty";
                    logger.Debug("AttendancePunch Response" + response);
                }
                // On success this holds the server reply, and on a zero did it holds the fixed
                // message, so both paths return through the same point.
                return response;
            }
            catch (Exception ex)
            {
                logger.Error("AttendeeActivationMode Exception :" + ex);
                return ex.ToString();
            }
        }
    }
}
