/*
 * Maps the Pfa element as five string attributes named as the fields, with no text or children;
 * each starts null, so unset ones are left out when XmlSerializer writes it.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace mantra.device.reg.aadhaar.pid
{
    [DataContract(Name = "Pfa", Namespace = "")]
    [XmlRoot(ElementName = "Pfa")]
    public class Pfa
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string ms;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string mv = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string av = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string lav = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string lmv = null;

    }
}
