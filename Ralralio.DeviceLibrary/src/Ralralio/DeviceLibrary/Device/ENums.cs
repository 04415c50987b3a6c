/*
 * Declares DeviceType, numbered from zero in listed order, and AuthType, whose two members are set
 * explicitly to 1 and 2.
 */
namespace Ralralio.DeviceLibrary.Device
{
    public enum DeviceType
    {
        Mantra,
        SecuGen,
        Startek,
        Biomatiques,
        Morpho,
        DigitalPersona,
        SyncByte,
        NextBiometrics
    }

    public enum AuthType
    {
        Auth = 1,
        ekyc = 2
    }
}
