/*
 * Packs a device handler's instance, its 32-bit address and a current-state byte into one device
 * value tagged with type id 69 for binary transfer. ToBinaryStream emits the fields in the order
 * instance, address, state, and ParseBinaryStream unpacks them in that same order through
 * Globals.UnPack, so reordering one side breaks the other. Parsed records whether the last parse
 * finished or failed. Equals compares the three fields in turn, and the == and != operators build
 * on it.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.CommonTypes
{
    [Data]
    class DeviceHandlerInfo : DeviceValueType
    {
        DeviceInstance deviceHandlerInstance;
        TU32 deviceHandlerAddress;
        TU8 currentState;
        public const UInt16 TypeId = 69;
        /// <summary>
        /// Gives each field an empty wrapper so a default-built value can be compared or written
        /// without further setup.
        /// </summary>
        public DeviceHandlerInfo() 
        {
            deviceHandlerInstance = new DeviceInstance();
            deviceHandlerAddress = new TU32();
            currentState = new TU8();
        }
        public DeviceHandlerInfo(DeviceInstance deviceHandlerInstance, TU32 deviceHandlerAddress, TU8 currentState)
        {
            this.deviceHandlerInstance = deviceHandlerInstance;
            this.deviceHandlerAddress = deviceHandlerAddress;
            this.currentState = currentState;
        }
        public DeviceInstance DeviceHandlerInstance
        {
            get{return deviceHandlerInstance;}
            set {deviceHandlerInstance = value;}
        }
        public TU32 DeviceHandlerAddress
        {
            get{return deviceHandlerAddress;}
            set {deviceHandlerAddress = value;}
        }
        public TU8 CurrentState
        {
            get{return currentState;}
            set {currentState = value;}
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Returns the same value for every instance, so objects that Equals finds equal always
        /// share a hash code whatever their fields hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type match is required; a derived type is handed to the base comparison
            // instead.
            if (obj.GetType() != typeof(DeviceHandlerInfo))
                return base.Equals(obj);

            DeviceHandlerInfo d = (DeviceHandlerInfo)obj;
            if (!deviceHandlerInstance.Equals(d.deviceHandlerInstance))
                return false;
            if (!deviceHandlerAddress.Equals(d.deviceHandlerAddress))
                return false;
            if (!currentState.Equals(d.currentState))
                return false;
            return true;
        }
        public static bool operator ==(DeviceHandlerInfo a, DeviceHandlerInfo b)
        {
            // Casting to object keeps this null check from calling the overloaded operator again.
            if ((object)a == null || (object)b == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }
        public static bool operator !=(DeviceHandlerInfo a, DeviceHandlerInfo b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
			try
			{

				deviceHandlerInstance.ToBinaryStream(writer);

				deviceHandlerAddress.ToBinaryStream(writer);

				currentState.ToBinaryStream(writer);

			}
			catch (Exception)
			{
				throw;
			}
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out deviceHandlerInstance);

                Globals.UnPack(reader, out deviceHandlerAddress);

                Globals.UnPack(reader, out currentState);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the value as failed before rethrowing; fields unpacked before the
                // exception keep the values they just received.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }        
    }
}
