using log4net;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml;

namespace Ralralio.VELROVIK.Updater
{
    public delegate void Del_PGBDownLoadStatus(int totalsize, int downloadedsize);

    public delegate void Del_Status();

    /// <summary>
    /// Downloads the new version named in version.txt and installs it over the attendance program.
    /// </summary>
    public class FileDownLoad
    {
        public event Del_PGBDownLoadStatus Event_PGBStatus;

        public event Del_Status Event_Status;

        public event Del_Close Event_Close;

        private string strtemppath = string.Empty;
        private string strtargetpath = string.Empty;
        private string strversion = string.Empty;

        private ILog logger = LogManager.GetLogger("ErrorLog");

        public FileDownLoad(string tempPath, string targetPath, string version)
        {
            strtemppath = tempPath;
            strtargetpath = targetPath;
            strversion = version;
        }

        /// <summary>
        /// Downloads CheckingUpdates.Filename from the folder of version.txt into the temp path,
        /// ends the running attendance program, copies the download over it and records the new
        /// version in the first add of its config. A failure is logged and Event_Close is not
        /// raised, so the window stays with Cancel.
        /// </summary>
        public void GetNewVersion()
        {
            try
            {
                string url = CheckingUpdates.VersionUrl().Trim();
                url = url.Substring(0, url.LastIndexOf("/") + 1) + CheckingUpdates.Filename;
                Directory.CreateDirectory(strtemppath.Substring(0, strtemppath.LastIndexOf("\\")));
                using (WebResponse response = WebRequest.Create(url).GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(strtemppath))
                {
                    int totalsize = (int)response.ContentLength, downloadedsize = 0, read;
                    byte[] buffer = new byte[8192];
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        downloadedsize += read;
                        Event_PGBStatus(totalsize, downloadedsize);
                    }
                }
                Event_Status();

                // The attendance program started the updater and is still running.
                foreach (Process ps in Process.GetProcessesByName("Ralralio.NORVIRA"))
                {
                    ps.Kill();
                    ps.WaitForExit();
                }
                File.Copy(strtemppath, strtargetpath, true);

                string config = strtargetpath.Substring(0, strtargetpath.LastIndexOf("\\")) + "\\Ralralio.NORVIRA.exe.config";
                XmlDocument doc = new XmlDocument();
                doc.Load(config);
                ((XmlElement)doc.GetElementsByTagName("add")[0]).SetAttribute("value", strversion);
                doc.Save(config);
                Event_Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
    }
}
