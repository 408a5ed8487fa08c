using System;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Supervisor state; GetState_Response holds it as a raw byte.
    /// </summary>
    internal enum StateId : byte
    {
        None = 0,
        Boot = 1,
        Configure = 2,
        Ready = 3,
        Run = 4,
        Measurement = 5,
        PowerSave = 6,
        Off = 7
    }

    internal enum LinkTypes : byte
    {
        Invalid = 0,
        Any = 1,
        Xnp = 2,
        WiFi = 3,
        Cirronet = 4,
        StreamHorizontalAngleAtFullSpeed = 5
    }

    internal enum CapabilityStatusType : byte
    {
        None = 0,
        Valid = 1,
        FactoryCalibration = 2,
        UserCalibration = 3
    }

    internal enum PinPukStatus : byte
    {
        Invalid = 0,
        PinLocked = 1,
        PukLocked = 2
    }

    /// <summary>
    /// Result flags of RegisterClientToSupervisor2; a reconnect is valid only with
    /// AlreadyRegistered, SameName and SameAddess all set.
    /// </summary>
    [Flags]
    internal enum ClientRegisterErrorFlags : uint
    {
        None = 0,
        AlreadyRegistered = 0x01,
        SameName = 0x02,
        SameAddess = 0x04,
        Unlocked = 0x08,
        PinPukEnabled = 0x10
    }

    internal enum SubscriptionCommand : byte
    {
        None = 0,
        Subscribe = 1,
        Unsubscribe = 2,
        Start = 3,
        Stop = 4,
        Change = 5
    }

    /// <summary>
    /// Event subscriptions of a client, one bit each; callers combine them as bytes.
    /// </summary>
    [Flags]
    internal enum SubscriptionFlag : byte
    {
    }

    internal enum NetworkEventReason : byte
    {
        None = 0
    }

    internal enum ServerEventReason : byte
    {
        None = 0,
        CapabilitiesChanged = 1
    }

    internal enum StateChangeEventReason : byte
    {
        None = 0,
        EnteredToState = 1
    }

    internal enum SessionEventReason : byte
    {
        None = 0
    }

    internal enum DeviceStateChangeEventReason : byte
    {
        None = 0
    }

    internal enum SessionClientType : byte
    {
        Unknown = 0
    }

    internal enum LedPatternType : byte
    {
        None = 0
    }

    internal enum ProcessFailAct : byte
    {
        Nothing = 0
    }

    /// <summary>
    /// Interface of the supervisor device-control functions.
    /// </summary>
    internal enum FunctionInterfaceTypes : byte
    {
        DeviceControlInterface = 0xFF
    }

    /// <summary>
    /// Interface id of variables that belong to no interface.
    /// </summary>
    internal enum FunctionalInterfaceId : byte
    {
        FID_NONE = 0
    }

    /// <summary>
    /// Variable categories; MaintenanceServiceNeeded writes Diag as the literal 4.
    /// </summary>
    internal enum VariableCategories : ushort
    {
        Diag = 4
    }

    internal enum CalrivoVarCategoryTypes : ushort
    {
        Common = 1,
        Timing = 2
    }
}
