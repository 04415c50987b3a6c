/*
 * Sends HTTP requests with HttpWebRequest and returns the response body as a string, reporting
 * failure through the ref error parameter instead of throwing. error starts as "Not Executed",
 * becomes "" once the body is read, and holds the exception's ToString() if anything fails, so
 * callers must test error rather than the returned text. Get first turns on lenient header parsing
 * through SetUseUnsafeHeaderParsing; Post writes the xml body and sets TLS 1.2 for the whole
 * process.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Configuration;
using System.Reflection;

namespace mantra.mfs100.reg.aadhaar.test
{
    public class ServerInterface
    {
        public String Get(string url, string verb, ref string error, int timeout = 30)
        {
            String xml = "";
            error = "Not Executed";
            try
            {
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.Method = verb;
                webReq.ContentType = "text/xml";
                // The flag lives in a shared internal settings object, so it stays on for later
                // requests made anywhere in this process.
                SetUseUnsafeHeaderParsing(true);

                using (StreamWriter swt = new StreamWriter(webReq.GetRequestStream()))
                {
                }

                //Get the response
                using (StreamReader sr = new StreamReader(webReq.GetResponse().GetResponseStream()))
                {
                    xml = sr.ReadToEnd();
                    error = "";
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return xml;
            }

            return xml;
        }

        public String Post(string url, string verb, string xml, ref string error, int timeout = 30)
        {
            String resp = "";
            error = "Not Executed";
            try
            {
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.Method = verb;
                webReq.ContentType = "text/xml";
                // ServicePointManager is process-wide, so every later connection the process opens
                // also uses TLS 1.2 only.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                //Write the request
                using (StreamWriter swt = new StreamWriter(webReq.GetRequestStream()))
                {
                    swt.Write(xml);
                }

                //Get the response
                using (StreamReader sr = new StreamReader(webReq.GetResponse().GetResponseStream()))
                {
                    resp = sr.ReadToEnd();
                    error = "";
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return resp;
            }

            return resp;
        }

        /// <summary>
        /// Reaches the non-public settings object behind System.Net configuration by reflection and
        /// sets its useUnsafeHeaderParsing field; returns false at the first lookup that finds
        /// nothing, true once the value is set.
        /// </summary>
        public static bool SetUseUnsafeHeaderParsing(bool b)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(SettingsSection));
            if (assembly == null)
                return false;

            Type type = assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
            if (type == null)
                return false;

            // InvokeMember reads the static non-public Section property, with no target object and
            // no arguments.
            object obj = type.InvokeMember("Section",
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty,
                null, null, new object[] { });
            if (obj == null)
                return false;

            FieldInfo fieldInfo = type.GetField("useUnsafeHeaderParsing", System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance);
            if (fieldInfo == null)
                return false;

            fieldInfo.SetValue(obj, b);
            return true;
        }
    }
}
