/*
 * Carries a device's identity together with its list of trace channel settings as one serializable
 * device value with type id 0xFF08. The binary form is the device instance followed by the
 * settings array. ToBinaryStream writes that order and ParseBinaryStream reads it back the same
 * way, then marks the object Complete or Failed. Equality compares both fields, and the ==
 * operator calls Equals after handling nulls.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.DeviceCommon;
using Brimeto.Core.CommonTypes;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Complete device trace channel settings
	/// </summary>
	[Data]
	internal class DeviceTraceChannelSettings : DeviceValueType
	{
		/// <summary>device identification struct</summary>
		DeviceInstance deviceInstance;

		/// <summary>trace channel setting array</summary>
		TArray<TraceChannelSetting> traceChannelSettings;

		/// <summary>type id</summary>
		public const UInt16 TypeId = 0xFF08;

		/// <summary>ctr</summary>
		public DeviceTraceChannelSettings()
		{
			// Both fields start as empty objects, so a default instance can be compared or
			// serialized without hitting a null field.
			deviceInstance = new DeviceInstance();
			traceChannelSettings = new TArray<TraceChannelSetting>();
		}

		/// <summary>ctr</summary>
		public DeviceTraceChannelSettings(DeviceInstance device, TArray<TraceChannelSetting> traceChannelSettings)
		{
			this.deviceInstance = device;
			this.traceChannelSettings = traceChannelSettings;
		}

		/// <summary>Device identification</summary>
		public DeviceInstance Device
		{
			get
			{
				return deviceInstance;
			}
			set
			{
				deviceInstance = value;
			}
		}

		/// <summary>Trace channel settings array</summary>
		public TraceChannelSetting[] TraceChannelSettings
		{
			get
			{
				// The field is held as a TArray, so reading and writing the property go through
				// TArray's explicit array conversions.
				return (TraceChannelSetting[])traceChannelSettings;
			}
			set
			{
				traceChannelSettings = (TArray<TraceChannelSetting>)value;
			}
		}
		#region Brimeto.Types.Devices.DeviceValueType Members

		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}

		#endregion

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			DeviceTraceChannelSettings dtcs;
			
			if (obj == null)
				return false;
			
			// An object of any other runtime type, including a subclass, goes to the base
			// comparison instead of being compared field by field.
			if (obj.GetType() != typeof(DeviceTraceChannelSettings))
				return base.Equals(obj);
			
			dtcs = (DeviceTraceChannelSettings)obj;
			
			if (!deviceInstance.Equals(dtcs.deviceInstance))
				return false;
			if (!traceChannelSettings.Equals(dtcs.traceChannelSettings))
				return false;
			return true;
		}
		
		public static bool operator ==(DeviceTraceChannelSettings a, DeviceTraceChannelSettings b)
		{
			// The casts to object compare references directly; using == on the typed operands here
			// would call this operator again.
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null || (object)b == null)
				return false;
			return a.Equals(b);
		}
		
		public static bool operator !=(DeviceTraceChannelSettings a, DeviceTraceChannelSettings b)
		{
			return !(a == b);
		}

		#region Brimeto.Types.Devices.DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The write order must match the read order in ParseBinaryStream, which unpacks
				// the fields back in sequence.
				deviceInstance.ToBinaryStream(writer);
				traceChannelSettings.ToBinaryStream(writer);

			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			do
			{
				try
				{
					Globals.UnPack<DeviceInstance>(reader, out deviceInstance);
					Globals.UnPack<TArray<TraceChannelSetting>>(reader, out traceChannelSettings);
					// Complete is set only after both fields have been unpacked; an exception from
					// either one marks the object Failed and is still passed on.
					Parsed = ParsedStatus.Complete;
				}
				catch (Exception)
				{
					 Parsed = ParsedStatus.Failed;
					 throw;
				}
			} while (false);
		}  
		#endregion
	}
}
