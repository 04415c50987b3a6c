/*
 * Maps the Pv element with otp and pin as string attributes; both start null and are then omitted
 * from serialized output.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace mantra.device.reg.aadhaar.pid
{
    [DataContract(Name = "Pv", Namespace = "")]
    [XmlRoot(ElementName = "Pv")]
    public class Pv
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string otp = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string pin = null;
    }
}
