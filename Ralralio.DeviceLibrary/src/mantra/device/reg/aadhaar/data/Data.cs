/*
 * Maps the Data element, writing type as an attribute and value as the element's text content.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace mantra.device.reg.aadhaar.data
{
    [DataContract(Name = "Data", Namespace = "")]
    [XmlRoot(ElementName = "Data")]
    public class Data
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String type;
        [DataMember(EmitDefaultValue = true)]
        [XmlText]
        public String value = null;
    }
}
