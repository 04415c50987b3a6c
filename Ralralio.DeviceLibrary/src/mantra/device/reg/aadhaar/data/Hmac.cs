/*
 * Maps the Hmac element, whose only content is value, written as the element's text.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace mantra.device.reg.aadhaar.data
{
    [DataContract(Name = "Hmac", Namespace = "")]
    [XmlRoot(ElementName = "Hmac")]
    public class Hmac
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlText]
        public string value = null;
    }
}
