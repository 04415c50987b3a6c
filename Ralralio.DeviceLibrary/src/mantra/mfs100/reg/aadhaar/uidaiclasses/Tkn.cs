/*
 * Maps the Tkn element with type and value both as attributes, unlike Data, which writes value as
 * element text.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace mantra.mfs100.reg.aadhaar.uidaiclasses
{
    [DataContract(Name = "Tkn", Namespace = "")]
    [XmlRoot(ElementName = "Tkn")]
    public class Tkn
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string type = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string value = null;
    }
}
