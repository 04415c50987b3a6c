/*
 * Maps the Pi element as eleven string attributes named as the fields, with no text or children.
 * All start null, including ms, gender and dobt, which lack initializers, and XmlSerializer leaves
 * null attributes out. These are plain strings, not the Gender, DobType or MatchingStrategy enums,
 * so no value is checked against those lists here.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace mantra.device.reg.aadhaar.pid
{
    [DataContract(Name = "Pi", Namespace = "")]
    [XmlRoot(ElementName = "Pi")]
    public class Pi
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string ms;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string mv = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string name = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string lname = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string lmv = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string gender;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string dob = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string dobt;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string age = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string phone = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string email = null;

    }
}
