using log4net;
using System;
using System.Net.Sockets;

namespace Ralralio.VELROVIK.Updater
{
    public delegate void Del_Internet();

    public delegate void Del_Exception();

    public delegate void Del_PGBStatus(int status);

    /// <summary>
    /// Checks that the update server can be reached before the version check starts.
    /// </summary>
    public class InterNet
    {
        public event Del_Internet Event_Internet;

        public event Del_Exception Event_Exception;

        public event Del_PGBStatus Event_PGBStatus;

        public event Del_Close Event_Close;

        private ILog logger = LogManager.GetLogger("ErrorLog");

        /// <summary>
        /// Tries a TCP connection to the update server, ticking the progress bar while it waits
        /// (ten seconds at the most), then raises Event_Internet or Event_Exception.
        /// </summary>
        public void IsInternetAvailable()
        {
            bool available = false;
            try
            {
                Uri server = new Uri(CheckingUpdates.VersionUrl().Trim());
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult connecting = client.BeginConnect(server.Host, server.Port, null, null);
                    for (int i = 1; i <= 100 && !connecting.AsyncWaitHandle.WaitOne(100); i++)
                    {
                        Event_PGBStatus(i);
                    }
                    if (connecting.IsCompleted)
                    {
                        // A refused connection throws here.
                        client.EndConnect(connecting);
                        available = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            if (available)
            {
                Event_Internet();
            }
            else
            {
                Event_Exception();
            }
            Event_Close();
        }
    }
}
