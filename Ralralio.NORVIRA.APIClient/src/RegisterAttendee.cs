using System;
using log4net;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Web;

namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    ///  Class Name: RegisterAttendee
    ///  Description: Request JSON generation for RegisterAttendee
    /// </summary>
    public class RegisterAttendee
    {
       public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        /// <summary>
        /// Des :  creat the json from the details that are given as input
        /// </summary>
        public static string GenerateRequest(SRegisterAttendeeinputs reqinputs)
        {
            try
            {
                if (reqinputs != null)
                {
                    // The request is serialized once for the debug log and again for the return
                    // value, which produces two identical strings.
                    logger.Debug("RegisterAttendee Request: " + JsonConvert.SerializeObject(reqinputs));
                    return JsonConvert.SerializeObject(reqinputs);
                }
                else
                {
                    // A null input gives an empty string and not the JSON "null".
                    return "";
                }

            }
            catch (Exception Ex)
            {
                logger.Error("RegisterAttendee Exception : " + Ex);
                return Ex + "";
            }
        }
    }
}
