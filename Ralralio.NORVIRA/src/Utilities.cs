/*
 * Static helpers that return the MAC address of the first IP-enabled network adapter through WMI,
 * and start a location watcher that writes latitude and longitude strings into Commons once it is
 * ready. They also check whether a string parses as a JSON object or array. An enum extension
 * tests whether a value is in a list, and an enumeration numbers the module types from 1.
 */
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Device.Location;
using System.Linq;
using System.Management;


namespace Ralralio.NORVIRA
{
    /// <summary>
    /// Utilities Class contains commonly usefull methods and helps us to avoid confusion. This can be used in any project.
    /// </summary>
    public class Utilities
    {

        /// <summary>
        /// Get MAC Address of a system connected to Internet
        /// </summary>
        /// <returns></returns>
        public static string GetMACAddress()
        {
            // Adapters are read in the order WMI returns them, and the first one with IPEnabled
            // true wins; if none qualifies, the result is an empty string.
            using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                string MACAddress = string.Empty;
                foreach (ManagementObject mo in moc)
                {
                    // Once an address has been found, the remaining adapters are only disposed.
                    if (MACAddress == string.Empty)
                    {
                        if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                    }
                    mo.Dispose();
                }
                return MACAddress;
            }
        }
        /// <summary>
        /// Kept in a static field so the StatusChanged handler can read the Position of the same
        /// watcher that raised the event.
        /// </summary>
        private static GeoCoordinateWatcher Watcher = null;
        public static ILog logger = LogManager.GetLogger("ErrorLog");


        /// <summary>
        /// Gets the device loaction by using Intelligent WiFi.
        /// </summary>
        public static void GetDeviceLocation()
        {
            Watcher = new GeoCoordinateWatcher();
            Watcher.StatusChanged += Watcher_StatusChanged;
            Watcher.Start();
        }
        /// <summary>
        /// Gets the device loaction by intelligent WiFi thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">geoposition status.</param>
        private static void Watcher_StatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            try
            {
                // Only the Ready status writes coordinates; every other status leaves the earlier
                // values in Commons unchanged.
                if (e.Status == GeoPositionStatus.Ready)
                {
                    if (Watcher.Position.Location.IsUnknown)
                    {
                        Commons.lat = "0.00";
                        Commons.lon = "0.00";
                    }
                    else
                    {
                        Commons.lat = Watcher.Position.Location.Latitude.ToString();

                        // Cuts the text to at most 10 characters, so "12.971598712" becomes
                        // "12.9715987".
                        Commons.lat = Commons.lat.Substring(0, Math.Min(10, Commons.lat.Length));

                        Commons.lon = Watcher.Position.Location.Longitude.ToString();
                        Commons.lon = Commons.lon.Substring(0, Math.Min(10, Commons.lon.Length));
                    }
                }
            }
            catch (Exception L)
            {
                logger.Error("get Device Loaction Exception" + L);
                Commons.lat = "0.00";
                Commons.lon = "0.00";
            }
        }

        public static bool IsValidJson(string input)
        {
            // The bracket test is a cheap filter that rejects scalars such as "42" before any
            // parsing, so only objects and arrays can return true.
            input = input.Trim();
            if ((input.StartsWith("{") && input.EndsWith("}")) || //For object
                (input.StartsWith("[") && input.EndsWith("]"))) //For array
            {
                try
                {
                    var obj = JToken.Parse(input);

                    // An object's property values, or an array's items.
                    foreach (var value in obj is JObject ? ((JObject)obj).PropertyValues() : obj.Children())
                    {
                        // Newtonsoft parses the literal undefined as this token type, so "[1,
                        // undefined]" returns false.
                        if (value.Type == JTokenType.Undefined)
                        {
                            return false;
                        }
                    }
                }
                catch (Newtonsoft.Json.JsonReaderException)
                {
                    //Exception in parsing json
                    return false;
                }
                catch (Exception) //some other exception
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

    }
    public static class EnumExtensions
    {
        /// <summary>
        /// Contains compares with Equals, which for boxed enums needs both type and value to match,
        /// so two different enum types with the same number never match.
        /// </summary>
        public static bool In(this System.Enum value, params System.Enum[] values)
        {
            return values.Contains(value);
        }


    }

    /// <summary>
    /// The members start at 1, so default(moduletype), which is 0, matches none of them.
    /// </summary>
    public enum moduletype
    {
        DeviceActivation = 1,
        AttendeeActivation = 2,
        Attendance = 3,
        NodalofficerAuthentication = 4
    }
}
