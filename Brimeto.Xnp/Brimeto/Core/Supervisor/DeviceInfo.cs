using Brimeto.Types.Devices;
using Brimeto.Types;
using System;
using System.IO;

namespace Brimeto.Core.Supervisor
{
 #region DeviceInfo
 /// <summary>
 /// Device description value, type id 101. Fields go on the wire in the order they are declared.
 /// </summary>
 [Data]
 internal class DeviceInfo : DeviceValueType 
  {
    TU8 _deviceType;
    TU16 _address;
    TU32 _serialNumber;
    TStringA _name;
    TArray<TU16> _registeredClientsAddresses;

    public const UInt16 TypeId = 101;

    public DeviceInfo()
    {
        this._deviceType = new TU8();
        this._address = new TU16();
        this._serialNumber = new TU32();
        this._name = new TStringA();
        this._registeredClientsAddresses = new TArray<TU16>();
    }

    public DeviceInfo(TU8 deviceType, TU16 address, TU32 serialNumber, TStringA name, TArray<TU16> registeredClientsAddresses)
    {
        this._deviceType = deviceType;
        this._address = address;
        this._serialNumber = serialNumber;
        this._name = name;
        this._registeredClientsAddresses = registeredClientsAddresses;
    }
    
    #region properties
    public TU8 DeviceType
    {
        get { return this._deviceType; }
        set { this._deviceType = value; } 
    }
    public TU16 Address
    {
        get { return this._address; }
        set { this._address = value; } 
    }
    public TU32 SerialNumber
    {
        get { return this._serialNumber; }
        set { this._serialNumber = value; } 
    }
    public TStringA Name
    {
        get { return this._name; }
        set { this._name = value; } 
    }
    public TU16[] RegisteredClientsAddresses
    {
        get { return (TU16[])this._registeredClientsAddresses; }
        set { this._registeredClientsAddresses = (TArray<TU16>)value; } 
    }
    #endregion properties

    public override UInt16 Type_Id { get { return TypeId; } }
        
    /// <summary>
    /// The hash is constant, so the type stays consistent with Equals. Every instance falls in one
    /// bucket of a hashed collection.
    /// </summary>
    public override int GetHashCode() { return 0; }

    public override bool Equals(object obj)
    {
        if (obj == null) { return false; }
        // An object of another type, including a subclass, is compared by base.Equals instead of
        // field by field.
        if (obj.GetType() != typeof(DeviceInfo)) return base.Equals(obj);
        DeviceInfo _obj =  (DeviceInfo)obj;
        if(!_deviceType.Equals(_obj._deviceType)) return false;
        if(!_address.Equals(_obj._address)) return false;
        if(!_serialNumber.Equals(_obj._serialNumber)) return false;
        if(!_name.Equals(_obj._name)) return false;
        // The array is compared through TArray.Equals. Whether that compares elements depends on
        // TArray.
        if(!_registeredClientsAddresses.Equals(_obj._registeredClientsAddresses)) return false;
        return true;
    }

    /// <summary>
    /// ReferenceEquals handles the case where both sides are null and returns true. The casts to
    /// object stop this operator from recursing.
    /// </summary>
    public static bool operator == (DeviceInfo a, DeviceInfo b)
    {
        if (Object.ReferenceEquals(a, b)) { return true; }
        if (((object)a == null) || ((object)b == null)) { return false; }
        return a.Equals(b);
    }

    public static bool operator != (DeviceInfo a, DeviceInfo b) { return ! (a == b); }

    /// <summary>
    /// Order is device type, address, serial number, name, then client addresses. Parsing must
    /// match it.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {        
            this._deviceType.ToBinaryStream(writer);
            this._address.ToBinaryStream(writer);
            this._serialNumber.ToBinaryStream(writer);
            this._name.ToBinaryStream(writer);
            this._registeredClientsAddresses.ToBinaryStream(writer);
        }
        catch(Exception e)
        {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            Globals.UnPack(reader, out this._deviceType);
            Globals.UnPack(reader, out this._address);
            Globals.UnPack(reader, out this._serialNumber);
            Globals.UnPack(reader, out this._name);
            // The registered client addresses are the last field. If the stream ends early, the
            // exception leaves the status at Failed.
            Globals.UnPack(reader, out this._registeredClientsAddresses);
            Parsed = ParsedStatus.Complete;
        }
        catch (Exception e)
        {
            Parsed = ParsedStatus.Failed;
            throw;
        }
    }
 }
 #endregion DeviceInfo
}
