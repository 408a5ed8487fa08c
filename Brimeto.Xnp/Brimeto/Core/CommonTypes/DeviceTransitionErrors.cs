/*
 * Groups a device instance with the list of TransitionError entries recorded for it into one
 * device value tagged with type id 68. Serialization writes the instance first and then the error
 * array, and parsing reads them in that order, so the array's bytes begin where the instance
 * encoding ends. Equals compares the instance and then the array, and the == and != operators
 * reuse it.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.CommonTypes
{
    [Data]
    class DeviceTransitionErrors : DeviceValueType
    {
        DeviceInstance deviceInstance;
        TArray<TransitionError> transitionErrors;
        public const UInt16 TypeId = 68;
        /// <summary>
        /// Starts with an empty error array and a fresh instance so Equals and ToBinaryStream have
        /// objects to call.
        /// </summary>
        public DeviceTransitionErrors() 
        {
            deviceInstance = new DeviceInstance();
            transitionErrors = new TArray<TransitionError>();
        }
        public DeviceTransitionErrors(DeviceInstance deviceInstance, TArray<TransitionError> transitionErrors)
        {
            this.deviceInstance = deviceInstance;
            this.transitionErrors = transitionErrors;
        }
        public DeviceInstance DeviceInstance
        {
            get{return deviceInstance;}
            set {deviceInstance = value;}
        }
        /// <summary>
        /// Exposes the TArray as TransitionError[] by converting between the two types in each
        /// direction.
        /// </summary>
        public TransitionError [] TransitionErrors
        {
            get{return transitionErrors;}
            set {transitionErrors = value;}
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // A different runtime type, including a subclass, is left to the base comparison.
            if (obj.GetType() != typeof(DeviceTransitionErrors))
                return base.Equals(obj);

            DeviceTransitionErrors d = (DeviceTransitionErrors)obj;
            if (!deviceInstance.Equals(d.deviceInstance))
                return false;
            if (!transitionErrors.Equals(d.transitionErrors))
                return false;
            return true;
        }
        public static bool operator ==(DeviceTransitionErrors a, DeviceTransitionErrors b)
        {
            // With a null operand the result is true only when both are null.
            if ((object)a == null || (object)b == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }
        public static bool operator !=(DeviceTransitionErrors a, DeviceTransitionErrors b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
			try
			{

				deviceInstance.ToBinaryStream(writer);

				transitionErrors.ToBinaryStream(writer);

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
                Globals.UnPack(reader, out deviceInstance);

                Globals.UnPack(reader, out transitionErrors);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Flags the failure and rethrows; if only the instance was unpacked, it keeps its
                // new value.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }        
    }
}
