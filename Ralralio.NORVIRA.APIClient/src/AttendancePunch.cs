/*
 * Holds the input property bags for several device and attendee operations, and builds a SynAuth
 * XML request from attendance-punch inputs. Each value is XML-escaped and concatenated into the
 * markup. The markup is then parsed with XmlDocument, so malformed output fails before it is
 * returned. GenerateRequest returns the re-serialized XML as Base64 and URL-encodes it, while
 * GenerateRequestAES returns the XML text unchanged. Neither method throws: on null input both
 * return an empty string, and on any exception both log it and return the exception's text.
 */
using System;
using System.Linq;
using System.Security;
using System.Text;
using System.Web;
using System.Xml;

namespace Ralralio.NORVIRA.APIClient
{
    public class SDeviceOnBoardinputs
    {
        
        public string dac { get; set; }
        public string devmacid { get; set; }
        public string devmake { get; set; }
        public string devtype { get; set; }
        public string devmodel { get; set; }
        public string scnrid { get; set; }
        public string lat { get; set; }
        public string lon { get; set; }
        public string appver { get; set; }
        public string serialnumber { get; set; }
        public string deviceCode { get; set; }
    }
    /// <summary>
    /// The request builders below read only some of these properties; lr, pfr, SATYPE, AuthType and
    /// Consent are not written into the XML they produce.
    /// </summary>
    public class SDeviceActivationinputs
    {
        public string attid { get; set; }
        public string locid { get; set; }
        public string lat { get; set; }
        public string lon { get; set; }
        public string devmacid { get; set; }
        public string devid { get; set; }
        public string devsrno { get; set; }
        public string rc { get; set; }
        public string shrc { get; set; }
        public string lr { get; set; }
        public string pfr { get; set; }
        public string ver { get; set; }
        public string sertype { get; set; }
        public string env { get; set; }
        public int SATYPE { get; set; }
        public string AuthType { get; set; }

        public string skey { get; set; }
        public string ci { get; set; }
        public string hmac { get; set; }
        public string data { get; set; }
        public string dc { get; set; }
        public string mc { get; set; }
        public string mi { get; set; }
        public string dpId { get; set; }
        public string rdsId { get; set; }
        public string rdsVer { get; set; }
        public string udc { get; set; }

        public string Consent { get; set; }
    }

    /// <summary>
    /// Adds no members, so every activation field set on it reaches the same XML that both builders
    /// write.
    /// </summary>
    public class SAttendancePunchinputs : SDeviceActivationinputs
    {
    }

    public class SNodalOfficerAuthinputs : SDeviceActivationinputs
    {
    }

    public class SAttendeeActivationinputs : SDeviceActivationinputs
    {
    }
    public class SRegisterAttendeeinputs
    {
        public string locid { get; set; }
        public string devmacid { get; set; }
        public string attcode { get; set; }
        public string uid { get; set; }
        public string attname { get; set; }
        public string mobileno { get; set; }
        public string email { get; set; }
    }

    public class AttendancePunch
    {
        /// <summary>
        /// Both builders share this static logger and send both debug and error messages to it.
        /// </summary>
        public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");

        /// <summary>
        /// SecurityElement.Escape turns &lt;, &gt;, &amp;, " and ' into entities, so a value cannot
        /// end its attribute early or add elements; a"b becomes a&amp;quot;b. Null stays null, and
        /// concatenating null adds nothing, so an unset field becomes an empty attribute such as
        /// lat="".
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : SecurityElement.Escape(value);
        }
       
        /// <summary>
        /// Produces the URL-safe Base64 form of the SynAuth XML; a null argument yields "" rather
        /// than an error.
        /// </summary>
        public static string GenerateRequest(SAttendancePunchinputs reqinputs)
        {
            try
            {
                if (reqinputs != null)
                {
                    StringBuilder attSBbld = new StringBuilder();
                    attSBbld.Append("<SynAuth attid=\"" + Esc(reqinputs.attid) + "\" locid=\"" + Esc(reqinputs.locid) + "\" lat=\"" + Esc(reqinputs.lat) + "\" lon=\"" + Esc(reqinputs.lon) + "\" devmacid=\"" + Esc(reqinputs.devmacid) + "\" devid=\"" + Esc(reqinputs.devid) + "\"   devsrno=\"" + Esc(reqinputs.devsrno) + "\" rc=\"" + Esc(reqinputs.rc) + "\" shrc=\"" + Esc(reqinputs.shrc) + "\" ver=\"" + Esc(reqinputs.ver) + "\" sertype=\"" + Esc(reqinputs.sertype) + "\" env=\"" + Esc(reqinputs.env) + "\" >");
                    attSBbld.Append("<Meta dc=\""+Esc(reqinputs.dc)+"\" rdsId=\""+Esc(reqinputs.rdsId)+"\" rdsVer=\""+Esc(reqinputs.rdsVer)+"\" dpId=\""+Esc(reqinputs.dpId)+"\"   udc=\""+Esc(reqinputs.udc)+"\" mi=\""+Esc(reqinputs.mi)+"\" mc=\""+Esc(reqinputs.mc)+"\"/>");
                    attSBbld.Append("<Skey ci=\"" + Esc(reqinputs.ci) + "\">" + Esc(reqinputs.skey) + "</Skey>");
                    attSBbld.Append("<Data type=\"X\">" + Esc(reqinputs.data) + "</Data>");
                    attSBbld.Append("<Hmac>" + Esc(reqinputs.hmac) + "</Hmac>");
                    attSBbld.Append("</SynAuth>");
                    // LoadXml throws XmlException if the assembled markup is not well-formed,
                    // which sends control to the catch block. InnerXml then re-serializes the
                    // document, so the extra spaces before devsrno and udc collapse to single
                    // ones.
                    var document = new XmlDocument();
                    document.LoadXml(attSBbld.ToString());
                    // Base64 of the UTF-8 bytes can contain +, / and =, which UrlEncode then
                    // rewrites as %2b, %2f and %3d so the text can travel in a URL or form field.
                    byte[] attPlainTextBytes = Encoding.UTF8.GetBytes(document.InnerXml);
                    string attBase64Text = Convert.ToBase64String(attPlainTextBytes);
                    // Logs the parsed XML before encoding, which is the readable form of what was
                    // sent.
                    logger.Debug("AttendancePunch Request: " + document.InnerXml);
                    return System.Web.HttpUtility.UrlEncode(attBase64Text);  
                }
                else
                {
                    return "";
                }
               
            }
            catch (Exception ex)
            {
                // Callers receive the exception's ToString text as the return value, so a
                // non-empty result is not by itself proof of success.
                logger.Error("AttendancePunch Exception: " + ex);
                return Convert.ToString(ex);
            }
        }
        /// <summary>
        /// Builds the same markup and runs the same well-formedness check as GenerateRequest, but
        /// does no Base64 or URL encoding and no debug logging. It returns the normalized XML text
        /// directly.
        /// </summary>
        public static string GenerateRequestAES(SAttendancePunchinputs reqinputs)
        {
            try
            {
                if (reqinputs != null)
                {
                    StringBuilder attSBbld = new StringBuilder();
                    attSBbld.Append("<SynAuth attid=\"" + Esc(reqinputs.attid) + "\" locid=\"" + Esc(reqinputs.locid) + "\" lat=\"" + Esc(reqinputs.lat) + "\" lon=\"" + Esc(reqinputs.lon) + "\" devmacid=\"" + Esc(reqinputs.devmacid) + "\" devid=\"" + Esc(reqinputs.devid) + "\"   devsrno=\"" + Esc(reqinputs.devsrno) + "\" rc=\"" + Esc(reqinputs.rc) + "\" shrc=\"" + Esc(reqinputs.shrc) + "\" ver=\"" + Esc(reqinputs.ver) + "\" sertype=\"" + Esc(reqinputs.sertype) + "\" env=\"" + Esc(reqinputs.env) + "\" >");
                    attSBbld.Append("<Meta dc=\"" + Esc(reqinputs.dc) + "\" rdsId=\"" + Esc(reqinputs.rdsId) + "\" rdsVer=\"" + Esc(reqinputs.rdsVer) + "\" dpId=\"" + Esc(reqinputs.dpId) + "\"   udc=\"" + Esc(reqinputs.udc) + "\" mi=\"" + Esc(reqinputs.mi) + "\" mc=\"" + Esc(reqinputs.mc) + "\"/>");
                    attSBbld.Append("<Skey ci=\"" + Esc(reqinputs.ci) + "\">" + Esc(reqinputs.skey) + "</Skey>");
                    attSBbld.Append("<Data type=\"X\">" + Esc(reqinputs.data) + "</Data>");
                    attSBbld.Append("<Hmac>" + Esc(reqinputs.hmac) + "</Hmac>");
                    attSBbld.Append("</SynAuth>");
                    var document = new XmlDocument();
                    document.LoadXml(attSBbld.ToString());                  
                    return document.InnerXml;
                   
                }
                else
                {
                    return "";
                }

            }
            catch (Exception ex)
            {
                // Uses the same error handling as GenerateRequest: the exception is logged and its
                // text is returned in place of XML.
                logger.Error("AttendancePunch Exception: " + ex);
                return Convert.ToString(ex);
            }
        }
    }
}
