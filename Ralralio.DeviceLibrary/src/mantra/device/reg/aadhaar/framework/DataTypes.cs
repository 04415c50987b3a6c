/*
 * Declares the plain data shapes for the XML exchanged with a biometric device service and in an
 * authentication request: capture options, the capture reply, service discovery, device
 * registration, and the Auth request with its reply. The classes hold only public fields with
 * defaults. XmlAttribute, XmlElement, XmlArray and XmlText map those fields for XmlSerializer, and
 * all classes but RDInterface and RDService also carry DataContract markings. Nothing here
 * validates values, so counts, codes and scores stay strings exactly as read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using mantra.device.reg.aadhaar.data;
using mantra.device.reg.aadhaar.framework;
using mantra.device.reg.aadhaar.pid;

namespace mantra.device.reg.aadhaar.framework
{
    /// <summary>
    /// XmlSerializer writes and reads enum members by name, so values appear as "n" and "y";
    /// default(YesNoType) is n.
    /// </summary>
    public enum YesNoType { n, y, };

    /// <summary>
    /// Values start at 1, so default(AuthType) is 0, which has no name; the capture code parses its
    /// mode string into this enum and only tests for Auth.
    /// </summary>
    public enum AuthType
    {
        Auth=1,
        eKYC=2
    }

    /// <summary>
    /// Under DataContractSerializer these fields become child elements rather than attributes,
    /// ordered alphabetically since no Order is set, so one object gives differently shaped XML
    /// from the two serializers; EmitDefaultValue=true keeps null and default members in that
    /// output.
    /// </summary>
    [DataContract(Name = "Uses", Namespace = "")]
    [XmlRoot(ElementName = "Uses")]
    public class Uses
    {
        /// <summary>
        /// Each flag defaults to the text "n" except bt, which starts empty; as non-null strings
        /// they are always written, so an unset flag still appears as "n".
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pi = "n";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pa = "n";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pfa = "n";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string bio = "n";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string bt = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pin = "n";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string otp = "n";
    }

    [DataContract(Name = "Tkn", Namespace = "")]
    [XmlRoot(ElementName = "Tkn")]
    public class Tkn
    {
        /// <summary>
        /// type and ver start as "PIN" and "1.0" while value stays null, and XmlSerializer omits
        /// null attributes, so a fresh Tkn serializes with only type and ver.
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string type = "PIN";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string ver = "1.0";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string value = null;
    }

    [DataContract(Name = "Meta", Namespace = "")]
    [XmlRoot(ElementName = "Meta")]
    public class Meta
    {
        /// <summary>
        /// Every Meta attribute starts as an empty string rather than null, so XmlSerializer writes
        /// each one as an empty attribute even when it is unset.
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string udc = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string rdsId = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string rdsVer = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string dpId = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string fdc = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pip = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pio = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string sdc = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string lot = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string lov = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string idc = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pmode = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string nmpoints = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string fCount = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string iCount = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pCount = "";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string qScore = "";
    }
}


namespace mantra.mfs100.reg.aadhaar.uidaiclasses
{
    [DataContract(Name = "Auth", Namespace = "")]
    [XmlRoot(ElementName = "Auth")]
    public class Auth
    {
        /// <summary>
        /// Identifier fields default to null and stay out of the XML until assigned; ver is the
        /// only attribute with a preset value, "1.6".
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string uid = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string tid = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string ac = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string sa = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string ver = "1.6";
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string txn = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string lk = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string rc = null;
        /// <summary>
        /// The child objects are null by default and XmlSerializer writes no element for a null
        /// reference, so each must be assigned to appear.
        /// </summary>
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="Uses")] public Uses uses = null;
        [XmlElement(ElementName="Tkn")][DataMember(EmitDefaultValue=true)] public Tkn tkn = null;
        [XmlElement(ElementName="Meta")][DataMember(EmitDefaultValue=true)] public Meta meta = null;
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="Skey")] public mantra.device.reg.aadhaar.data.Skey skey = null;
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="Data")] public mantra.device.reg.aadhaar.data.Data data = null;
        [XmlElement(ElementName="Hmac")][DataMember(EmitDefaultValue=true)] public mantra.device.reg.aadhaar.data.Hmac hmac = null;
    }

    [DataContract(Name = "AuthRes", Namespace = "")]
    [XmlRoot(ElementName = "AuthRes")]
    public class AuthRes
    {
        /// <summary>
        /// ret has no initializer and is a value type, so a reply without a ret attribute reads as
        /// n.
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public YesNoType ret;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string code = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string txn = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string err = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string ts = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string actn = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string info = null;
    }
}


namespace mantra.device.reg.aadhaar.framework
{
    [DataContract(Name = "Opts", Namespace = "")]
    [XmlRoot(ElementName = "Opts")]
    public class Opts
    {
        /// <summary>
        /// Every Opts field defaults to null, so only assigned options are written; to produce an
        /// empty otp attribute, otp must be set to an empty string.
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue = true)] public string fCount = null;
        [DataMember(EmitDefaultValue = true)][XmlAttribute] public string fType = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string iCount = null;
        [DataMember(EmitDefaultValue = true)][XmlAttribute] public string iType = null;
        [XmlAttribute][DataMember(EmitDefaultValue = true)] public string pCount = null;
        [XmlAttribute][DataMember(EmitDefaultValue = true)] public string pType = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string format = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string pidVer = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string timeout = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string otp = null;
        [DataMember(EmitDefaultValue = true)][XmlAttribute] public string wadh = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string posh = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string env = null;
    }

    [DataContract(Name = "Param", Namespace = "")]
    [XmlRoot(ElementName = "Param")]
    public class Param
    {
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string name = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string value = null;
    }

    [DataContract(Name = "PidOptions", Namespace = "")]
    [XmlRoot(ElementName = "PidOptions")]
    public class PidOptions
    {
        /// <summary>
        /// ver defaults to "1.0", matching the ver attribute that the SyncByte options string puts
        /// on PidOptions.
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string ver = "1.0";
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="Opts")] public Opts opts = null;
        [XmlElement(ElementName="Demo")][DataMember(EmitDefaultValue=true)] public mantra.device.reg.aadhaar.pid.Demo demo = null;
        /// <summary>
        /// XmlArray wraps the list in one CustOpts element, and each item takes the default element
        /// name Param from its type. Three entries give CustOpts with three Param children, and a
        /// null list writes no CustOpts at all.
        /// </summary>
        [DataMember(EmitDefaultValue=true)][XmlArray(ElementName="CustOpts")] public List<Param> param = null;
    }

    [DataContract(Name = "RegisterDevice", Namespace = "")]
    [XmlRoot(ElementName = "RegisterDevice")]
    public class RegisterDevice
    {
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string ver = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string ts = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string txn = null;
        /// <summary>
        /// XmlElement on a list writes each Device directly under RegisterDevice with no wrapper,
        /// unlike the CustOpts array above, so two devices give two sibling Device elements.
        /// </summary>
        [XmlElement(ElementName="Device")][DataMember(EmitDefaultValue=true)] public List<Device> device = null;
    }

    [DataContract(Name = "Device", Namespace = "")]
    [XmlRoot(ElementName = "Device")]
    public class Device
    {
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string type = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string tid = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string dc = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string mi = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string mc = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string dpId = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string idHash = null;
    }

    /// <summary>
    /// The class name differs from its element name: it reads and writes DeviceInfo, which is also
    /// the element name PidData uses for it.
    /// </summary>
    [DataContract(Name = "DeviceInfo", Namespace = "")]
    [XmlRoot(ElementName = "DeviceInfo")]
    public class DeviceDriverInfo
    {
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string dpId = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string rdsId = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string rdsVer = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string mi = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string mc = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string dc = null;
    }

    [DataContract(Name = "PidData", Namespace = "")]
    [XmlRoot(ElementName = "PidData")]
    public class PidData
    {
        /// <summary>
        /// resp maps the Resp element whose errCode the capture code compares with "0"; Skey, Hmac
        /// and Data come from the data namespace and are null until filled.
        /// </summary>
        [XmlElement(ElementName="Resp")][DataMember(EmitDefaultValue=true)] public Resp resp = null;
        [XmlElement(ElementName="DeviceInfo")][DataMember(EmitDefaultValue=true)] public DeviceDriverInfo deviceDriverInfo = null;
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="Skey")] public mantra.device.reg.aadhaar.data.Skey skey = null;
        [XmlElement(ElementName="Hmac")][DataMember(EmitDefaultValue=true)] public mantra.device.reg.aadhaar.data.Hmac hmac = null;
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="Data")] public mantra.device.reg.aadhaar.data.Data data = null;
    }

    [DataContract(Name = "PidEncInfo", Namespace = "")]
    [XmlRoot(ElementName = "PidEncInfo")]
    public class PidEncInfo
    {
        /// <summary>
        /// All four values are attributes here, whereas PidData carries Skey and Hmac as child
        /// elements.
        /// </summary>
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string skey = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string hmac = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string ci = null;
        [XmlAttribute] [DataMember(EmitDefaultValue = true)] public string ki = null;
    }

    [DataContract(Name = "ProviderModel", Namespace = "")]
    [XmlRoot(ElementName = "ProviderModel")]
    public class ProviderModel
    {
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string mi = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string type = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string level = null;
    }

    /// <summary>
    /// RDInterface and RDService carry only XmlSerializer attributes, unlike the other classes
    /// here, which also have DataContract markings.
    /// </summary>
    [XmlRoot(ElementName = "Interface")]
    public class RDInterface
    {
        [XmlAttribute] public string id = null;
        [XmlAttribute] public string path = null;
    }

    [XmlRoot(ElementName = "RDService")]
    public class RDService
    {
        [XmlAttribute] public string status = null;
        [XmlAttribute] public string info = null;
        /// <summary>
        /// Interface and Version repeat directly under RDService with no wrapper. Attributes and
        /// elements are declared interleaved, but XmlSerializer places every attribute on the start
        /// tag regardless of field order.
        /// </summary>
        [XmlElement(ElementName="Interface")] public List<RDInterface> rdInterface = null;
        [XmlAttribute] public string rdsId = null;
        [XmlAttribute] public string dpId = null;
        [XmlElement(ElementName="Version")] public List<RDVersion> rdVersion = null;
    }

    [DataContract(Name = "Version", Namespace = "")]
    [XmlRoot(ElementName = "Version")]
    public class RDVersion
    {
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string rdsVer = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string rdsMD5 = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string osId = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string osVer = null;
        /// <summary>
        /// ProviderModel entries repeat directly inside each Version element.
        /// </summary>
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="ProviderModel")] public List<ProviderModel> providerModel = null;
    }

    [DataContract(Name = "RegisterDeviceResp", Namespace = "")]
    [XmlRoot(ElementName = "RegisterDeviceResp")]
    public class RegisterDeviceResp
    {
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string ts = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string txn = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string code = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string err = null;
    }

    [DataContract(Name = "Resp", Namespace = "")]
    [XmlRoot(ElementName = "Resp")]
    public class Resp
    {
        /// <summary>
        /// Every Resp value is kept as text, so the capture code compares errCode with the string
        /// "0", and any caller doing arithmetic on qScore or the counts must parse them first.
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string errCode = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string errInfo = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string iCount = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pCount = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string fCount = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string fType = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string iType = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string pType = null;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string nmPoints = null;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string qScore = null;
    }
}


namespace mantra.device.reg.aadhaar.framework.Response
{
    [DataContract(Name = "UIDAIRDServices", Namespace = "")]
    [XmlRoot(ElementName = "UIDAIRDServices")]
    public class UIDAIRDServices
    {
        /// <summary>
        /// RDService resolves to the framework class because name lookup searches the enclosing
        /// namespace; each RDService element under the root becomes one list entry.
        /// </summary>
        [XmlElement(ElementName="RDService")][DataMember(EmitDefaultValue=true)] public List<RDService> rDService = null;
    }
}


namespace mantra.device.reg.aadhaar.pid
{
    [DataContract(Name = "Bio", Namespace = "")]
    [XmlRoot(ElementName = "Bio")]
    public class Bio
    {
        /// <summary>
        /// These fields have no initializers, so all start null; type, posh and bs are attributes,
        /// while value, through XmlText, is the element's text content.
        /// </summary>
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string type;
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string posh;
        [XmlText][DataMember(EmitDefaultValue=true)] public string value;
        [DataMember(EmitDefaultValue=true)][XmlAttribute] public string bs;
    }

    [DataContract(Name = "Bios", Namespace = "")]
    [XmlRoot(ElementName = "Bios")]
    public class Bios
    {
        [XmlAttribute][DataMember(EmitDefaultValue=true)] public string dih = null;
        /// <summary>
        /// dih is an attribute, and Bio elements repeat directly under Bios with no wrapper.
        /// </summary>
        [DataMember(EmitDefaultValue=true)][XmlElement(ElementName="Bio")] public List<Bio> bio = null;
    }
}
