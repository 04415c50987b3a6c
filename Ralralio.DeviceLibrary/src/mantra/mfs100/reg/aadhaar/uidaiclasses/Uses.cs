/*
 * Maps the Uses element: bt is a free string, and six YesNoType flags, each initialized to n, are
 * written by member name as y or n. Value types are never null, so XmlSerializer writes every
 * flag; a new Uses already carries all six as n, while bt appears only once set.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace mantra.mfs100.reg.aadhaar.uidaiclasses
{
    [DataContract(Name = "Uses", Namespace = "")]
    [XmlRoot(ElementName = "Uses")]
    public class Uses
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string bt;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public YesNoType pi = YesNoType.n;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public YesNoType pa = YesNoType.n;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public YesNoType pfa = YesNoType.n;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public YesNoType bio = YesNoType.n;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public YesNoType pin = YesNoType.n;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public YesNoType otp = YesNoType.n;
    }
}
