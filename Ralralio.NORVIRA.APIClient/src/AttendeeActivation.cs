/*
 * Builds the XML request body for attendee activation from SDeviceActivationinputs, choosing a
 * SynAuth or SynKyc root from the authmode integer. Every input value goes through XmlValue before
 * it is spliced into the markup. The finished string is then parsed by XmlDocument, so malformed
 * markup fails inside the try block. GenerateRequest returns the parsed XML as UTF-8 Base64 that
 * is then URL-encoded, while GenerateRequestAES returns the parsed XML text as it is. Both methods
 * return an empty string for null input and the exception text on failure.
 */
using System;
using log4net;
using System.Text;
using System.Xml;

using System.Web;
using System.Net.NetworkInformation;


namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    ///  Class Name: AttendeeActivation
    ///  Description: Request XML generation for AttendeeActivation
    /// </summary>
    public class AttendeeActivation
    {
        /// <summary>
        /// Shared log named ErrorLog; request XML is written at Debug level and exceptions at Error
        /// level.
        /// </summary>
        public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");

        /// <summary>
        /// Escapes &amp;, &lt;, &gt;, " and ' into entities so a value cannot close an attribute or
        /// element early; for example a&amp;b becomes a&amp;amp;b. A null value gives null, which
        /// string concatenation treats as empty, so a missing field produces attr="".
        /// </summary>
        private static string XmlValue(object value)
        {
            return value == null ? null : System.Security.SecurityElement.Escape(value.ToString());
        }

        /// <summary>
        /// Des : creat the xml from the details that are given as input
        /// </summary>
        public static string GenerateRequest(SDeviceActivationinputs reqinputs, int authmode)
        {
            try
            {
                // The cast accepts any int. Only 1 selects SynAuth, so 2, 0 or any other value
                // falls through to the SynKyc branch.
                Authtype authType = (Authtype)authmode;

                if (reqinputs != null)
                {
                    StringBuilder strbuild = new StringBuilder();
                    if (authType == Authtype.auth)
                    {
                        // Attributes are written in a fixed order. The extra spaces before devsrno
                        // and udc do not survive, because the parsed document is written back out
                        // through InnerXml, which separates attributes with single spaces.
                        strbuild.Append("<SynAuth attid=\"" + XmlValue(reqinputs.attid) + "\" locid=\"" + XmlValue(reqinputs.locid) + "\" lat=\"" + XmlValue(reqinputs.lat) + "\" lon=\"" + XmlValue(reqinputs.lon) + "\" devmacid=\"" + XmlValue(reqinputs.devmacid) + "\" devid=\"" + XmlValue(reqinputs.devid) + "\"   devsrno=\"" + XmlValue(reqinputs.devsrno) + "\" rc=\"" + XmlValue(reqinputs.rc) + "\" shrc=\"" + XmlValue(reqinputs.shrc) + "\" ver=\"" + XmlValue(reqinputs.ver) + "\" sertype=\"" + XmlValue(reqinputs.sertype) + "\" env=\"" + XmlValue(reqinputs.env) + "\" >");
                        strbuild.Append("<Meta dc=\"" + XmlValue(reqinputs.dc) + "\" rdsId=\"" + XmlValue(reqinputs.rdsId) + "\" rdsVer=\"" + XmlValue(reqinputs.rdsVer) + "\" dpId=\"" + XmlValue(reqinputs.dpId) + "\"   udc=\"" + XmlValue(reqinputs.udc) + "\" mi=\"" + XmlValue(reqinputs.mi) + "\" mc=\"" + XmlValue(reqinputs.mc) + "\"/>");
                        strbuild.Append("<Skey ci=\"" + XmlValue(reqinputs.ci) + "\">" + XmlValue(reqinputs.skey) + "</Skey>");
                        strbuild.Append("<Data type=\"X\">" + XmlValue(reqinputs.data) + "</Data>");
                        strbuild.Append("<Hmac>" + XmlValue(reqinputs.hmac) + "</Hmac>");
                        strbuild.Append("</SynAuth>");
                        XmlDocument xDoc = new System.Xml.XmlDocument();
                        // Parsing checks that the markup is well formed; an XmlException here is
                        // caught below, and its text is returned instead of a request.
                        xDoc.LoadXml(strbuild.ToString());
                        byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(xDoc.InnerXml);
                        // Base64 output can contain +, / and =, which the URL-encoding step turns
                        // into percent escapes; for example PA== becomes PA%3d%3d.
                        string str = Convert.ToBase64String(Bytes);
                        logger.Debug("AttendeeActivation Request: " + xDoc.InnerXml);
                        // Fully qualified because this namespace has its own HttpUtility class,
                        // which an unqualified name would resolve to.
                        return System.Web.HttpUtility.UrlEncode(str);

                    }
                    else
                    {
                        // Same layout as the SynAuth branch except for the root name and the fixed
                        // lr="N" and pfr="N" attributes placed after ver.
                        strbuild.Append("<SynKyc attid=\"" + XmlValue(reqinputs.attid) + "\" locid=\"" + XmlValue(reqinputs.locid) + "\" lat=\"" + XmlValue(reqinputs.lat) + "\" lon=\"" + XmlValue(reqinputs.lon) + "\" devmacid=\"" + XmlValue(reqinputs.devmacid) + "\" devid=\"" + XmlValue(reqinputs.devid) + "\"   devsrno=\"" + XmlValue(reqinputs.devsrno) + "\" rc=\"" + XmlValue(reqinputs.rc) + "\" shrc=\"" + XmlValue(reqinputs.shrc) + "\" ver=\"" + XmlValue(reqinputs.ver) + "\"  lr=\"N\" pfr=\"N\" sertype=\"" + XmlValue(reqinputs.sertype) + "\" env=\"" + XmlValue(reqinputs.env) + "\" >");
                        strbuild.Append("<Meta dc=\"" + XmlValue(reqinputs.dc) + "\" rdsId=\"" + XmlValue(reqinputs.rdsId) + "\" rdsVer=\"" + XmlValue(reqinputs.rdsVer) + "\" dpId=\"" + XmlValue(reqinputs.dpId) + "\"   udc=\"" + XmlValue(reqinputs.udc) + "\" mi=\"" + XmlValue(reqinputs.mi) + "\" mc=\"" + XmlValue(reqinputs.mc) + "\"/>");
                        strbuild.Append("<Skey ci=\"" + XmlValue(reqinputs.ci) + "\">" + XmlValue(reqinputs.skey) + "</Skey>");
                        strbuild.Append("<Data type=\"X\">" + XmlValue(reqinputs.data) + "</Data>");
                        strbuild.Append("<Hmac>" + XmlValue(reqinputs.hmac) + "</Hmac>");
                        strbuild.Append("</SynKyc>");
                        XmlDocument xDoc = new System.Xml.XmlDocument();
                        xDoc.LoadXml(strbuild.ToString());
                        byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(xDoc.InnerXml);
                        string str = Convert.ToBase64String(Bytes);
                        logger.Debug("AttendeeActivation Request: " + xDoc.InnerXml);
                        return System.Web.HttpUtility.UrlEncode(str);

                    }

                }
                else
                {
                    // Null input gives an empty string rather than an exception.
                    return "";
                }

            }
            catch (Exception Ex)
            {
                logger.Error("AttendeeActivation Exception" + Ex);
                // Concatenating with an empty string calls the exception's ToString, so the caller
                // receives the type, message and stack trace as its result string.
                return Ex + "";
            }
        }

        /// <summary>
        /// Builds the same XML as GenerateRequest but returns the parsed text directly, with no
        /// Base64, no URL encoding and no Debug log of the request.
        /// </summary>
        public static string GenerateRequestAES(SDeviceActivationinputs reqinputs, int authmode)
        {
            try
            {
                Authtype authType = (Authtype)authmode;

                if (reqinputs != null)
                {
                    StringBuilder strbuild = new StringBuilder();
                    if (authType == Authtype.auth)
                    {
                        strbuild.Append("<SynAuth attid=\"" + XmlValue(reqinputs.attid) + "\" locid=\"" + XmlValue(reqinputs.locid) + "\" lat=\"" + XmlValue(reqinputs.lat) + "\" lon=\"" + XmlValue(reqinputs.lon) + "\" devmacid=\"" + XmlValue(reqinputs.devmacid) + "\" devid=\"" + XmlValue(reqinputs.devid) + "\"   devsrno=\"" + XmlValue(reqinputs.devsrno) + "\" rc=\"" + XmlValue(reqinputs.rc) + "\" shrc=\"" + XmlValue(reqinputs.shrc) + "\" ver=\"" + XmlValue(reqinputs.ver) + "\" sertype=\"" + XmlValue(reqinputs.sertype) + "\" env=\"" + XmlValue(reqinputs.env) + "\" >");
                        strbuild.Append("<Meta dc=\"" + XmlValue(reqinputs.dc) + "\" rdsId=\"" + XmlValue(reqinputs.rdsId) + "\" rdsVer=\"" + XmlValue(reqinputs.rdsVer) + "\" dpId=\"" + XmlValue(reqinputs.dpId) + "\"   udc=\"" + XmlValue(reqinputs.udc) + "\" mi=\"" + XmlValue(reqinputs.mi) + "\" mc=\"" + XmlValue(reqinputs.mc) + "\"/>");
                        strbuild.Append("<Skey ci=\"" + XmlValue(reqinputs.ci) + "\">" + XmlValue(reqinputs.skey) + "</Skey>");
                        strbuild.Append("<Data type=\"X\">" + XmlValue(reqinputs.data) + "</Data>");
                        strbuild.Append("<Hmac>" + XmlValue(reqinputs.hmac) + "</Hmac>");
                        strbuild.Append("</SynAuth>");
                        XmlDocument xDoc = new System.Xml.XmlDocument();
                        xDoc.LoadXml(strbuild.ToString());

                        // InnerXml is the re-serialized document, not the built string, so the
                        // spacing between attributes is normalized.
                        return xDoc.InnerXml;

                    }
                    else
                    {
                        // The lr and pfr attributes are fixed at N here as well, matching the
                        // SynKyc branch of GenerateRequest.
                        strbuild.Append("<SynKyc attid=\"" + XmlValue(reqinputs.attid) + "\" locid=\"" + XmlValue(reqinputs.locid) + "\" lat=\"" + XmlValue(reqinputs.lat) + "\" lon=\"" + XmlValue(reqinputs.lon) + "\" devmacid=\"" + XmlValue(reqinputs.devmacid) + "\" devid=\"" + XmlValue(reqinputs.devid) + "\"   devsrno=\"" + XmlValue(reqinputs.devsrno) + "\" rc=\"" + XmlValue(reqinputs.rc) + "\" shrc=\"" + XmlValue(reqinputs.shrc) + "\" ver=\"" + XmlValue(reqinputs.ver) + "\"  lr=\"N\" pfr=\"N\" sertype=\"" + XmlValue(reqinputs.sertype) + "\" env=\"" + XmlValue(reqinputs.env) + "\" >");
                        strbuild.Append("<Meta dc=\"" + XmlValue(reqinputs.dc) + "\" rdsId=\"" + XmlValue(reqinputs.rdsId) + "\" rdsVer=\"" + XmlValue(reqinputs.rdsVer) + "\" dpId=\"" + XmlValue(reqinputs.dpId) + "\"   udc=\"" + XmlValue(reqinputs.udc) + "\" mi=\"" + XmlValue(reqinputs.mi) + "\" mc=\"" + XmlValue(reqinputs.mc) + "\"/>");
                        strbuild.Append("<Skey ci=\"" + XmlValue(reqinputs.ci) + "\">" + XmlValue(reqinputs.skey) + "</Skey>");
                        strbuild.Append("<Data type=\"X\">" + XmlValue(reqinputs.data) + "</Data>");
                        strbuild.Append("<Hmac>" + XmlValue(reqinputs.hmac) + "</Hmac>");
                        strbuild.Append("</SynKyc>");
                        XmlDocument xDoc = new System.Xml.XmlDocument();
                        xDoc.LoadXml(strbuild.ToString());

                        return xDoc.InnerXml;


                    }

                }
                else
                {
                    return "";
                }

            }
            catch (Exception Ex)
            {
                logger.Error("AttendeeActivation Exception" + Ex);
                return Ex + "";
            }
        }
    }
}
