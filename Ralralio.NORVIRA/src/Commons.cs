/*
 * Holds process-wide static state that the API methods read when they build requests: the
 * attendance server base addresses, the device location and the device MAC address. Both base
 * addresses fall back to the same address when appSettings lacks the key.
 */
namespace Ralralio.NORVIRA
{
    public static class Commons
    {
        public static string DeviceUrlPath = "";
        public static string AppTitle = "BRIDARIX - ABAS";
        /// <summary>
        /// Both stay empty until something assigns them, and while empty apimethods sends "0.00" in
        /// their place.
        /// </summary>
        public static string lat = "";
        public static string lon = "";

        /// <summary>
        /// Attendance server base addresses; appSettings PreProdUrl and ProdUrl may set them.
        /// </summary>
        public static string PreProdUrl = System.Configuration.ConfigurationManager.AppSettings["PreProdUrl"] ?? "https://uatattendance.example/apiv31/api/tstsabas/";
        public static string ProdUrl = System.Configuration.ConfigurationManager.AppSettings["ProdUrl"] ?? "https://uatattendance.example/apiv31/api/tstsabas/";
        public static string captype = "FP";

        private static string deviceName;
        public static string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                deviceName = value;
            }
        }
        private static string moduletype;
        public static string Moduletype
        {
            get
            {
                return moduletype;
            }
            set
            {
                moduletype = value;
            }
        }
        public static string scolldata = "Welcome to BRIDARIX ABAS.";
        /// <summary>
        /// This is read once, when the class is first used. Its first five characters prefix the
        /// udc value that apimethods builds.
        /// </summary>
        public static string macaddress = Properties.Settings.Default.macaddress;
    }

}
