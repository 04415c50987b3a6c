/*
 * Turns a Base64-encoded UTF-8 XML response into a flat pidxmlparams object of strings. Getpidxml
 * reads the Resp error attributes first. It goes on to DeviceInfo, Skey, Hmac and Data only when
 * errCode is "0". Any failure returns the object as filled so far instead of throwing, so callers
 * must check errCode and expect null fields.
 */
using System;
using System.Xml;

namespace Ralralio.NORVIRA
{
    public class pidxml
    {
        public static pidxmlparams Getpidxml(string PIDXML)
        {
            var pidparams = new pidxmlparams();
            try
            {
                // A null argument throws here and lands in the catch, while an empty string
                // returns an object whose fields are all null.
                if (PIDXML.Length > 0)
                {
                    var encodedbytes = Convert.FromBase64String(PIDXML);
                    var decodedbytes = System.Text.Encoding.UTF8.GetString(encodedbytes);
                    var xmldoc = new XmlDocument();
                    // With no resolver, external entities or DTDs referenced by the XML are not
                    // fetched.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(decodedbytes);
                    var resp = xmldoc.GetElementsByTagName("Resp");
                    pidparams.errInfo = resp[0].Attributes["errInfo"].Value;
                    pidparams.errCode = resp[0].Attributes["errCode"].Value;
                    if (pidparams.errCode == "0")
                    {
                        var dvcinfo = xmldoc.GetElementsByTagName("DeviceInfo")[0];
                        pidparams.rdsVer = dvcinfo.Attributes["rdsVer"].Value;
                        pidparams.dpId = dvcinfo.Attributes["dpId"].Value;
                        pidparams.rdsId = dvcinfo.Attributes["rdsId"].Value;
                        pidparams.mc = dvcinfo.Attributes["mc"].Value;
                        pidparams.mi = dvcinfo.Attributes["mi"].Value;
                        pidparams.dc = dvcinfo.Attributes["dc"].Value;
                        // The serial number comes from the srno attribute if present. Otherwise it
                        // comes from the first child of additional_info, but only when that
                        // element has at least two children. Otherwise it comes from
                        // RDScanner.Sno.
                        if (dvcinfo.Attributes["srno"] == null)
                        {
                            var additionalInfo = xmldoc.GetElementsByTagName("additional_info");
                            if (additionalInfo.Count > 0)
                            {
                                var paramInfo = additionalInfo[0].ChildNodes;
                                if (paramInfo.Count > 1)
                                {
                                    var name = paramInfo[0].Attributes["name"].Value;
                                    pidparams.srno = paramInfo[0].Attributes["value"].Value;
                                }
                                else
                                    pidparams.srno = Ralralio.DeviceLibrary.Device.RDScanner.Sno;
                                
                            }
                            else
                                pidparams.srno = Ralralio.DeviceLibrary.Device.RDScanner.Sno;
                        }
                        else
                        {
                            pidparams.srno = dvcinfo.Attributes["srno"].Value;
                        }
                        
                        // A missing Skey, Hmac or Data element makes the indexer return null, so
                        // the member access throws and the catch returns with these fields unset.
                        var skeyinfo = xmldoc.GetElementsByTagName("Skey")[0];
                        pidparams.ci = skeyinfo.Attributes["ci"].Value;
                        pidparams.SKEY = xmldoc.GetElementsByTagName("Skey")[0].InnerText;
                        pidparams.Hmac = xmldoc.GetElementsByTagName("Hmac")[0].InnerText;
                        pidparams.Data = xmldoc.GetElementsByTagName("Data")[0].InnerText;
                    }
                    return pidparams;

                }
                else
                    return pidparams;
            }
            catch(Exception ex)
            {
                // Malformed Base64, invalid XML, or a missing element or attribute all end here,
                // keeping whatever fields were set before the failure.
                return pidparams;
            }
        }
        /// <summary>
        /// Plain holder whose properties stay null until Getpidxml assigns them.
        /// </summary>
        public  class pidxmlparams
        {
            public string rdsVer { get; set; }
            public string dpId { get; set; }
            public string rdsId { get; set; }
            public string mc { get; set; }
            public string mi { get; set; }
            public string dc { get; set; }
            public string srno { get; set; }
            public string ci { get; set; }
            public string SKEY { get; set; }
            public string Hmac { get; set; }
            public string Data { get; set; }
            public string errInfo { get; set; }
            public string errCode { get; set; }
        }
    }
}
