/*
 * Maps the root Pid element: ts, ver and wadh are attributes, ver starting as "2.0" so a new Pid
 * always carries it. Demo, Pv and Bios are child elements, each left out of the output while null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using mantra.device.reg.aadhaar.framework;

namespace mantra.device.reg.aadhaar.pid
{
    [DataContract(Name = "Pid", Namespace = "")]
    [XmlRoot(ElementName = "Pid")]
    public class Pid
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string ts = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string ver = "2.0";
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string wadh = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlElement(ElementName = "Demo")]
        public Demo demo = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlElement(ElementName = "Pv")]
        public Pv pv = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlElement(ElementName = "Bios")]
        public Bios bios;

    }
}
