using System;
using log4net;

namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    ///  Class Name: GetdeviceStatus
    ///  Description: Request generation for GetdeviceStatus
    /// </summary>
    public class GetdeviceStatus
    {
        public static log4net.ILog logger = log4net.LogManager.GetLogger("ErrorLog");
        /// <summary>
        /// Des :  logs the given id and returns an empty request
        /// </summary>
        /// <param name="did">details</param>
        public static string GenerateRequest(long did)
        {

            try
            {

                // A non-zero id gives an empty result and is logged; zero gives the text "did is
                // empty". This is the reverse of the empty-means-nothing convention in the other
                // classes.
                if (did != 0)
                {
                    logger.Error("GetDeviceStatus Request: " + did);
                    return "";
                }
                else
                {
                    return "did is empty";
                }

            }
            catch (Exception Ex)
            {
                logger.Error("AttendeeActivationMode Exception: " + Ex);
                return Ex + "";
            }
        }
    }
}
