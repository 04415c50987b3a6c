/*
 * Checks RD service discovery, capture and parsing of PID data against rd_service.py, started
 * through Stub on Port or just above it. Discovery must find the one port that answers as an RD
 * service and record its device name and serial, while passing over a port that returns other
 * text. Every device class in devices captures in both modes and must return Base64 PID XML, or
 * text starting with "Error" when the capture fails or no service runs. Parsing of PID XML and the
 * JSON check for replies are covered as well.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using mantra.device.reg.aadhaar.framework;
using Ralralio.DeviceLibrary.Device;
using Ralralio.NORVIRA;
using Xunit;
using Device = Ralralio.DeviceLibrary.Device.Device;

namespace Ralralio.Tests
{
    /// <summary>
    /// Shares the xUnit "stubs" collection with the other stub-using classes, so none of them runs
    /// at the same time as these tests; they reuse the same ports.
    /// </summary>
    [Collection("stubs")]
    public class RdServiceTests
    {
        /// <summary>
        /// Base port of the RD service; discovery is expected to find services on ports just above
        /// it as well.
        /// </summary>
        public const int Port = 11100;

        static readonly Device[] devices = { Mantra.GetDevice(), Startek.GetDevice(), SecuGen.GetDevice(), Morpho.GetDevice(), DigitalPersona.GetDevice(), SyncByte.GetDevice(), NextBiometrics.GetDevice(), Biomatiques.GetDevice() };

        [Fact]
        public void DiscoveryFindsTheReadyServiceAndItsSerial()
        {
            // The script runs at Port + 3, so discovery must try higher ports before it finds it.
            // The serial it reports ends with that port, 11103.
            using (new Stub("rd_service.py", Port + 3, "Integra"))
            {
                var scanner = new RDScanner();
                var rds = scanner.DiscoverRDService();
                Assert.Equal("DigitalPersona", scanner.DeviceName);
                Assert.Equal("http://127.0.0.1:" + (Port + 3), rds.path);
                Assert.Equal("/rd/capture", rds.capture);
                Assert.Equal("SNINT11103", scanner.SerialNumber);
            }
            // With no service running, discovery returns null.
            Assert.Null(new RDScanner().DiscoverRDService());
            // A port that answers with something else is passed over.
            var other = new TcpListener(IPAddress.Loopback, Port);
            other.Start();
            new Thread(() =>
            {
                using (var client = other.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\nnot an RD service");
                    stream.Write(reply, 0, reply.Length);
                }
            }).Start();
            using (new Stub("rd_service.py", Port + 1, "Mantra"))
            {
                var scanner = new RDScanner();
                Assert.Equal("http://127.0.0.1:" + (Port + 1), scanner.DiscoverRDService().path);
                Assert.Equal("Mantra", scanner.DeviceName);
            }
            other.Stop();
        }

        [Fact]
        public void EveryDeviceClassCapturesThroughItsOwnPath()
        {
            using (new Stub("rd_service.py", Port, "Mantra"))
            {
                // Each device class captures in both modes, "1" and "2"; the result is Base64 text
                // that decodes into PidData.
                foreach (var device in devices)
                {
                    foreach (string mode in new[] { "1", "2" })
                    {
                        string result = device.ScanBiometrics("http://127.0.0.1:" + Port, "PP", mode);
                        var pid = (PidData)new XMLUtils().Deserialize(typeof(PidData), Encoding.UTF8.GetString(Convert.FromBase64String(result)));
                        Assert.Equal("0", pid.resp.errCode);
                        // Only Biomatiques is expected to report iCount "1"; every other class
                        // reports "0".
                        Assert.Equal(device is Biomatiques ? "1" : "0", pid.resp.iCount);
                    }
                }
            }
        }

        [Fact]
        public void AFailedCaptureGivesErrorText()
        {
            // The script is started with an extra argument after the vendor name, and with it
            // every device class must return text starting with "Error".
            using (new Stub("rd_service.py", Port, "Mantra 720"))
            {
                foreach (var device in devices)
                    Assert.StartsWith("Error", device.ScanBiometrics("http://127.0.0.1:" + Port, "PP", "1"));
            }
            // After the script stops, the result carries no PID XML, and for SyncByte it names the
            // WebException.
            Assert.DoesNotContain("PidData", Mantra.GetDevice().ScanBiometrics("http://127.0.0.1:" + Port, "PP", "1"));
            Assert.Contains("WebException", SyncByte.GetDevice().ScanBiometrics("http://127.0.0.1:" + Port, "PP", "1"));
        }

        [Fact]
        public void PidXmlReadsTheCapturedFields()
        {
            using (new Stub("rd_service.py", Port, "Mantra"))
            {
                var pid = pidxml.Getpidxml(Mantra.GetDevice().ScanBiometrics("http://127.0.0.1:" + Port, "PP", "1"));
                Assert.Equal("0", pid.errCode);
                Assert.Equal("SNMAN11100", pid.srno);
                Assert.Equal("STUB100", pid.mi);
                // The session key, HMAC, encrypted data and certificate identifier must all be
                // filled in.
                Assert.False(string.IsNullOrEmpty(pid.SKEY) || string.IsNullOrEmpty(pid.Hmac) || string.IsNullOrEmpty(pid.Data) || string.IsNullOrEmpty(pid.ci));
            }
            // Empty input gives an object whose errCode is null rather than an exception.
            Assert.Null(pidxml.Getpidxml("").errCode);
            // With no srno and a single additional_info item the discovered serial is used.
            RDScanner.Sno = "SNFOUND";
            string single = "<PidData><Resp errCode=\"0\" errInfo=\"\" /><DeviceInfo dpId=\"D\" rdsId=\"R\" rdsVer=\"1\" mi=\"M\" mc=\"C\" dc=\"DC\"><additional_info><Param name=\"x\" value=\"y\" /></additional_info></DeviceInfo><Skey ci=\"1\">K</Skey><Hmac>H</Hmac><Data>D</Data></PidData>";
            Assert.Equal("SNFOUND", pidxml.Getpidxml(Convert.ToBase64String(Encoding.UTF8.GetBytes(single))).srno);
        }

        [Fact]
        public void ReplyCheckTakesJsonObjectsAndArraysOnly()
        {
            Assert.True(Utilities.IsValidJson("{\"respcode\": \"200\"}"));
            // Both an object and an array surrounded by spaces are accepted; a truncated array and
            // exception text (the form SendRequest returns on failure) are rejected.
            Assert.True(Utilities.IsValidJson(" [1, {\"a\": 2}] "));
            Assert.False(Utilities.IsValidJson("[1, 2"));
            Assert.False(Utilities.IsValidJson("System.Net.WebException: refused"));
        }
    }
}
