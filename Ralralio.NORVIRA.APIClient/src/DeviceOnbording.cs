using Newtonsoft.Json;
using System;

namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    ///  Class Name: DeviceOnbording
    ///  Description: Request JSON generation for DeviceOnbording
    /// </summary>
    public class DeviceOnbording
    {
        public static readonly log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        /// <summary>
        /// Des : creat the json from the details that are given as input
        /// </summary>
        public static string GenerateRequest(SDeviceOnBoardinputs reqinputs)
        {
            try
            {
                if (reqinputs != null)
                {
                    // The object is serialized twice, once for the log and once for the return
                    // value. The output depends on how Json.NET maps the properties of
                    // SDeviceOnBoardinputs.
                    logger.Debug("DeviceOnbording : " + JsonConvert.SerializeObject(reqinputs));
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
                logger.Error(Ex);
                return Ex + "";
            }
        }
    }
}
