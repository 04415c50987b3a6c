/*
 * Builds a SynAuth XML request from SNodalOfficerAuthinputs, using the same element and attribute
 * layout as DeviceActivation. Each value is escaped with XmlValue, and the markup is parsed by
 * XmlDocument. The re-serialized InnerXml is logged, encoded as UTF-8 Base64 and then URL-encoded.
 * Null input returns an empty string, and any exception returns its text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Xml;


namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    ///  Class Name: NodalOfficerAuthentication
    ///  Description: Request XML generation for NodalOfficerAuthentication
    /// </summary>
    public class NodalOfficerAuthentication
    {
        public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");

        /// <summary>
        /// Turns a value into escaped text so &amp;, &lt;, &gt;, " and ' cannot break the markup.
        /// Null is kept as null, which concatenation then writes as nothing.
        /// </summary>
        private static string XmlValue(object value)
        {
            return value == null ? null : System.Security.SecurityElement.Escape(value.ToString());
        }

        /// <summary>
        /// Des :  creat the xml from the details that are given as input
        /// </summary>
        public static string GenerateRequest(SNodalOfficerAuthinputs reqinputs)
        {
            try
            {
                if (reqinputs != null)
                {
                    StringBuilder strbuild = new StringBuilder();
                    strbuild.Append("<SynAuth attid=\"" + XmlValue(reqinputs.attid) + "\" locid=\"" + XmlValue(reqinputs.locid) + "\" lat=\"" + XmlValue(reqinputs.lat) + "\" lon=\"" + XmlValue(reqinputs.lon) + "\" devmacid=\"" + XmlValue(reqinputs.devmacid) + "\" devid=\"" + XmlValue(reqinputs.devid) + "\"   devsrno=\"" + XmlValue(reqinputs.devsrno) + "\" rc=\"" + XmlValue(reqinputs.rc) + "\" shrc=\"" + XmlValue(reqinputs.shrc) + "\" ver=\"" + XmlValue(reqinputs.ver) + "\" sertype=\"" + XmlValue(reqinputs.sertype) + "\" env=\"" + XmlValue(reqinputs.env) + "\" >");
                    strbuild.Append("<Meta dc=\"" + XmlValue(reqinputs.dc) + "\" rdsId=\"" + XmlValue(reqinputs.rdsId) + "\" rdsVer=\"" + XmlValue(reqinputs.rdsVer) + "\" dpId=\"" + XmlValue(reqinputs.dpId) + "\"   udc=\"" + XmlValue(reqinputs.udc) + "\" mi=\"" + XmlValue(reqinputs.mi) + "\" mc=\"" + XmlValue(reqinputs.mc) + "\"/>");
                    strbuild.Append("<Skey ci=\"" + XmlValue(reqinputs.ci) + "\">" + XmlValue(reqinputs.skey) + "</Skey>");
                    strbuild.Append("<Data type=\"X\">" + XmlValue(reqinputs.data) + "</Data>");
                    strbuild.Append("<Hmac>" + XmlValue(reqinputs.hmac) + "</Hmac>");
                    strbuild.Append("</SynAuth>");
                    XmlDocument xDoc = new System.Xml.XmlDocument();
                    // Malformed markup throws here and is caught below, so the caller receives
                    // exception text in place of a request.
                    xDoc.LoadXml(strbuild.ToString());
                    byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(xDoc.InnerXml);
                    string str = Convert.ToBase64String(Bytes);
                    logger.Debug("NodalOfficerAuthentication Request: " + xDoc.InnerXml);
                    // Qualified with System.Web because this namespace defines its own HttpUtility
                    // class. URL encoding turns the Base64 characters +, / and = into percent
                    // escapes.
                    return System.Web.HttpUtility.UrlEncode(str);

                }
                else
                {
                    return "";
                }

            }
            catch (Exception Ex)
            {
                logger.Error("NodalOfficerAuthentication Exception : " + Ex);
                // Returns the exception's ToString output, so failures come back through the same
                // string result as requests.
                return Ex + "";
            }
        }
    }
}
