/*
 * Maps the Skey element: ci and ki become attributes and value becomes the text content;
 * XmlSerializer leaves null attributes out of the output.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace mantra.device.reg.aadhaar.data
{
    [DataContract(Name = "Skey", Namespace = "")]
    [XmlRoot(ElementName = "Skey")]
    public class Skey
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string ci = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string ki = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlText]
        public string value = null;
    }
}
