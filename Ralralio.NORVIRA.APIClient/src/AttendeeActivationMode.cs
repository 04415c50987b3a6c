using System;
using log4net;

namespace Ralralio.NORVIRA.APIClient
{
    /// <summary>
    ///  Class Name: AttendeeActivationMode
    ///  Description: Request generation for AttendeeActivationMode
    /// </summary>
    public class AttendeeActivationMode
    {
        public  static ILog logger = LogManager.GetLogger("ErrorLog");
        /// <summary>
        /// Des : logs the given id and returns an empty request
        /// </summary>
        /// <param name="did"> details</param>
        public static string GenerateRequest(long did)
        {
           
            try
            {
                
                // A zero id and a non-zero id both return an empty string; the only difference is
                // that a non-zero id is logged.
                if (did != 0)
                {
                    // This goes to the error level even though it is not an error, so it appears
                    // in logs that filter out debug output.
                    logger.Error("AttendeeActivationMode Request: " + did);
                    return "";
                }
                else
                {
                    return "";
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
