using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Core;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Store the Mask Settings. These settings will be used when the receiver is power cycled or reset using function 5.
	/// </summary>
	[Request]
	class StoreTraceStartSettings_Request : DeviceRequest<StoreTraceStartSettings_Request>
	{
		/// <summary>
		/// The Id is 0xDD, which is 221 in decimal.
		/// </summary>
		public const byte Id = 0xDD;

		/// <summary>
		/// The stored settings take effect at the next power cycle, or at a reset through function
		/// 5.
		/// </summary>
		public TraceStoreStartSetting[] MaskSetting
		{
			get { return maskSetting; }
			set { maskSetting = value; }
		}

		#region Constructors

		public StoreTraceStartSettings_Request()
		{
			maskSetting = new Brimeto.Types.TArray<TraceStoreStartSetting>();
		}

		/// <summary>
		/// Parameter constructor to Store the Mask Settings. These settings will be used when the receiver is power cycled or reset using function 5.
		/// </summary>
		public StoreTraceStartSettings_Request(Brimeto.Types.TArray<TraceStoreStartSetting> maskSetting)
		{
			this.maskSetting = maskSetting;
		}

		#endregion

		#region Private Data

		private Brimeto.Types.TArray<TraceStoreStartSetting> maskSetting;

		#endregion

		#region IDevicePackage Members
		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get { return false; }
		}

		public override byte Func_Id
		{
			get { return Id; }
		}

		public override string Func_Name
		{
			get { return "StoreTraceStartSettings"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		public override TU16 DefaultTimeOut { get { return 2; } }
		 

		/// <summary>
		/// Only the array goes out, written as its own length followed by its items.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				maskSetting.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count argument is not used, since the array reads its own length from the stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TArray<TraceStoreStartSetting>>(reader, out this.maskSetting);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
