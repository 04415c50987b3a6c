/*
 * Declares ScanBiometrics, which takes url, ENV and Authmode strings and returns a string.
 */
using System.Security.Cryptography.X509Certificates;
using System;

namespace Ralralio.DeviceLibrary.Device
{
    public interface IDevice
    {
        String ScanBiometrics(String url,String ENV, String Authmode);
    }
}
