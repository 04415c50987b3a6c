/*
 * Maps the Meta element as seven string attributes named as the fields, with no text or children.
 * All start null, and XmlSerializer omits null attributes, so a field appears in its output only
 * once set. DataContract output, with EmitDefaultValue true, writes them all, null ones included.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace mantra.mfs100.reg.aadhaar.uidaiclasses
{
    [DataContract(Name = "Meta", Namespace = "")]
    [XmlRoot(ElementName = "Meta")]
    public class Meta
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string udc = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string rdsId = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string rdsVer = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string dpId = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string dc = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string mi = null;
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public string mc = null;

    }
}
