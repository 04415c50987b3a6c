/*
 * Maps the Demo element: lang is an attribute, and Pi, Pa and Pfa are child elements built from
 * the classes of the same names; a child left null is omitted by XmlSerializer.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace mantra.device.reg.aadhaar.pid
{
    [DataContract(Name = "Demo", Namespace = "")]
    [XmlRoot(ElementName = "Demo")]
    public class Demo
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string lang = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlElement(ElementName = "Pi")]
        public Pi pi = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlElement(ElementName = "Pa")]
        public Pa pa = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlElement(ElementName = "Pfa")]
        public Pfa pfa = null;
    }
}
