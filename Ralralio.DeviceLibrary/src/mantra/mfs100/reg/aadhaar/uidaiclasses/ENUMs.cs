/*
 * Declares the enums for serialized values; XmlSerializer writes an enum by its member name, for
 * example YesNoType.y as y. An uninitialized field of one of these types holds the first member,
 * value zero, whatever DefaultValue the type carries. For BiometricPosition that is LEFT_IRIS,
 * while the declared default is UNKNOWN.
 */
using System.ComponentModel;


namespace mantra.mfs100.reg.aadhaar.uidaiclasses
{
    [DefaultValue( YesNoType.n )]
    public enum YesNoType
    {
        y,
        n
    };

    [DefaultValue( BiometricPosition.UNKNOWN )]
    public enum BiometricPosition
    {
        LEFT_IRIS,
        RIGHT_IRIS,
        LEFT_INDEX,
        LEFT_LITTLE,
        LEFT_MIDDLE,
        LEFT_RING,
        LEFT_THUMB,
        RIGHT_INDEX,
        RIGHT_LITTLE,
        RIGHT_MIDDLE,
        RIGHT_RING,
        RIGHT_THUMB,
        UNKNOWN
    }

    [DefaultValue( BiometricType.FMR )]
    public enum BiometricType
    {
        FMR,
        FIR,
        IIR
    }

    [DefaultValue( DataType.X )]
    public enum DataType
    {
        X,
        P
    };

    [DefaultValue( LotType.P )]
    public enum LotType
    {
        P,
        G
    };

    [DefaultValue( Gender.M )]
    public enum Gender
    {
        M,
        F,
        T
    };

    [DefaultValue( DobType.V )]
    public enum DobType
    {
        V,
        D,
        A
    };

    [DefaultValue( MatchingStrategy.E )]
    public enum MatchingStrategy
    {
        E,
        P,
        F
    };
}
