// Stand-in for the WMI class Win32_NetworkAdapterConfiguration of System.Management, which Mono
// ships but leaves unimplemented: lists this machine's network adapters from
// System.Net.NetworkInformation with the two properties the program reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        readonly string path;

        public ManagementClass(string path) { this.path = path; }

        public ManagementObjectCollection GetInstances()
        {
            if (path != "Win32_NetworkAdapterConfiguration")
                throw new NotSupportedException(path);
            return new ManagementObjectCollection(NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => new ManagementObject(new Dictionary<string, object>
                {
                    // IPEnabled: TCP/IP is bound to the adapter, i.e. it is up with an address.
                    { "IPEnabled", n.OperationalStatus == OperationalStatus.Up && n.GetIPProperties().UnicastAddresses.Count > 0 },
                    { "MacAddress", string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) },
                })).ToList());
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }

        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }

        public void Dispose() { }
    }

    public class ManagementObject : IDisposable
    {
        readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties) { this.properties = properties; }

        public object this[string propertyName] { get { return properties[propertyName]; } }

        public void Dispose() { }
    }
}
