/*
 * Requests a single fingerprint capture from a device service and returns the reply XML as Base64.
 * It shares the Startek device's mode handling and errCode check but uses a different options
 * document and its own HTTP helper. ScanBiometrics builds the options, and InvokeRDService sends
 * them with browser-style headers under the CAPTURE verb. The reply's first Resp element then
 * decides between an "Error !code(info)" string and the Base64 result, and exceptions from either
 * method end up as their text in ScanBiometrics' catch.
 */
using System;
using log4net;
using System.Net;
using mantra.device.reg.aadhaar.framework;
using mantra.mfs100.reg.aadhaar.test;
using System.Xml;
using System.IO;
using System.Text;
using Ralralio.DeviceLibrary.Device;

namespace Ralralio.DeviceLibrary.Device
{
    public class SyncByte : Device
    {
        private ILog logger = LogManager.GetLogger("ErrorLog");
        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            try
            {

                // Parsing follows Enum.Parse rules: exact names or numbers are accepted, so "eKYC"
                // and "2" both select the eKYC document, and an unparsable string throws into the
                // catch.
                AuthType authenticationMode = (AuthType)Enum.Parse(typeof(AuthType), Authmode);
                string pidOptionsxml = "";
                if (authenticationMode == AuthType.Auth)
                {
                    // The Auth options carry an empty posh and four CustOpts params fixed at 0;
                    // concatenation turns the int 0 into the text "0".
                    pidOptionsxml = "<PidOptions ver=\"1.0\">" +
                        " <Opts fCount=\"1\" fType=\"2\" pType=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" posh=\"\"/>" +
                        " <Demo></Demo>" +
                        " <CustOpts> <Param name =\"notificationEnabled\" value=\"" + 0 + "\" />" +
                        "<Param name =\"notificationTime\" value=\"" + 0 + "\" />" +
                        " <Param name =\"audioEnabled\" value=\"" + 0 + "\" />" +
                        " <Param name =\"audioLang\" value=\"" + 0 + "\" /> </CustOpts> </PidOptions>";
                }
                else
                {
                    string FINGERPRINT = "2.1FYNNN";
                    // Non-Auth modes add a wadh attribute holding what Utilities.GetSHA256 returns
                    // for this fixed string.
                    string sha256_WADH = Utilities.GetSHA256(FINGERPRINT);
                    pidOptionsxml = "<PidOptions ver=\"1.0\">" +
                       " <Opts fCount=\"1\" fType=\"2\" pType=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" wadh=\"" + sha256_WADH + "\" posh=\"\"/>" +
                       " <Demo></Demo>" +
                       " <CustOpts> <Param name =\"notificationEnabled\" value=\"" + 0 + "\" /> <Param name =\"notificationTime\" value=\"" + 0 + "\" />" +
                       "<Param name =\"audioEnabled\" value=\"" + 0 + "\" /> <Param name =\"audioLang\" value=\"" + 0 + "\" /></CustOpts> </PidOptions>";
                }


                string pidDatastr = InvokeRDService(url, "/rd/capture", "CAPTURE", pidOptionsxml);
                // InvokeRDService returns "" rather than null, so this branch is always taken. A
                // transport failure throws out of InvokeRDService and comes back as its text.
                if (pidDatastr != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(pidDatastr);
                    // A reply without Resp, or a Resp missing errCode or errInfo, throws a
                    // NullReferenceException that the catch turns into text.
                    XmlNode resp = doc.GetElementsByTagName("Resp")[0];
                    string errCode = resp.Attributes["errCode"].Value;


                    if (errCode != "0")
                    {
                        logger.Error("SyncByte Capture :  Error !" + resp.Attributes["errCode"].Value + "(" + resp.Attributes["errInfo"].Value + ")");
                        return "Error !" + resp.Attributes["errCode"].Value + "(" + resp.Attributes["errInfo"].Value + ")";
                    }
                    else
                    {
                        logger.Error("SyncByte Capture  : Capture Sucess ");
                    }
                }
                // With errCode "0" the complete reply is UTF-8 encoded and returned as Base64;
                // decoding it gives back the PID XML unchanged.
                byte[] toEncodeAsBytes = System.Text.Encoding.UTF8.GetBytes(pidDatastr);
                return System.Convert.ToBase64String(toEncodeAsBytes);
            }
            catch (Exception e1)
            {
                logger.Error("SyncByte Capture Exception: " + e1);
                return e1 + "";
            }


        }
        public static Device GetDevice()
        {
            return new SyncByte();
        }
        /// <summary>
        /// Sends pidOptions as a UTF-8 body to url + methodInfo using the verb methodName. Any
        /// exception is thrown on to the caller.
        /// </summary>
        private String InvokeRDService(String url, String methodInfo, String methodName, String pidOptions)
        {
            String response = "";
            try
            {
                String url_ = url + methodInfo;
                // Origin and Referer both get the base URL with one slash appended: base "X" gives
                // Origin "X/" and a request to "X/rd/capture".
                String origin = url + "/";
                var request = (HttpWebRequest)WebRequest.Create(url_);
                request.Method = methodName;
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                request.Headers.Add("Accept-Language", "en-US,en");
                request.Headers.Add("charset", "UTF-8");
                request.Headers.Add("Origin", origin);
                request.KeepAlive = true;
                request.Referer = origin;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64), AppleWebKit/537.36 (KHTML, like Gecko), Chrome/70.0.3538.102, Safari/537.36";
                // ContentLength is set from the UTF-8 byte count, so the request stream below must
                // receive exactly that many bytes, which the single Write call supplies.
                var bytesToSend = new UTF8Encoding().GetBytes(pidOptions);

                request.ContentLength = bytesToSend.Length;
                // The verb test is case-insensitive and by substring. "CAPTURE" lowers to
                // "capture", contains no "post" and gets text/xml, while only verbs containing
                // "post" are sent as form data.
                if (methodName.ToLower().Contains("post"))
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = pidOptions.Length;

                }
                else
                    request.ContentType = "text/xml";

                request.Credentials = CredentialCache.DefaultCredentials;

                Stream reqstr = request.GetRequestStream();
                reqstr.Write(bytesToSend, 0, bytesToSend.Length);
                reqstr.Flush();
                reqstr.Close();

                // GetResponse throws WebException for transport failures and for error status
                // codes, which then leaves through the rethrow below.
                WebResponse response_ = request.GetResponse();
                StreamReader sr = new StreamReader(response_.GetResponseStream(), Encoding.UTF8);
                response = sr.ReadToEnd();
                // Closing the response frees its connection; the service allows only two at a time.
                response_.Close();

            }
            catch (Exception)
            {
                // The caller's catch reports why the call failed.
                throw;
            }
            return response ?? "";
        }

    }
}
