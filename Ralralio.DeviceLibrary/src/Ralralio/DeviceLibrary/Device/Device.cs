/*
 * Talks over HTTP to a biometric capture service at a given base URL. Each Device subclass builds
 * a PidOptions XML request, picks one of two request bodies from the Authmode string, sends it
 * with the CAPTURE action and hands back the reply. A successful reply comes back as Base64 of its
 * UTF-8 bytes. Every failure comes back in the same string as a plain message or exception text,
 * so callers tell the two apart by content. RDScanner finds the service first: it probes local
 * ports 11100 to 11120 with the RDSERVICE action, records the capture and device-info paths, sets
 * DeviceName from the service's info text and stores the serial number from device info in a
 * static shared by all instances. The static GetDevice methods create each subclass behind the
 * Device type.
 */
namespace Ralralio.DeviceLibrary.Device
{
    using System;
    using System.Xml;

    /// <summary>
    /// Base for every capture class; callers hold a Device and call ScanBiometrics, and each shown
    /// override catches all exceptions and returns their text instead of letting them escape.
    /// </summary>
    public abstract class Device : IDevice
    {
        /// <summary>
        /// Protected, so only subclasses can be created, through their static GetDevice methods or
        /// their own implicit public constructors.
        /// </summary>
        protected Device() { }
        /// <summary>
        /// url is the service base address without a capture path, ENV is copied into the env
        /// attribute of the request, and Authmode must be the name of an AuthType member; anything
        /// else, including null, makes Enum.Parse throw, which each override returns as exception
        /// text.
        /// </summary>
        public abstract string ScanBiometrics(string url, string ENV, string Authmode);
    }

    #region Digital Persona
    /// <summary>
    /// Sends its request through the shared ServerInterface client to url + "/rd/capture"; Mantra
    /// uses the same two request bodies, and SecuGen's differ only in the spacing of the PidOptions
    /// header.
    /// </summary>
    public class DigitalPersona : Device
    {
        #region Private Logger Instance
        /// <summary>
        /// Every class here logs to the same log4net logger named "ErrorLog", so success lines and
        /// failures land in one log.
        /// </summary>
        private log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        #endregion

        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            // A new client and XML helper are made on each call, so nothing from one scan carries
            // into the next; the logger is the only state on the instance.
            mantra.mfs100.reg.aadhaar.test.ServerInterface service = new mantra.mfs100.reg.aadhaar.test.ServerInterface();
            mantra.device.reg.aadhaar.framework.XMLUtils xmlUtils = new mantra.device.reg.aadhaar.framework.XMLUtils();
            try
            {
                // Only AuthType.Auth selects the first body; every other AuthType member takes the
                // wadh branch.
                AuthType authType = (AuthType)Enum.Parse(typeof(AuthType), Authmode);

                string xmlPara = "";
                if (authType == AuthType.Auth)
                {
                    // Auth body: no wadh attribute, and the custom parameter test2 is sent with
                    // the value written here.
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"kU\" /></CustOpts> </PidOptions>";


                }
                else
                {
                    // The wadh attribute carries the value Utilities.GetSHA256 returns for this
                    // fixed string, not the string itself; Mantra, SecuGen and NextBiometrics hash
                    // the same string.
                    string strwadh = "2.1FYNNN";
                    xmlPara = "<PidOptions ver=\"1.0\"> <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" wadh=\"" + Utilities.GetSHA256(strwadh) + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /></CustOpts> </PidOptions>";

                }

                string ErrorMessage = "";
                string ActionName = "CAPTURE";
                // Post can hand back a failure through the ErrorMessage reference; it is checked
                // before any parsing, and a non-empty value ends the call with "Error!." followed
                // by that text.
                string strResult = service.Post(url + "/rd/capture", ActionName, xmlPara, ref ErrorMessage, 30);
                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    logger.Error("Digital Persona Capture : Error!." + ErrorMessage);
                    return "Error!." + ErrorMessage;
                }
                // The reply is read into PidData only to check its status; on success the raw
                // reply string is what gets returned, not a re-serialized object.
                mantra.device.reg.aadhaar.framework.PidData pidData = (mantra.device.reg.aadhaar.framework.PidData)xmlUtils.Deserialize(typeof(mantra.device.reg.aadhaar.framework.PidData), strResult);

                // A reply that parses but has no resp part counts as a failed capture and gets the
                // fixed retry message.
                if (pidData == null || pidData.resp == null)
                {
                    logger.Error("Digital Persona : Error!.  Capture finger print Failed, Please Retry.");
                    return "Error!.  Capture finger print Failed, Please Retry.";
                }
                // A missing errCode is treated like "0". Only a present code other than "0" fails
                // the call, with code and errInfo in the text: errCode "7" with errInfo "x" gives
                // "Error!7 (x)".
                if (pidData.resp.errCode != null)
                    if (pidData.resp.errCode != "0")
                    {
                        logger.Error("Digital Persona Capture : Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")");
                        return "Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")";
                    }

                logger.Error("Digital Persona Capture : Capture Sucess ");

                // Success value is the whole reply XML as UTF-8 bytes in Base64. A reply of "<a/>"
                // comes back as "PGEvPg==", and callers decode it to get the exact text back.
                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(strResult);
                return System.Convert.ToBase64String(plainTextBytes);
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad Authmode or a reply that will not parse, is logged
                // and returned as its full ToString text; unlike the other failures, this text has
                // no "Error" prefix.
                logger.Info("Mantra Capture Exception : " + ex);
                return ex.ToString();
            }
        }
        /// <summary>
        /// Factory returning a fresh instance typed as the base class.
        /// </summary>
        public static Device GetDevice()
        {
            return new DigitalPersona();
        }
    }
    #endregion

    #region Mantra
    /// <summary>
    /// Same request bodies, endpoint, checks and return rules as DigitalPersona; only the log text
    /// differs.
    /// </summary>
    public class Mantra : Device
    {
        #region Private Logger Instance
        private log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        #endregion
        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            mantra.mfs100.reg.aadhaar.test.ServerInterface service = new mantra.mfs100.reg.aadhaar.test.ServerInterface();
            mantra.device.reg.aadhaar.framework.XMLUtils xmlUtils = new mantra.device.reg.aadhaar.framework.XMLUtils();
            try
            {
                // A name not in AuthType throws here, and the catch returns the exception text.
                AuthType authType = (AuthType)Enum.Parse(typeof(AuthType), Authmode);

                string xmlPara = "";
                if (authType == AuthType.Auth)
                {
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"kU\" /></CustOpts> </PidOptions>";


                }
                else
                {
                    string strwadh = "2.1FYNNN";
                    xmlPara = "<PidOptions ver=\"1.0\"> <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" wadh=\"" + Utilities.GetSHA256(strwadh) + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /></CustOpts> </PidOptions>";

                }

                string ErrorMessage = "";
                string ActionName = "CAPTURE";
                // The endpoint is the base URL plus "/rd/capture", so url must not already end
                // with that path.
                string strResult = service.Post(url + "/rd/capture", ActionName, xmlPara, ref ErrorMessage, 30);

                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    logger.Error("Mantra Capture : Error!." + ErrorMessage);
                    return "Error!." + ErrorMessage;
                }
                mantra.device.reg.aadhaar.framework.PidData pidData = (mantra.device.reg.aadhaar.framework.PidData)xmlUtils.Deserialize(typeof(mantra.device.reg.aadhaar.framework.PidData), strResult);

                if (pidData == null || pidData.resp == null)
                {
                    logger.Error("Mantra Capture : Error!.  Capture finger print Failed, Please Retry.");
                    return "Error!.  Capture finger print Failed, Please Retry.";
                }
                // Both conditions must hold to fail, so a reply whose resp has no errCode is
                // returned as a success.
                if (pidData.resp.errCode != null)
                    if (pidData.resp.errCode != "0")
                    {
                        logger.Error("Mantra Capture : Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")");
                        return "Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")";
                    }

                logger.Error("Mantra Capture : Capture Sucess ");

                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(strResult);
                return System.Convert.ToBase64String(plainTextBytes);
            }
            catch (Exception ex)
            {
                logger.Info("Mantra Capture Exception : " + ex);
                // The exception text is returned as-is, so a caller that only checks for an
                // "Error" prefix would treat it as a reply.
                return ex.ToString();
            }
            finally { }
        }
        /// <summary>
        /// Factory returning a fresh instance typed as the base class.
        /// </summary>
        public static Device GetDevice()
        {
            return new Mantra();

        }
    }
    #endregion
    #region Morpho
    /// <summary>
    /// Differs from the other fingerprint classes in its endpoint, url + "/capture", and in its
    /// bodies: no Demo or CustOpts elements, empty iCount and pCount attributes, and a different
    /// fixed wadh source string.
    /// </summary>
    public class Morpho : Device
    {
        #region Private Logger Instance
        private log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        #endregion
        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            mantra.mfs100.reg.aadhaar.test.ServerInterface service = new mantra.mfs100.reg.aadhaar.test.ServerInterface();
            mantra.device.reg.aadhaar.framework.XMLUtils xmlUtils = new mantra.device.reg.aadhaar.framework.XMLUtils();
            try
            {
                AuthType authType = (AuthType)Enum.Parse(typeof(AuthType), Authmode);

                string xmlPara = "";
                if (authType == AuthType.Auth)
                {
                    // The Auth body also sends empty iType and pType attributes, which the
                    // non-Auth body leaves out.
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"1\" fType=\"2\" iCount=\"\" pCount=\"\" iType=\"\" pType=\"\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\"/> </PidOptions>";

                }
                else
                {
                    string strwadh = "2.1FYYNY";
                    // The non-Auth body adds posh="UNKNOWN" next to the wadh hash; its attribute
                    // order differs from the Auth body, which XML does not treat as meaningful.
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"1\" fType=\"2\" iCount=\"\" pCount=\"\" format=\"0\"  env=\"" + ENV + "\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" wadh=\"" + Utilities.GetSHA256(strwadh) + "\" posh=\"UNKNOWN\" /> </PidOptions>";

                }
                string ErrorMessage = "";
                string ActionName = "CAPTURE";
                // This path has no "/rd" segment, unlike the DigitalPersona, Mantra, SecuGen and
                // NextBiometrics endpoints.
                string strResult = service.Post(url + "/capture", ActionName, xmlPara, ref ErrorMessage, 30);
                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    logger.Error("Morpho Capture :Error!. " + ErrorMessage);
                    return "Error!. " + ErrorMessage;
                }
                mantra.device.reg.aadhaar.framework.PidData pidData = (mantra.device.reg.aadhaar.framework.PidData)xmlUtils.Deserialize(typeof(mantra.device.reg.aadhaar.framework.PidData), strResult);

                if (pidData == null || pidData.resp == null)
                {
                    logger.Error("Morpho Capture :Error!.  Capture finger print Failed, Please Retry.");
                    return "Error!.  Capture finger print Failed, Please Retry.";
                }
                // A missing errCode passes, as in the other PidData-based classes; only a present
                // code other than "0" is returned as an error.
                if (pidData.resp.errCode != null)
                    if (pidData.resp.errCode != "0")
                    {
                        logger.Error("Morpho Capture : Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")");
                        return "Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")";
                    }

                // Success here is logged at Info level, while DigitalPersona, Mantra and SecuGen
                // write their success line through Error.
                logger.Info("Morpho Capture : Capture Sucess");
                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(strResult);
                return System.Convert.ToBase64String(plainTextBytes);
            }
            catch (Exception ex)
            {
                logger.Error("Morpho Capture Exception :" + ex);
                return ex.ToString();
            }
            finally { }
        }
        /// <summary>
        /// Factory returning a fresh instance typed as the base class.
        /// </summary>
        public static Device GetDevice()
        {
            return new Morpho();

        }

    }
    #endregion

    #region Next Biometrics
    /// <summary>
    /// Does its own HTTP round trip with HttpWebRequest instead of ServerInterface, and checks the
    /// reply by reading the Resp element directly rather than through PidData.
    /// </summary>
    public class NextBiometrics : Device
    {
        #region Private Logger Instance
        private log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        #endregion
        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            try
            {
                string xmlPara = "";
                AuthType authType = (AuthType)Enum.Parse(typeof(AuthType), Authmode);


                if (authType == AuthType.Auth)
                {
                    // These bodies have no ver attribute on PidOptions; otherwise they match
                    // DigitalPersona's, except that test2 is "KU" in both branches.
                    xmlPara = "<PidOptions> <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" /> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /> </CustOpts> </PidOptions>";
                }
                else
                {
                    string strwadh = "2.1FYNNN";
                    xmlPara = "<PidOptions> <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" wadh=\"" + Utilities.GetSHA256(strwadh) + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /></CustOpts> </PidOptions>";
                }
                string uri = url + "/rd/capture";
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
                // CAPTURE is not a standard HTTP verb; HttpWebRequest sends it as given, with the
                // XML as the request body.
                request.Method = "CAPTURE";
                // Sends the current user's default credentials if the service asks for
                // authentication.
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                request.ContentType = "text/xml";
                // The writer must be closed before GetResponse, because closing flushes the XML
                // into the request stream; WriteLine also appends a line break after it.
                System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(request.GetRequestStream());
                requestWriter.WriteLine(xmlPara);
                requestWriter.Close();
                // GetResponse throws a WebException when there is no connection or the status is
                // an error; the catch below returns that as exception text.
                System.Net.WebResponse webResponse = request.GetResponse();
                System.IO.Stream s = webResponse.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(s);
                String xmlResponse = sr.ReadToEnd();
                // Closing the response frees its connection; the service allows only two at a time.
                webResponse.Close();
                if (xmlResponse != null)
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // A null resolver keeps the parser from fetching DTDs or external entities
                    // named in the reply.
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlResponse);
                    // Takes the first Resp element. If there is none, or it has no errCode
                    // attribute, this throws and the catch handles it; errInfo is read only when
                    // errCode is not "0".
                    System.Xml.XmlNode oNode = doc.GetElementsByTagName("Resp")[0];
                    string errCode = oNode.Attributes["errCode"].Value;
                    // Unlike the PidData-based classes, a missing errCode is not a success; only
                    // exactly "0" passes. The failure text has a space after "Error": code "7"
                    // with info "x" gives "Error !7(x)".
                    if (errCode != "0")
                    {
                        logger.Error("NextBiometrics Capture :  Error !" + oNode.Attributes["errCode"].Value + "(" + oNode.Attributes["errInfo"].Value + ")");
                        return "Error !" + oNode.Attributes["errCode"].Value + "(" + oNode.Attributes["errInfo"].Value + ")";
                    }
                    logger.Error("NextBiometrics Capture  : Capture Sucess ");
                }
                // Same success encoding as the other classes: the raw reply XML as UTF-8 bytes in
                // Base64.
                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(xmlResponse);
                return System.Convert.ToBase64String(plainTextBytes);

            }
            catch (Exception ex)
            {
                logger.Error("NextBiometrics Capture Exception: " + ex);
                return ex.ToString();
            }

        }
        /// <summary>
        /// Factory returning a fresh instance typed as the base class.
        /// </summary>
        public static Device GetDevice()
        {
            return new NextBiometrics();

        }

    }
    #endregion

    #region RDScanner
    /// <summary>
    /// Finds a ready capture service on the local machine and remembers where it is. It is not a
    /// Device, and one DiscoverRDService call fills DeviceName, SerialNumber, the static Sno and
    /// the returned record.
    /// </summary>
    public class RDScanner
    {
        #region Private Logger Instance
        private log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        #endregion
        /// <summary>
        /// Kept on the instance and reused for every port probe and the device-info read.
        /// </summary>
        private mantra.device.reg.aadhaar.framework.XMLUtils xmlUtils = new mantra.device.reg.aadhaar.framework.XMLUtils();
        private mantra.mfs100.reg.aadhaar.test.ServerInterface service = new mantra.mfs100.reg.aadhaar.test.ServerInterface();

        /// <summary>
        /// Set only by DiscoverRDService: a label when a ready service's info text matches one of
        /// the listed substrings, otherwise empty.
        /// </summary>
        public string DeviceName { get; internal set; }
        /// <summary>
        /// Static, so the most recent discovery in any instance replaces the serial number that
        /// every instance sees through Sno.
        /// </summary>
        private static string sno;
        /// <summary>
        /// Rebuilt on each discovery with one entry per port that answered without an ErrorMessage.
        /// </summary>
        private System.Collections.Generic.List<mantra.mfs100.reg.aadhaar.test.clsRDs> lstRds;
        /// <summary>
        /// Record of the last port that answered, and the value DiscoverRDService returns. It keeps
        /// what an earlier call left if no port answers in the current one, and is null if no port
        /// has ever answered.
        /// </summary>
        private mantra.mfs100.reg.aadhaar.test.clsRDs cls;
        /// <summary>
        /// With CAPTURE below, holds the paths from the most recent reply that listed them, so a
        /// port whose reply lacks one keeps the value from an earlier port.
        /// </summary>
        private string DEVICEINFO = "";
        private string CAPTURE = "";
        public string ServiceType = "";
        public string ENV = "PP";
        /// <summary>
        /// Copy of Sno, set only when device info has at least one parameter; unlike Sno, it is not
        /// cleared when none is found.
        /// </summary>
        public string SerialNumber = "";
        public static string Sno
        {
            get { return sno; }
            set { sno = value; }
        }

        /// <summary>
        /// Probes ports 11100 through 11120 in order and stops at the first ready service with a
        /// recognized name, then reads that service's device info for the serial number. It returns
        /// the record of the last port that answered, or a new record holding the exception text if
        /// the scan itself throws.
        /// </summary>
        public mantra.mfs100.reg.aadhaar.test.clsRDs DiscoverRDService()
        {

            lstRds = new System.Collections.Generic.List<mantra.mfs100.reg.aadhaar.test.clsRDs>();
            string readyStatus = "";
            string uri = "http://127.0.0.1:";
            string hostUri = "";
            try
            {
                // Covers 21 ports. Once readyStatus is "READY" the remaining passes do nothing,
                // and the i = 11120 assignments below also end the loop, since i++ then makes it
                // 11121.
                for (int i = 11100; i <= 11120; i++)
                {
                    if (readyStatus != "READY")
                    {
                        hostUri = uri + i.ToString();
                        try
                        {
                            string action = "RDSERVICE";
                            string ErrorMessage = "";
                            // Sends the RDSERVICE action to the bare host and port; a failure
                            // reported in ErrorMessage skips this port without logging.
                            string strResult = service.Get(hostUri, action, ref ErrorMessage, 30);
                            if (string.IsNullOrEmpty(ErrorMessage))
                            {
                                mantra.device.reg.aadhaar.framework.RDService rd = (mantra.device.reg.aadhaar.framework.RDService)xmlUtils.Deserialize(typeof(mantra.device.reg.aadhaar.framework.RDService), strResult);


                                // Goes through every interface entry; if an id appears more than
                                // once, the later path overwrites the earlier one.
                                for (int j = 0; j < rd.rdInterface.Count; j++)
                                {
                                    if (rd.rdInterface[j].id == "DEVICEINFO")
                                    {
                                        DEVICEINFO = rd.rdInterface[j].path;
                                    }
                                    if (rd.rdInterface[j].id == "CAPTURE")
                                    {
                                        CAPTURE = rd.rdInterface[j].path;
                                    }
                                    // A ready service with empty info is labeled "SyncByte", so it
                                    // then matches the SyncByte branch below. This sits inside the
                                    // loop, so it happens only if the service listed at least one
                                    // interface.
                                    if (rd.status == "READY" && rd.info == "")
                                    {
                                        rd.info = "SyncByte";
                                    }
                                }
                                // id is the position this record will have once added below, for
                                // example 0 for the first port that answers.
                                cls = new mantra.mfs100.reg.aadhaar.test.clsRDs()
                                {
                                    id = lstRds.Count,
                                    name = rd.info,
                                    status = rd.status,
                                    path = hostUri,
                                    capture = CAPTURE,
                                    deviceInfo = DEVICEINFO,
                                    xml = strResult
                                };

                                // Only a READY status with a name containing one of these
                                // substrings stops the scan. The first match in this order wins,
                                // so a name containing both "Mantra" and "Morpho" maps to Mantra;
                                // a ready service with an unknown name leaves DeviceName empty and
                                // the scan moves on.
                                if (rd.status == "READY")
                                {
                                    if (cls.name.Contains("Mantra"))
                                    {
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "Mantra";
                                    }
                                    else if (cls.name.Contains("Startek"))
                                    {
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "Startek";
                                    }
                                    else if (cls.name.Contains("Access"))
                                    {
                                        // A name containing "Access" gets the same DeviceName as
                                        // one containing "Startek".
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "Startek";
                                    }
                                    else if (cls.name.Contains("SecuGen"))
                                    {
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "SecuGen";
                                    }
                                    else if (cls.name.Contains("Morpho"))
                                    {
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "Morpho";
                                    }
                                    else if (cls.name.Contains("IDEMIA_L1_RDSERVICE"))
                                    {
                                        // This name maps to the same DeviceName as one containing
                                        // "Morpho".
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "Morpho";
                                    }
                                    else if (cls.name.Contains("Biomatiques"))
                                    {
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "Biomatiques";
                                    }else if (cls.name.Contains("Integra"))
                                    {
                                        // A name containing "Integra" maps to "DigitalPersona".
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "DigitalPersona";
                                    }
                                    else if (cls.name.Contains("SyncByte"))
                                    {
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "SyncByte";
                                    }
                                    else if (cls.name.Contains("NEXT Biometrics"))
                                    {
                                        i = 11120;
                                        readyStatus = rd.status;
                                        DeviceName = "NextBiometrics";
                                    }
                                    else
                                    {
                                        // Cleared so that an unknown or non-ready service leaves
                                        // no label behind from an earlier port.
                                        DeviceName = "";
                                    }
                                }
                                else
                                {
                                    DeviceName = "";
                                }
                                // Added whether or not it is ready, so the list holds every port
                                // that answered.
                                lstRds.Add(cls);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A port that answers with unreadable data is skipped like one that
                            // does not answer, and the scan goes on.
                            logger.Error("Discover RDService :" + ex);
                        }
                    }
                }
                // Both conditions must hold; answering ports with none ready fall to the else
                // branch, which returns the last record without reading device info.
                if (lstRds.Count > 0 && readyStatus == "READY")
                {
                    logger.Info("Discover RDService :Device Status : Intialized Sucessfully, Device Name: " + DeviceName + ",Device port :" + cls.path);
                    string Error = "";
                    string deviceInfoXml = service.Get(hostUri + cls.deviceInfo, "DEVICEINFO", ref Error, 30);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(deviceInfoXml);

                    // The serial number is the value attribute of the first child of the first
                    // additional_info element, whatever its name attribute says; with no such
                    // element, or no children, Sno is set to empty.
                    XmlNodeList additionalInfo = xmlDoc.GetElementsByTagName("additional_info");
                    if (additionalInfo.Count > 0)
                    {
                        XmlNodeList infoParams = additionalInfo[0].ChildNodes;
                        if (infoParams.Count > 0)
                        {
                            string name = infoParams[0].Attributes["name"].Value;
                            Sno = infoParams[0].Attributes["value"].Value;
                            SerialNumber = Sno;

                        }
                        else
                            Sno = "";

                    }
                    else
                        Sno = "";

                    return cls;
                }
                else
                {
                    // With no ready service, this returns the record of the last port that
                    // answered, or whatever cls already held if none answered.
                    return cls;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Discover RDService :" + ex);
                // On an unexpected failure the caller gets a new record whose status holds the
                // exception text instead of a service status such as "READY".
                return new mantra.mfs100.reg.aadhaar.test.clsRDs() { status = ex.ToString() };
            }
        }
    }
    #endregion

    #region SecuGen
    /// <summary>
    /// Same endpoint, checks and return rules as DigitalPersona; both of its bodies use the spaced
    /// PidOptions header.
    /// </summary>
    public class SecuGen : Device
    {
        #region Private Logger Instance
        private log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        #endregion
        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            mantra.mfs100.reg.aadhaar.test.ServerInterface service = new mantra.mfs100.reg.aadhaar.test.ServerInterface();
            mantra.device.reg.aadhaar.framework.XMLUtils xmlUtils = new mantra.device.reg.aadhaar.framework.XMLUtils();
            try
            {
                string xmlPara = "";
                // A name not in AuthType throws here, and the catch returns the exception text.
                AuthType authType = (AuthType)Enum.Parse(typeof(AuthType), Authmode);
                if (authType == AuthType.Auth)
                {
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"kU\" /></CustOpts> </PidOptions>";

                }
                else
                {
                    string strwadh = "2.1FYNNN";
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"1\" fType=\"2\" iCount=\"0\" pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\" wadh=\"" + Utilities.GetSHA256(strwadh) + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /></CustOpts> </PidOptions>";

                }
                string ErrorMessage = "";
                string ActionName = "CAPTURE";
                string strResult = service.Post(url + "/rd/capture", ActionName, xmlPara, ref ErrorMessage, 30);
                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    logger.Error("Secugen Capture :Error!.  " + ErrorMessage);
                    return "Error!.  " + ErrorMessage;
                }
                mantra.device.reg.aadhaar.framework.PidData pidData = (mantra.device.reg.aadhaar.framework.PidData)xmlUtils.Deserialize(typeof(mantra.device.reg.aadhaar.framework.PidData), strResult);

                if (pidData == null || pidData.resp == null)
                {
                    logger.Error("Secugen Capture :Error!.  Capture finger print Failed, Please Retry.");
                    return "Error!.  Capture finger print Failed, Please Retry.";
                }
                // A missing errCode passes; only a present code other than "0" is returned,
                // together with errInfo.
                if (pidData.resp.errCode != null)
                    if (pidData.resp.errCode != "0")
                    {
                        logger.Error("Secugen Capture : Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")");
                        return "Error!" + pidData.resp.errCode + " (" + pidData.resp.errInfo + ")";
                    }

                logger.Error("Secugen Capture : Capture Sucess");

                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(strResult);
                return System.Convert.ToBase64String(plainTextBytes);
            }
            catch (Exception ex)
            {
                logger.Error("Secugen Capture Exception :" + ex);
                return ex.ToString();
            }
            finally { }
        }
        /// <summary>
        /// Factory returning a fresh instance typed as the base class.
        /// </summary>
        public static Device GetDevice()
        {
            return new SecuGen();

        }


    }
    #endregion
    #region Biomatiques
    /// <summary>
    /// Its bodies set fCount to 0 and iCount to 1 with iType 0, unlike the other classes. It posts
    /// to url + "/BISPL/capture", and its failure messages speak of iris capture.
    /// </summary>
    public class Biomatiques : Device
    {
        #region Private Logger Instance
        private log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        #endregion
        public override string ScanBiometrics(string url, string ENV, string Authmode)
        {
            mantra.mfs100.reg.aadhaar.test.ServerInterface service = new mantra.mfs100.reg.aadhaar.test.ServerInterface();
            mantra.device.reg.aadhaar.framework.XMLUtils xmlUtils = new mantra.device.reg.aadhaar.framework.XMLUtils();
            try
            {
                AuthType authType = (AuthType)Enum.Parse(typeof(AuthType), Authmode);

                string xmlPara = "";
                if (authType == AuthType.Auth)
                {
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"0\" fType=\"2\" iCount=\"1\" iType=\"0\"  pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"kU\" /></CustOpts> </PidOptions>";

                }
                else
                {
                    // The fixed wadh source string differs from the other classes, and this body
                    // also sends posh="0".
                    string strwadh = "2.1IYNNN";
                    xmlPara = "<PidOptions  ver=\"1.0\" > <Opts fCount=\"0\" fType=\"2\" iCount=\"1\" iType=\"0\"  pCount=\"0\" format=\"0\" pidVer=\"2.0\" timeout=\"20000\" otp=\"\" env=\"" + ENV + "\"  wadh=\"" + Utilities.GetSHA256(strwadh) + "\" posh=\"0\"/> <Demo></Demo> <CustOpts> <Param name=\"test2\" value=\"KU\" /></CustOpts> </PidOptions>";

                }
                string ErrorMessage = "";
                string ActionName = "CAPTURE";
                // The path segment "/BISPL" replaces the "/rd" segment used by the DigitalPersona,
                // Mantra, SecuGen and NextBiometrics endpoints.
                string strResult = service.Post(url + "/BISPL/capture", ActionName, xmlPara, ref ErrorMessage, 30);
                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    logger.Error("Biomatiques Capture :" + ErrorMessage);
                    return "Error!. " + ErrorMessage;
                }
                mantra.device.reg.aadhaar.framework.PidData pidData = (mantra.device.reg.aadhaar.framework.PidData)xmlUtils.Deserialize(typeof(mantra.device.reg.aadhaar.framework.PidData), strResult);

                if (pidData == null || pidData.resp == null)
                {
                    logger.Error("Biomatiques Capture :Error!. IRIS Capture Failed, Please Retry.");
                    return "Error!. IRIS Capture Failed, Please Retry.";
                }
                // A code other than "0" returns the code with a fixed retry message; errInfo is
                // left out, unlike the other classes.
                if (pidData.resp.errCode != null)
                    if (pidData.resp.errCode != "0")
                    {
                        logger.Error("Biomatiques Capture :Error!" + pidData.resp.errCode + ",IRIS Capture Failed, Please Retry");
                        return "Error!" + pidData.resp.errCode + ",IRIS Capture Failed, Please Retry";

                    }
                logger.Info("Biomatiques Capture : Capture Sucess");
                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(strResult);
                return System.Convert.ToBase64String(plainTextBytes);
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Error level and returned as their full text, as in the
                // other classes.
                logger.Error("Biomatiques Capture Exception :" + ex);
                return ex.ToString();


            }
            finally { }
        }
        /// <summary>
        /// Factory returning a fresh instance typed as the base class.
        /// </summary>
        public static Device GetDevice()
        {
            return new Biomatiques();

        }
    }
    #endregion

}
