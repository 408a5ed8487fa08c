namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// The zero members are the starting values the record constructors assign, such as Invalid
    /// here and Text or WorldWide below.
    /// </summary>
    internal enum RadioFrequency : byte
    {
        Invalid = 0
    }

    internal enum NetworkType : byte
    {
        Invalid = 0,
        Infrastructure = 1,
        Adhoc = 2
    }

    internal enum EncryptionType : byte
    {
        Invalid = 0,
        None = 1,
        Wep = 2
    }

    internal enum AuthenticationMode : byte
    {
        Invalid = 0,
        Open = 1
    }

    internal enum ApplyChangesTimeframe : byte
    {
        Immediate = 0,
        CurrentConnectionClose = 1
    }

    internal enum InterfaceState : byte
    {
        NotReady = 0
    }

    internal enum KeyPhraseType : byte
    {
        Text = 0
    }

    internal enum RegulatoryDomain : byte
    {
        WorldWide = 0
    }
}
