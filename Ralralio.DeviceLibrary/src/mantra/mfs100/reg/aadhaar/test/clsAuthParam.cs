/*
 * Holds connection and key settings written as attributes of an AuthParam element, so XMLUtils can
 * write and read an instance as XML. Every field has a built-in default: priUrl and secURL are
 * HTTP addresses, skf names a .p12 file, and ac, sa and ska are "public". With EmitDefaultValue
 * set to true, DataContract output writes every field, whether or not it was changed.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace mantra.mfs100.reg.aadhaar.test
{
    [DataContract(Name = "AuthParam", Namespace = "")]
    [XmlRoot(ElementName = "AuthParam")]
    public class clsAuthParam
    {
        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String priUrl = "http://developer.uidai.gov.in/auth/";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String secURL = "http://developer.uidai.gov.in/uidauthserver/";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String asaLK = "<ASA_LICENSE_KEY>";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String auaLK = "<AUA_LICENSE_KEY>";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String ac = "public";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String sa = "public";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String skf = "Staging_Signature_PrivateKey.p12";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String ska = "public";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String skp = "<SIGNATURE_KEY_PASSWORD>";

        [DataMember(EmitDefaultValue = true)]
        [XmlAttribute]
        public String udc = "MANT0";

    }
}
