/*
 * Requests one fingerprint capture from a device service reached at the caller's base URL and
 * returns the reply XML as Base64. ScanBiometrics picks an options document from the auth mode and
 * sends it with the CAPTURE verb. It then checks errCode on the first Resp element and returns the
 * Base64 text, an "Error !code(info)" string or an exception's text. GetDevice is the factory for
 * the class.
 */
using System;
using log4net;
using System.Net;
using mantra.device.reg.aadhaar.framework;
using mantra.mfs100.reg.aadhaar.test;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Text;
namespace Ralralio.DeviceLibrary.Device
{
    public class Startek : Device
    {
        /// <summary>
        /// One log4net logger named ErrorLog receives both the failure and the success messages of
        /// each capture.
        /// </summary>
        private ILog logger = LogManager.GetLogger("ErrorLog");
        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            try
            {                

                // Enum.Parse is case-sensitive and also accepts numbers. "Auth" or "1" gives Auth,
                // "eKYC" or "2" gives eKYC, "5" gives an unnamed value that takes the else branch,
                // and "auth" throws into the catch below.
                AuthType authenticationMode = (AuthType) Enum.Parse(typeof(AuthType), Authmode);
                string pidOptionsxml = "";
                if (authenticationMode == AuthType.Auth)
                {
                    pidOptionsxml = "<PidOptions> <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" /> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /> </CustOpts> </PidOptions>";
                }
                else
                {
                    string FINGERPRINT = "2.1FYNNN";
                    // Only modes other than Auth carry a wadh attribute, set to whatever
                    // Utilities.GetSHA256 returns for this fixed string; ENV is copied into the
                    // env attribute as given.
                    string sha256_WADH = Utilities.GetSHA256(FINGERPRINT);
                    pidOptionsxml = "<PidOptions> <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" wadh=\"" + sha256_WADH + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /></CustOpts> </PidOptions>";
                }

                // The path is appended directly, so a base of "X" becomes "X/rd/capture", and a
                // base ending in a slash gives a double slash.
                string url_ = url + "/rd/capture";

                var request = (HttpWebRequest) WebRequest.Create(url_);

                request.Method = "CAPTURE";
                request.Credentials = CredentialCache.DefaultCredentials;
                request.ContentType = "text/xml";
               

                // StreamWriter writes UTF-8 and WriteLine adds a newline after the XML; the writer
                // is closed before GetResponse so the whole body has been flushed.
                var stw = new StreamWriter(request.GetRequestStream());
                stw.WriteLine(pidOptionsxml);

                stw.Close();
                WebResponse response = request.GetResponse();
                var stream = response.GetResponseStream();
                var sr = new StreamReader(stream);
                var pidDatastr = sr.ReadToEnd();
                // Closing the response frees its connection; the service allows only two at a time.
                response.Close();

                if (pidDatastr != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(pidDatastr);
                    // If the reply has no Resp element, or Resp lacks errCode or errInfo, the null
                    // dereference throws and the catch returns the exception text instead.
                    XmlNode resp=doc.GetElementsByTagName("Resp")[0];
                    string errCode = resp.Attributes["errCode"].Value;

                    if (errCode != "0")
                    {
                        logger.Error("Startek Capture :  Error !" + resp.Attributes["errCode"].Value + "(" + resp.Attributes["errInfo"].Value + ")");
                        // A nonzero code is returned as text in this form: errCode "X" with
                        // errInfo "Y" gives "Error !X(Y)", and nothing is Base64-encoded.
                        return "Error !" + resp.Attributes["errCode"].Value + "(" + resp.Attributes["errInfo"].Value + ")";
                    }
                    else
                    {
                        logger.Error("Startek Capture  : Capture Sucess ");
                    }
                }
                // With errCode "0" the whole reply, not just the Resp element, is UTF-8 encoded
                // and returned as Base64.
                byte[] toEncodeAsBytes = System.Text.Encoding.UTF8.GetBytes(pidDatastr);
                return System.Convert.ToBase64String(toEncodeAsBytes);
            }
            catch (Exception e1)
            {
                logger.Error("Startek Capture Exception: " + e1);
                return e1+"";
            }


        }
        public static Device GetDevice()
        {
            return new Startek();
        }
    }
}
