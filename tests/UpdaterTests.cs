/*
 * Checks the updater against file_server.py on Port, serving a temp folder that holds version.txt
 * and, for the download, the new program file. An app folder with a config file supplies the
 * installed version. CheckingUpdates compares the two versions and reports the result through
 * events, InterNet reports whether the server can be reached, and FileDownLoad replaces the
 * program file and writes the new version into the config. Every event gets a handler, and results
 * are read after the synchronous call returns.
 */
using System;
using System.IO;
using System.Threading;
using Ralralio.VELROVIK.Updater;
using Xunit;

namespace Ralralio.Tests
{
    [Collection("stubs")]
    public class UpdaterTests
    {
        /// <summary>
        /// The same port serves the news file in the attendance tests, so the "stubs" collection
        /// keeps these tests apart from those.
        /// </summary>
        const int Port = 18181;

        static string ServerFolder(string version, string file)
        {
            string dir = Stub.NewFolder();
            // version.txt has the form version=X and name=file on separate lines, with a blank
            // line between them.
            File.WriteAllText(Path.Combine(dir, "version.txt"), "version=" + version + "\r\n\r\nname=" + file + "\r\n");
            return dir;
        }

        static string AppFolder(string installed)
        {
            string dir = Stub.NewFolder();
            // The installed version is read from the Appversion key in this config.
            File.WriteAllText(Path.Combine(dir, "Ralralio.NORVIRA.exe.config"), "<configuration><appSettings><add key=\"Appversion\" value=\"" + installed + "\" /><add key=\"Env\" value=\"PP\" /></appSettings></configuration>");
            return dir;
        }

        /// <summary>
        /// Returns "none" or "new " plus the remote version, depending on which event fires, or ""
        /// if neither does.
        /// </summary>
        static string Check(string installed, string remote)
        {
            using (new Stub("file_server.py", Port, ServerFolder(remote, "app.bin")))
            {
                string result = "";
                var updates = new CheckingUpdates(AppFolder(installed));
                updates.Event_NoUpdates += () => result = "none";
                updates.Event_NewUpdates += v => result = "new " + v;
                updates.Event_PBStatus += s => { };
                updates.Event_Close += () => { };
                updates.GettingFileVersions();
                return result;
            }
        }

        [Fact]
        public void VersionCheckComparesTheServersVersionWithTheInstalledOne()
        {
            // Equal versions give none; a remote 2.0.2 against an installed 2.0.1 offers 2.0.2.
            Assert.Equal("none", Check("2.0.1", "2.0.1"));
            Assert.Equal("new 2.0.2", Check("2.0.1", "2.0.2"));
        }

        [Fact]
        public void AFailedVersionCheckOffersNoVersionAndStopsItsTimer()
        {
            string result = "";
            int ticks = 0;
            // The server has no version.txt.
            using (new Stub("file_server.py", Port, Stub.NewFolder()))
            {
                var updates = new CheckingUpdates(AppFolder("2.0.1"));
                updates.Event_NoUpdates += () => result = "none";
                updates.Event_NewUpdates += v => result = "new " + v;
                updates.Event_PBStatus += s => Interlocked.Increment(ref ticks);
                updates.Event_Close += () => { };
                updates.GettingFileVersions();
            }
            // With no version.txt on the server, neither the no-updates nor the new-updates event
            // fires.
            Assert.Equal("", result);
            // Progress ticks are counted, allowed to settle for 50 ms, then counted again 200 ms
            // later; an unchanged count shows the timer has stopped.
            Thread.Sleep(50);
            int stopped = ticks;
            Thread.Sleep(200);
            Assert.Equal(stopped, ticks);
        }

        static string Connect(bool serverUp)
        {
            string result = "";
            var net = new InterNet();
            net.Event_Internet += () => result = "internet";
            net.Event_Exception += () => result = "exception";
            net.Event_PGBStatus += s => { };
            net.Event_Close += () => { };
            // The server is running during the check in one case and absent in the other, which
            // must yield the internet and exception events respectively.
            if (serverUp)
                using (new Stub("file_server.py", Port, Stub.NewFolder())) net.IsInternetAvailable();
            else
                net.IsInternetAvailable();
            return result;
        }

        [Fact]
        public void ConnectionCheckTellsAReachableServerFromAStoppedOne()
        {
            Assert.Equal("internet", Connect(true));
            Assert.Equal("exception", Connect(false));
        }

        [Fact]
        public void DownloadInstallsTheNewFileAndRecordsItsVersion()
        {
            string server = ServerFolder("3.1", "app.bin");
            byte[] content = new byte[100000];
            // 100000 random bytes from seed 1 give a large body whose exact bytes can be compared
            // after the download.
            new Random(1).NextBytes(content);
            File.WriteAllBytes(Path.Combine(server, "app.bin"), content);
            string app = AppFolder("3.0");
            // The old program file holds "old", so the comparison below shows it has been
            // replaced.
            File.WriteAllText(Path.Combine(app, "Ralralio.NORVIRA.exe"), "old");
            int total = 0, done = 0;
            bool installing = false, closed = false;
            using (new Stub("file_server.py", Port, server))
            {
                var updates = new CheckingUpdates(app);
                updates.Event_NoUpdates += () => { };
                updates.Event_NewUpdates += v => { };
                updates.Event_PBStatus += s => { };
                updates.Event_Close += () => { };
                updates.GettingFileVersions();
                // Downloads into a .dat file under temp, then installs it at the program path and
                // records version 3.1.
                var download = new FileDownLoad(app + "\\temp\\Ralralio.NORVIRA.dat", app + "\\Ralralio.NORVIRA.exe", "3.1");
                download.Event_PGBStatus += (t, d) => { total = t; done = d; };
                download.Event_Status += () => installing = true;
                download.Event_Close += () => closed = true;
                download.GetNewVersion();
            }
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(app, "Ralralio.NORVIRA.exe")));
            // Progress must report the full size, 100000 bytes, as both the total and the amount
            // done.
            Assert.Equal(100000, total);
            Assert.Equal(100000, done);
            Assert.True(installing && closed);
            // The config's Appversion now holds the downloaded version.
            Assert.Contains("value=\"3.1\"", File.ReadAllText(Path.Combine(app, "Ralralio.NORVIRA.exe.config")));
        }
    }
}
