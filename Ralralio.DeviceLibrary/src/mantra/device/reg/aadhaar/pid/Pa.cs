/*
 * Maps the Pa element as twelve string attributes, with no text or child elements. Every field
 * starts null, ms too, since it is a reference field without an initializer, so a new Pa
 * serializes as a bare Pa element until fields are set. Attribute names match field names exactly,
 * so renaming a field changes the XML it writes and reads.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace mantra.device.reg.aadhaar.pid
{
    [DataContract(Name = "Pa", Namespace = "")]
    [XmlRoot(ElementName = "Pa")]
    public class Pa
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string ms;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string co = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string house = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string street = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string lm = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string loc = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string vtc = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string subdist = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string dist = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string state = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string pc = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string po = null;

    }
}
