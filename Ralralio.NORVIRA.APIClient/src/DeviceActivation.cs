/*
 * Builds a SynAuth XML request from SDeviceActivationinputs, with no authmode choice, and returns
 * it as URL-encoded Base64 of the UTF-8 text. Values are escaped by XmlValue, and the string is
 * parsed to confirm it is well formed. The re-serialized InnerXml is what gets logged and encoded.
 * Null input yields an empty string, and any exception yields its text.
 */
using System;
using log4net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Web;

namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    /// Class Name   :DeviceActivation
    /// Description  : device activation
    /// </summary>
    public class DeviceActivation
    {
        public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");

        /// <summary>
        /// Escapes XML special characters. Null stays null and becomes an empty attribute or
        /// element value after concatenation.
        /// </summary>
        private static string XmlValue(object value)
        {
            return value == null ? null : System.Security.SecurityElement.Escape(value.ToString());
        }

        /// <summary>
        /// Description : creat the xml from the details that are given as input
        /// </summary>
        public static string GenerateRequest(SDeviceActivationinputs reqinputs)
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
                    XmlDocument xDoc = new XmlDocument();
                    // A parse failure lands in the catch block, so the caller gets the exception
                    // text instead of a request.
                    xDoc.LoadXml(strbuild.ToString());
                    byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(xDoc.InnerXml);
                    string str = Convert.ToBase64String(Bytes);
                    logger.Debug("DeviceActivation Request: " + xDoc.InnerXml);

                    // The System.Web prefix is needed because an unqualified HttpUtility here
                    // means this namespace's own class. The Base64 characters +, / and = come out
                    // percent-encoded.
                    return System.Web.HttpUtility.UrlEncode(str);
                }
                else
                {
                    return "";
                }

            }
            catch (Exception Ex)
            {
                logger.Error("DeviceActivation Exception: " + Ex);
                // The exception's ToString output, including its stack trace, is returned as the
                // result string.
                return Ex + "";
            }
        }

    }
}
