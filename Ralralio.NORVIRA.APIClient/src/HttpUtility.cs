using log4net;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;


namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    ///  Class Name: HttpUtility
    ///  Description: Execution of the request and getting response 
    /// </summary>
    public class HttpUtility
    {
        public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");

        public static string SendRequest(string requestxml, string URL, ProxySettings proxy)
        {
            try
            {
                // This sets the protocol for the whole process, so every later ServicePointManager
                // connection in the application is limited to TLS 1.2, not only this request.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                HttpWebRequest wReq = (HttpWebRequest)HttpWebRequest.Create(URL);
                // ProxyMode 2 uses the configured proxy with credentials, and 0 uses the system
                // default proxy. Any other value leaves the request's own default proxy setting in
                // place.
                if (proxy.ProxyMode == 2)
                {
                    WebProxy httpWebProxy = new WebProxy(proxy.IPAddress + ":" + proxy.Port);
                    httpWebProxy.Credentials = new NetworkCredential(proxy.UserID, proxy.Password);
                    wReq.Proxy = httpWebProxy;
                }
                else if (proxy.ProxyMode == 0)
                {
                    wReq.Proxy = WebProxy.GetDefaultProxy();
                }
                // UTF-8, as the header says, so non-ASCII text in raw XML or JSON is sent as it is.
                byte[] data = System.Text.Encoding.UTF8.GetBytes(requestxml);
                wReq.Method = "POST";
                wReq.ContentType = "application/json;charset=utf-8";
                // ContentLength must equal the bytes written, so it is taken from the encoded
                // array and not from the string length.
                wReq.ContentLength = data.Length;
                using (Stream stream = wReq.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                // Closing the response frees its connection; the host allows only two at a time.
                using (HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse())
                using (StreamReader sr = new StreamReader(wResp.GetResponseStream(), System.Text.Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception exp)
            {
                logger.Error("HttpUtility Exception:" + exp);
                // A non-success status still carries the server's reply, which is returned (and
                // its connection freed). A network error has no reply, so its text is returned
                // in place of the response body.
                WebResponse errorResponse = (exp as WebException)?.Response;
                if (errorResponse != null)
                {
                    using (errorResponse)
                    using (StreamReader sr = new StreamReader(errorResponse.GetResponseStream(), System.Text.Encoding.UTF8))
                    {
                        return sr.ReadToEnd();
                    }
                }
                return exp + "";
            }
            finally
            {
            }



        }
    }
}
