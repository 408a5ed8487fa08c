using System;
using System.IO;
using System.Linq;
using Brimeto.Core;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.XnpInternal;
using Brimeto.Types;
using Brimeto.Types.Devices;

/// <summary>
///   IDL file XNP_IDLs/Core_SupervisorDiagnostic.idl
///   Generated functions
///     - GetInternalCapabilitiesV2ﬂ
///     - VerifyDeviceStatesﬂ
///     - SetDeviceTestModeﬂ
///     - GetDeviceTestModeﬂ
///     - SetDevicePowerStateﬂ
///     - ClearOwireCacheﬂ
///     - GetNetworkAdaptersﬂ
/// </summary>

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// GetInternalCapabilitiesV2 - 
    /// 
    /// Returns the internal device capabilities of the device.
    /// </summary>
    /// <Requestˇ"GetInternalCapabilitiesV2"></Request>
    [Brimeto.Types.Request]
    class GetInternalCapabilitiesV2_Request : Brimeto.Types.Devices.DeviceRequest<GetInternalCapabilitiesV2_Request>
    {
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 11;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public GetInternalCapabilitiesV2_Request()
        {
        }

        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "GetInternalCapabilitiesV2"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)2); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // This request carries no payload, so serialising it writes zero bytes. The empty
            // try/catch keeps the same shape as the other messages.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // Parsed is set to Complete only after every read succeeds. Any exception marks it
            // Failed and is rethrown with its stack intact, so callers get both the status and the
            // error.
            try
            {
                // Parse all user properties

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                // A bare throw keeps the original stack trace. Catching here only records the
                // Failed status; it does not swallow the error.
                throw;
            }
        }
    }

    /// <summary>
    /// GetInternalCapabilitiesV2 - 
    /// 
    /// Returns the internal device capabilities of the device.
    /// </summary>
    /// <Response></returns>
    [Brimeto.Types.Response]
    class GetInternalCapabilitiesV2_Response : Brimeto.Types.Devices.DeviceResponse<GetInternalCapabilitiesV2_Response>
    {
        /// <summary>
        /// Request and response share Id 11 and interface 254. These two values pair a reply with
        /// its request, so they must change together.
        /// </summary>
        private Brimeto.Types.TArray<Brimeto.Core.CommonTypes.CapabilityV2> internalCaps;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 11;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public GetInternalCapabilitiesV2_Response()
        {
            // Starts as an empty array so that a default-constructed response serialises as an
            // empty list, not a null.
            internalCaps = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.CapabilityV2>();
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public GetInternalCapabilitiesV2_Response(Brimeto.Types.TArray<Brimeto.Core.CommonTypes.CapabilityV2> internalCaps)
        {
            // The reference is stored as given. A null passed here is kept until ToBinaryStream
            // dereferences it.
            this.internalCaps = internalCaps;
        }
                
        /// <summary>
        /// The getter and setter rely on implicit conversions between TArray and a plain array.
        /// Assigning an array replaces the whole collection.
        /// </summary>
        public Brimeto.Core.CommonTypes.CapabilityV2[] InternalCaps { get { return this.internalCaps; } set { this.internalCaps = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "GetInternalCapabilitiesV2"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)2); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The array writes itself, including whatever length framing TArray uses, so the
                // parse side must unpack the same TArray type to read it back.
                this.internalCaps.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // Parsing replaces internalCaps with a new instance through the out parameter. Any
            // reference a caller took from the InternalCaps getter earlier does not see the parsed
            // values.
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<Brimeto.Core.CommonTypes.CapabilityV2>>(reader, out this.internalCaps);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// VerifyDeviceStates - 
    /// 
    /// 
    /// </summary>
    /// <Requestˇ"VerifyDeviceStates"></Request>
    [Brimeto.Types.Request]
    class VerifyDeviceStates_Request : Brimeto.Types.Devices.DeviceRequest<VerifyDeviceStates_Request>
    {
        /// <summary>
        /// The order of these fields matches the wire order used in ParseBinaryStream.
        /// </summary>
        private Brimeto.Types.TU8 deviceType;
        private Brimeto.Types.TU32 deviceSerial;
        private Brimeto.Core.XnpInternal.DevicePowerState fromState;
        private Brimeto.Core.XnpInternal.DevicePowerState toSTate;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 12;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public VerifyDeviceStates_Request()
        {
            // Defaults are fresh wrapper instances, so every field is non-null after the
            // parameterless constructor.
            deviceType = new Brimeto.Types.TU8();
            deviceSerial = new Brimeto.Types.TU32();
            // Both states default to None until they are set or parsed.
            fromState = DevicePowerState.None;
            toSTate = DevicePowerState.None;
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public VerifyDeviceStates_Request(Brimeto.Types.TU8 deviceType, Brimeto.Types.TU32 deviceSerial, Brimeto.Core.XnpInternal.DevicePowerState fromState, Brimeto.Core.XnpInternal.DevicePowerState toSTate)
        {
            // The values are stored as given, with no check that the two states differ or that the
            // device is known.
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
            this.fromState = fromState;
            this.toSTate = toSTate;
        }
                
        public Brimeto.Types.TU8 DeviceType { get { return this.deviceType; } set { this.deviceType = value; } }

        public Brimeto.Types.TU32 DeviceSerial { get { return this.deviceSerial; } set { this.deviceSerial = value; } }

        public Brimeto.Core.XnpInternal.DevicePowerState FromState { get { return this.fromState; } set { this.fromState = value; } }

        public Brimeto.Core.XnpInternal.DevicePowerState ToSTate { get { return this.toSTate; } set { this.toSTate = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "VerifyDeviceStates"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)34); } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.deviceType.ToBinaryStream(writer);
                this.deviceSerial.ToBinaryStream(writer);
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Core.XnpInternal.DevicePowerState>(this.fromState, writer);
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Core.XnpInternal.DevicePowerState>(this.toSTate, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU8>(reader, out this.deviceType);
// The serial follows the device type with no separator, so its bytes start right after however
// many bytes the TU8 unpack consumed.
Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.deviceSerial);
// Both states are read as enums in the same order the fields are declared, from state first and to
// state second, so the sender must write them in that order too.
this.fromState = (Brimeto.Core.XnpInternal.DevicePowerState)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Core.XnpInternal.DevicePowerState>(reader);
this.toSTate = (Brimeto.Core.XnpInternal.DevicePowerState)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Core.XnpInternal.DevicePowerState>(reader);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// VerifyDeviceStates - 
    /// 
    /// 
    /// </summary>
    /// <Response></returns>
    [Brimeto.Types.Response]
    class VerifyDeviceStates_Response : Brimeto.Types.Devices.DeviceResponse<VerifyDeviceStates_Response>
    {
        /// <summary>
        /// The response Id 12 matches the request Id; both must change together.
        /// </summary>
        private Brimeto.Types.TArray<StateTransitionResult> stateTransitionsResults;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 12;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public VerifyDeviceStates_Response()
        {
            // Empty by default, so a reply with no results serialises as an empty array, not a
            // null.
            stateTransitionsResults = new Brimeto.Types.TArray<StateTransitionResult>();
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public VerifyDeviceStates_Response(Brimeto.Types.TArray<StateTransitionResult> stateTransitionsResults)
        {
            // A null here is stored as is, and ToBinaryStream would then dereference it.
            this.stateTransitionsResults = stateTransitionsResults;
        }
                
        /// <summary>
        /// Assigning through this property converts the array to a TArray and replaces the previous
        /// list.
        /// </summary>
        public StateTransitionResult[] StateTransitionsResults { get { return this.stateTransitionsResults; } set { this.stateTransitionsResults = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "VerifyDeviceStates"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)34); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The array is the whole payload; nothing precedes or follows it on the wire.
                this.stateTransitionsResults.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<StateTransitionResult>>(reader, out this.stateTransitionsResults);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// SetDeviceTestMode - Set test mode for a particular device
    /// 
    /// This function will set the test mode for a particular device
    /// </summary>
    /// <Request deviceType="DeviceType" deviceSerial="DeviceSerial">EDeviceTestMode</Request>
    [Brimeto.Types.Request]
    class SetDeviceTestMode_Request : Brimeto.Types.Devices.DeviceRequest<SetDeviceTestMode_Request>
    {
        /// <summary>
        /// The declaration order differs from the Get request, but what counts is the write order
        /// in ToBinaryStream.
        /// </summary>
        private Brimeto.Types.TU32 testMode;
        private Brimeto.Types.TU8 deviceType;
        private Brimeto.Types.TU32 deviceSerial;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 13;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public SetDeviceTestMode_Request()
        {
            // The mask starts as a default TU32, so a request sent without setting it carries the
            // default mask value.
            testMode = new Brimeto.Types.TU32();
            deviceType = new Brimeto.Types.TU8();
            deviceSerial = new Brimeto.Types.TU32();
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public SetDeviceTestMode_Request(Brimeto.Types.TU32 testMode, Brimeto.Types.TU8 deviceType, Brimeto.Types.TU32 deviceSerial)
        {
            // Stored as given; any bit combination is accepted here.
            this.testMode = testMode;
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
        }
                
        ///A mask indicating which test modes are being enabled/disabled (see EDeviceTestMode)
        public Brimeto.Types.TU32 TestMode { get { return this.testMode; } set { this.testMode = value; } }

        ///Device Type
        public Brimeto.Types.TU8 DeviceType { get { return this.deviceType; } set { this.deviceType = value; } }

        ///Device Serial
        public Brimeto.Types.TU32 DeviceSerial { get { return this.deviceSerial; } set { this.deviceSerial = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "SetDeviceTestMode"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)2); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The test mode mask goes on the wire first, before the device type and serial,
                // even though the Get request starts with the device type. Code that shares a
                // layout between the two would misread this one.
                this.testMode.ToBinaryStream(writer);
// This write must stay between the mask and the serial; the receiver reads these positionally.
this.deviceType.ToBinaryStream(writer);
this.deviceSerial.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.testMode);
                Globals.UnPack(reader, out this.deviceType);
                Globals.UnPack(reader, out this.deviceSerial);
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// SetDeviceTestMode - Set test mode for a particular device
    /// 
    /// This function will set the test mode for a particular device
    /// </summary>
    /// <Response></returns>
    [Brimeto.Types.Response]
    class SetDeviceTestMode_Response : Brimeto.Types.Devices.DeviceResponse<SetDeviceTestMode_Response>
    {
        
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 13;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public SetDeviceTestMode_Response()
        {
            
        }

                

        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "SetDeviceTestMode"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)2); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // This response has no fields, so a successful reply is just the framed header with an
            // empty body.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // Nothing is read, so any body bytes beyond the header are left unread here.
            try
            {
                // Parse all user properties

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// GetDeviceTestMode - Get test mode for a particular device
    /// 
    /// This function will get the test mode for a particular device
    /// </summary>
    /// <Request deviceType="DeviceType" deviceSerial="DeviceSerial">EDeviceTestMode</Request>
    [Brimeto.Types.Request]
    class GetDeviceTestMode_Request : Brimeto.Types.Devices.DeviceRequest<GetDeviceTestMode_Request>
    {
        /// <summary>
        /// Both fields are optional by protocol, but they are still always written, so a receiver
        /// sees default values rather than missing fields.
        /// </summary>
        private Brimeto.Types.TU8 deviceType;
        private Brimeto.Types.TU32 deviceSerial;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 14;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public GetDeviceTestMode_Request()
        {
            // These defaults are what a request sends when the caller sets neither field.
            deviceType = new Brimeto.Types.TU8();
            deviceSerial = new Brimeto.Types.TU32();
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public GetDeviceTestMode_Request(Brimeto.Types.TU8 deviceType, Brimeto.Types.TU32 deviceSerial)
        {
            // Stored as given; setting one field without the other is not rejected here.
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
        }
                
        ///OPTIONAL PARAMETERS.  If device type and device serial are absent then all connected devices that implement this function will return their current test modes
        public Brimeto.Types.TU8 DeviceType { get { return this.deviceType; } set { this.deviceType = value; } }

        public Brimeto.Types.TU32 DeviceSerial { get { return this.deviceSerial; } set { this.deviceSerial = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "GetDeviceTestMode"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)2); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The device type is written before the serial, matching the read order in
                // ParseBinaryStream below.
                this.deviceType.ToBinaryStream(writer);
// A default-constructed request still writes both fields, so "absent" is sent as whatever a fresh
// TU8 and TU32 serialise to, not as missing bytes.
this.deviceSerial.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU8>(reader, out this.deviceType);
Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.deviceSerial);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// GetDeviceTestMode - Get test mode for a particular device
    /// 
    /// This function will get the test mode for a particular device
    /// </summary>
    /// <Response></returns>
    [Brimeto.Types.Response]
    class GetDeviceTestMode_Response : Brimeto.Types.Devices.DeviceResponse<GetDeviceTestMode_Response>
    {
        /// <summary>
        /// The response Id 14 matches the request Id 14.
        /// </summary>
        private Brimeto.Types.TArray<TestModeInfo> testModeInfoList;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 14;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public GetDeviceTestMode_Response()
        {
            // An empty list is the default, so "no devices reported" and a fresh response
            // serialise the same way.
            testModeInfoList = new Brimeto.Types.TArray<TestModeInfo>();
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public GetDeviceTestMode_Response(Brimeto.Types.TArray<TestModeInfo> testModeInfoList)
        {
            // A null list here is kept as given.
            this.testModeInfoList = testModeInfoList;
        }
                
        ///A list of test modes for specific devices
        public TestModeInfo[] TestModeInfoList { get { return this.testModeInfoList; } set { this.testModeInfoList = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "GetDeviceTestMode"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)2); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The list is the only payload field.
                this.testModeInfoList.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<TestModeInfo>>(reader, out this.testModeInfoList);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// SetDevicePowerState - 
    /// 
    /// 
    /// </summary>
    /// <Requestˇ"SetDevicePowerState"></Request>
    [Brimeto.Types.Request]
    class SetDevicePowerState_Request : Brimeto.Types.Devices.DeviceRequest<SetDevicePowerState_Request>
    {
        /// <summary>
        /// These fields go on the wire in declaration order: type, serial, power state.
        /// </summary>
        private Brimeto.Types.TU8 deviceType;
        private Brimeto.Types.TU32 deviceSerial;
        private Brimeto.Core.XnpInternal.DevicePowerState devicePowerState;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 15;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public SetDevicePowerState_Request()
        {
            // A default request targets the device identified by default TU8 and TU32 values, with
            // power state None.
            deviceType = new Brimeto.Types.TU8();
            deviceSerial = new Brimeto.Types.TU32();
            devicePowerState = DevicePowerState.None;
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public SetDevicePowerState_Request(Brimeto.Types.TU8 deviceType, Brimeto.Types.TU32 deviceSerial, Brimeto.Core.XnpInternal.DevicePowerState devicePowerState)
        {
            // Stored without checking that the power state is a defined enum value.
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
            this.devicePowerState = devicePowerState;
        }
                
        public Brimeto.Types.TU8 DeviceType { get { return this.deviceType; } set { this.deviceType = value; } }

        public Brimeto.Types.TU32 DeviceSerial { get { return this.deviceSerial; } set { this.deviceSerial = value; } }

        public Brimeto.Core.XnpInternal.DevicePowerState DevicePowerState { get { return this.devicePowerState; } set { this.devicePowerState = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "SetDevicePowerState"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)34); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.deviceType.ToBinaryStream(writer);
this.deviceSerial.ToBinaryStream(writer);
// The write order here (type, serial, power state) must match the read order in ParseBinaryStream
// below, or a round trip puts the bytes into the wrong fields.
Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Core.XnpInternal.DevicePowerState>(this.devicePowerState, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU8>(reader, out this.deviceType);
// This read must follow the device type read, as the matching write does.
Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.deviceSerial);
// The power state is read last, so it must stay the final field written by the matching
// ToBinaryStream above.
this.devicePowerState = (Brimeto.Core.XnpInternal.DevicePowerState)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Core.XnpInternal.DevicePowerState>(reader);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// SetDevicePowerState - 
    /// 
    /// 
    /// </summary>
    /// <Response></returns>
    [Brimeto.Types.Response]
    class SetDevicePowerState_Response : Brimeto.Types.Devices.DeviceResponse<SetDevicePowerState_Response>
    {
        /// <summary>
        /// The response carries back a single power state under the same Id 15 as the request.
        /// </summary>
        private Brimeto.Core.XnpInternal.DevicePowerState devicePowerState;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 15;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public SetDevicePowerState_Response()
        {
            // None is the default, so a response that is never parsed reports None.
            devicePowerState = DevicePowerState.None;
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public SetDevicePowerState_Response(Brimeto.Core.XnpInternal.DevicePowerState devicePowerState)
        {
            this.devicePowerState = devicePowerState;
        }
                
        public Brimeto.Core.XnpInternal.DevicePowerState DevicePowerState { get { return this.devicePowerState; } set { this.devicePowerState = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "SetDevicePowerState"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)34); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The enum is the whole payload, written with the same helper that
                // ParseBinaryStream reads with.
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Core.XnpInternal.DevicePowerState>(this.devicePowerState, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                this.devicePowerState = (Brimeto.Core.XnpInternal.DevicePowerState)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Core.XnpInternal.DevicePowerState>(reader);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// ClearOwireCache - 
    /// 
    /// Flushes the device state cache so that any device state from a previous FC engine instance that is not flushed or does not support on-device caching will be removed from the FC application memory.
    /// </summary>
    /// <Requestˇ"ClearOwireCache"></Request>
    [Brimeto.Types.Request]
    class ClearOwireCache_Request : Brimeto.Types.Devices.DeviceRequest<ClearOwireCache_Request>
    {
        /// <summary>
        /// An empty filter is sent the same way as an omitted one. The protocol treats both as a
        /// request to clear every cached device.
        /// </summary>
        private Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance> filterDevices;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 16;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public ClearOwireCache_Request()
        {
            // The default is an empty list, which by the property note means clearing the whole
            // cache.
            filterDevices = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance>();
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public ClearOwireCache_Request(Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance> filterDevices)
        {
            // A null here is kept as given and reaches ToBinaryStream unchanged.
            this.filterDevices = filterDevices;
        }
                
        /// [Optional] Specifies which devices to clear from the cache. If no valids devices are specified the all devices in the cache will be clear (this is same as leaving out the variable)
        public Brimeto.Core.CommonTypes.DeviceInstance[] FilterDevices { get { return this.filterDevices; } set { this.filterDevices = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "ClearOwireCache"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)3); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The filter list is the entire request body.
                this.filterDevices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance>>(reader, out this.filterDevices);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// ClearOwireCache - 
    /// 
    /// Flushes the device state cache so that any device state from a previous FC engine instance that is not flushed or does not support on-device caching will be removed from the FC application memory.
    /// </summary>
    /// <Response></returns>
    [Brimeto.Types.Response]
    class ClearOwireCache_Response : Brimeto.Types.Devices.DeviceResponse<ClearOwireCache_Response>
    {
        /// <summary>
        /// The response reports whether a restart is needed to finish clearing the cache.
        /// </summary>
        private Brimeto.Types.TBool requireRestart;
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 16;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public ClearOwireCache_Response()
        {
            // A default TBool, so a fresh response reports the default flag value until it is set
            // or parsed.
            requireRestart = new Brimeto.Types.TBool();
            
        }

        /// <summary>
        /// Const ctor: set all fields to passed in var
        /// </summary>
        public ClearOwireCache_Response(Brimeto.Types.TBool requireRestart)
        {
            this.requireRestart = requireRestart;
        }
                
        /// True if the device must restart to fully complete clear cache execution.
        public Brimeto.Types.TBool RequireRestart { get { return this.requireRestart; } set { this.requireRestart = value; } }


        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "ClearOwireCache"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)3); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The single flag is the whole payload.
                this.requireRestart.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parse all user properties
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TBool>(reader, out this.requireRestart);

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// GetNetworkAdapters - 
    /// 
    /// 
    /// </summary>
    /// <Requestˇ"GetNetworkAdapters"></Request>
    [Brimeto.Types.Request]
    class GetNetworkAdapters_Request : Brimeto.Types.Devices.DeviceRequest<GetNetworkAdapters_Request>
    {
        /// <summary>
        /// RpcId
        /// </summary>
        public const byte Id = 17;

        /// <summary>
        /// Const ctor: set all fields to default value
        /// </summary>
        public GetNetworkAdapters_Request()
        {
        }

        /// IsInternalˇDefaultValue(false)
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// Func_Id
        public override byte Func_Id { get { return Id; } }
        
        /// Func_Name
        public override System.String Func_Name { get { return "GetNetworkAdapters"; } }
        
        /// Func_Interface_Id
        public override byte Func_InterfaceId { get { return (byte)254; } }

        /// <summary>
        /// TimeOut
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return ((UInt16)(UInt16)0); } }

        /// <summary>
        /// ToBinaryStream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // No payload is written for this request; the Id and interface alone identify it.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ParseBinaryStream
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // Nothing is read, so parsing always succeeds and sets Complete.
            try
            {
                // Parse all user properties

                //Done
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                //Failed
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
