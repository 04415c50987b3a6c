/*
 * Holds proxy connection settings (mode, address, port and credentials) as a plain data object;
 * each property reads and writes its own backing field with no validation or conversion.
 */
namespace Ralralio.NORVIRA.APIClient
{
    public class ProxySettings
    {
        /// <summary>
        /// The class gives no meaning or range to mode values; any int is stored as given.
        /// </summary>
        int _nProxyMode;
        string _strIPAddress;
        /// <summary>
        /// Port is kept as text and never parsed here, so non-numeric values pass through
        /// unchanged.
        /// </summary>
        string _strPort;
        string _strUserID;
        string _strPassword;

        public int ProxyMode
        {
            get { return _nProxyMode; }

            set { _nProxyMode = value; }
        }

        public string IPAddress
        {
            get { return _strIPAddress; }

            set { _strIPAddress = value; }
        }

        public string Port
        {
            get { return _strPort; }

            set { _strPort = value; }
        }

        public string UserID
        {
            get { return _strUserID; }

            set { _strUserID = value; }
        }

        public string Password
        {
            get { return _strPassword; }

            set { _strPassword = value; }
        }
    }

}
