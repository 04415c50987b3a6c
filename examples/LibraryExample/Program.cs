/*
 * Runs once from the console. Without arguments it targets a server on this machine at port 8082
 * and device id 1001. The device-status request is sent even when no RD service answers.
 */
using System;
using Ralralio.DeviceLibrary.Device;
using Ralralio.NORVIRA.APIClient;

namespace LibraryExample
{
    /// <summary>
    /// Uses the two libraries as the attendance program does: finds the RD service, captures once
    /// with the device class for its name, then asks the attendance server for a device's status.
    ///   LibraryExample.exe [server base address] [device id]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string server = args.Length > 0 ? args[0] : "http://127.0.0.1:8082/api/";
            // long.Parse throws on a second argument that is not a number, which ends the program.
            long did = args.Length > 1 ? long.Parse(args[1]) : 1001;

            RDScanner scanner = new RDScanner();
            var rds = scanner.DiscoverRDService();
            if (rds == null)
            {
                Console.WriteLine("DiscoverRDService: no RD service answered (null)");
            }
            else
            {
                Console.WriteLine("DeviceName: " + scanner.DeviceName + ", path: " + rds.path + ", serial: " + scanner.SerialNumber);
                // The reported device name must match a DeviceType member exactly, because
                // Enum.Parse throws otherwise; a type not listed in GetDevice falls back to
                // NextBiometrics.
                Device device = GetDevice((DeviceType)Enum.Parse(typeof(DeviceType), scanner.DeviceName));
                string capture = device.ScanBiometrics(rds.path, "PP", "1");
                // A reply starting with "Error" prints whole; any other reply is cut to its first
                // 60 characters plus "...", so a 500-character capture prints 60 characters and
                // then the dots.
                Console.WriteLine("ScanBiometrics: " + (capture.StartsWith("Error") ? capture : capture.Substring(0, Math.Min(60, capture.Length)) + "..."));
            }

            string request = GetdeviceStatus.GenerateRequest(did);
            string reply = HttpUtility.SendRequest(request, server + "getdevicestatus?did=" + did, new ProxySettings());
            // Only the text before the first line break of the reply is printed.
            Console.WriteLine("getdevicestatus: " + reply.Split('\n')[0]);
        }

        static Device GetDevice(DeviceType type)
        {
            switch (type)
            {
                case DeviceType.Mantra: return Mantra.GetDevice();
                case DeviceType.SecuGen: return SecuGen.GetDevice();
                case DeviceType.Startek: return Startek.GetDevice();
                case DeviceType.Biomatiques: return Biomatiques.GetDevice();
                case DeviceType.Morpho: return Morpho.GetDevice();
                case DeviceType.DigitalPersona: return DigitalPersona.GetDevice();
                case DeviceType.SyncByte: return SyncByte.GetDevice();
                default: return NextBiometrics.GetDevice();
            }
        }
    }
}
