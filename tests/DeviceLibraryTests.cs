/*
 * Checks two pieces of the device library: PidData objects written to XML by XMLUtils and read
 * back keep their fields, and XMLSigner produces an XML signature that SignedXml accepts. A
 * self-signed key and certificate are made with openssl in a temp folder and packed into a
 * password-protected PFX, which the signer loads. The signature is checked once as produced and
 * once after the signed data is changed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using mantra.device.reg.aadhaar.data;
using mantra.device.reg.aadhaar.framework;
using mantra.mfs100.reg.aadhaar.uidaiclasses;
using Xunit;

namespace Ralralio.Tests
{
    public class DeviceLibraryTests
    {
        [Fact]
        public void PidDataSurvivesSerializeAndDeserialize()
        {
            var utils = new XMLUtils();
            var pid = new PidData
            {
                resp = new Resp { errCode = "0", errInfo = "Success" },
                deviceDriverInfo = new DeviceDriverInfo { dpId = "DP", mi = "MFS100", dc = "DC1" },
            };
            string xml = utils.Serialize(typeof(PidData), pid);
            // Deserializing the XML from Serialize must give back the same error code, error text
            // and driver fields.
            var back = (PidData)utils.Deserialize(typeof(PidData), xml);
            Assert.Equal("0", back.resp.errCode);
            Assert.Equal("Success", back.resp.errInfo);
            Assert.Equal("MFS100", back.deviceDriverInfo.mi);
            Assert.Equal("DC1", back.deviceDriverInfo.dc);
        }

        [Fact]
        public void SignXmlAddsASignatureThatVerifies()
        {
            string dir = Path.Combine(Path.GetTempPath(), "signer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string key = Path.Combine(dir, "key.pem"), pfx = Path.Combine(dir, "key.pfx");
            // Creates a new 2048-bit RSA key, stored without a passphrase, and a self-signed
            // certificate valid for two days.
            Run("req -x509 -newkey rsa:2048 -nodes -subj /CN=test -days 2 -keyout " + key + " -out " + key + ".crt");
            // Packs the key and certificate into a PFX protected by the password that XMLSigner is
            // given below.
            Run("pkcs12 -export -inkey " + key + " -in " + key + ".crt -out " + pfx + " -passout pass:secret -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");

            string signed = new XMLSigner(pfx, "secret").SignXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Auth uid=\"1\"><Data>x</Data></Auth>");

            // Whitespace is preserved so the loaded document matches the bytes that were signed.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(signed);
            Assert.True(Verifies(doc));
            // Changing the signed Data text must make the same signature fail.
            doc.DocumentElement["Data"].InnerText = "y";
            Assert.False(Verifies(doc));
        }

        static bool Verifies(XmlDocument doc)
        {
            var signedXml = new SignedXml(doc);
            // Uses the first Signature element in the document.
            signedXml.LoadXml((XmlElement)doc.GetElementsByTagName("Signature")[0]);
            return signedXml.CheckSignature();
        }

        static void Run(string args)
        {
            var p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is read to the end before waiting, so a full pipe cannot block
            // openssl.
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }
    }
}
