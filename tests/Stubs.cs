using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Ralralio.Tests
{
    /// <summary>
    /// Starts one of the servers in stubs/ on 127.0.0.1 for a test, and stops it on Dispose.
    /// </summary>
    public sealed class Stub : IDisposable
    {
        readonly Process process;

        public Stub(string script, int port, string args)
        {
            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Root, "stubs", script) + " " + port + " " + args) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception(script + " did not start");
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ralralio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}

namespace Ralralio.Tests
{
    static class MonoWeb
    {
        /// <summary>
        /// Under Mono, once HttpUtility's default encoder has loaded System.Web's configuration,
        /// the appSettings of the test host's config can no longer be read; the plain encoder
        /// needs no configuration.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UsePlainEncoder()
        {
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
