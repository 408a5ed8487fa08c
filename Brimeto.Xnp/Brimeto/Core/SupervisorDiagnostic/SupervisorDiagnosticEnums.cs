using System;

namespace Brimeto.Core.SupervisorDiagnostic
{
    internal enum ConsoleAppendMode : byte
    {
        None = 0
    }

    /// <summary>
    /// With Flags, AllOk = 0 stands for no bit set.
    /// </summary>
    [Flags]
    internal enum OneWireBusStatusFlags : byte
    {
        AllOk = 0
    }

    internal enum TestAction : byte
    {
        None = 0
    }
}
