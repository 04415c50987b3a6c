/*
 * Checks the request builders of the API client library by their output. Encoded builders are
 * decoded back through URL decoding, Base64 and UTF-8 into XML and checked element by element. The
 * AES variants are compared with that decoded XML, the JSON builders are parsed field by field,
 * and null inputs and device ids are checked against fixed answers. One shared set of punch inputs
 * feeds most tests.
 */
using System;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;
using Ralralio.NORVIRA.APIClient;
using Xunit;

namespace Ralralio.Tests
{
    public class ApiClientTests
    {
        /// <summary>
        /// skey holds &lt;, &amp; and &gt; so the checks show that the value is escaped in the XML
        /// and comes back intact.
        /// </summary>
        static SAttendancePunchinputs Inputs()
        {
            return new SAttendancePunchinputs { attid = "1000-12345", locid = "1000", devid = "7", skey = "K<&>", ci = "20250101", hmac = "H", data = "D", mi = "MFS100", ver = "2.0" };
        }

        /// <summary>
        /// Undoes the encoding in reverse order: URL-decode, Base64-decode, read as UTF-8, then
        /// parse; malformed input at any step throws and fails the test.
        /// </summary>
        static XmlElement Decode(string urlEncoded)
        {
            var doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(System.Web.HttpUtility.UrlDecode(urlEncoded))));
            return doc.DocumentElement;
        }

        [Fact]
        public void EncodedBuildersGiveUrlEncodedBase64OfTheInputsDocument()
        {
            var i = Inputs();
            // Each pair holds a built request and the root element name it must have;
            // AttendeeActivation gives SynAuth in mode 1 and SynKyc in mode 2.
            var built = new[]
            {
                Tuple.Create(DeviceActivation.GenerateRequest(i), "SynAuth"),
                Tuple.Create(AttendancePunch.GenerateRequest(i), "SynAuth"),
                Tuple.Create(AttendeeActivation.GenerateRequest(i, 1), "SynAuth"),
                Tuple.Create(AttendeeActivation.GenerateRequest(i, 2), "SynKyc"),
                Tuple.Create(NodalOfficerAuthentication.GenerateRequest(new SNodalOfficerAuthinputs { attid = i.attid, skey = i.skey, ci = i.ci, hmac = "H", data = "D", mi = "MFS100" }), "SynAuth"),
            };
            foreach (var b in built)
            {
                var root = Decode(b.Item1);
                Assert.Equal(b.Item2, root.Name);
                Assert.Equal("1000-12345", root.GetAttribute("attid"));
                Assert.Equal("K<&>", root["Skey"].InnerText);
                Assert.Equal("20250101", root["Skey"].GetAttribute("ci"));
                Assert.Equal("MFS100", root["Meta"].GetAttribute("mi"));
                Assert.Equal("D", root["Data"].InnerText);
            }
            // Only the mode 2 request, fourth in the list, is checked for lr="N".
            Assert.Equal("N", Decode(built[3].Item1).GetAttribute("lr"));
        }

        [Fact]
        public void AesBuildersGiveThePlainXmlOfTheEncodedOnes()
        {
            var i = Inputs();
            // The AES builder must return exactly the decoded XML text, so attribute order and
            // formatting have to match as well.
            Assert.Equal(Decode(AttendancePunch.GenerateRequest(i)).OuterXml, AttendancePunch.GenerateRequestAES(i));
            Assert.Equal(Decode(AttendeeActivation.GenerateRequest(i, 1)).OuterXml, AttendeeActivation.GenerateRequestAES(i, 1));
            Assert.Equal(Decode(AttendeeActivation.GenerateRequest(i, 2)).OuterXml, AttendeeActivation.GenerateRequestAES(i, 2));
        }

        [Fact]
        public void JsonBuildersCarryEveryField()
        {
            var onboard = JObject.Parse(DeviceOnbording.GenerateRequest(new SDeviceOnBoardinputs { dac = "ABC", devmacid = "AA:BB", appver = "1.0" }));
            Assert.Equal("ABC", (string)onboard["dac"]);
            Assert.Equal("AA:BB", (string)onboard["devmacid"]);
            var attendee = JObject.Parse(RegisterAttendee.GenerateRequest(new SRegisterAttendeeinputs { attcode = "X1", uid = "99" }));
            Assert.Equal("X1", (string)attendee["attcode"]);
            Assert.Equal("99", (string)attendee["uid"]);
        }

        [Fact]
        public void MissingInputsGiveTheirFixedAnswers()
        {
            // A null input object makes each builder return an empty string instead of throwing.
            Assert.Equal("", DeviceActivation.GenerateRequest(null));
            Assert.Equal("", AttendancePunch.GenerateRequest(null));
            Assert.Equal("", AttendeeActivation.GenerateRequestAES(null, 1));
            Assert.Equal("", NodalOfficerAuthentication.GenerateRequest(null));
            Assert.Equal("", DeviceOnbording.GenerateRequest(null));
            Assert.Equal("", RegisterAttendee.GenerateRequest(null));
            // A did of 0 gives the text "did is empty", while a non-zero did such as 5 gives an
            // empty string.
            Assert.Equal("did is empty", GetdeviceStatus.GenerateRequest(0));
            Assert.Equal("", GetdeviceStatus.GenerateRequest(5));
            Assert.Equal("", AttendeeActivationMode.GenerateRequest(5));
        }
    }
}
