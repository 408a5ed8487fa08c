/*
 * Defines the reply for function 0xDC, carrying a list of TraceChannelSetting values.
 * ToBinaryStream writes the list through TArray's own serializer, and ParseBinaryStream replaces
 * the field with a list unpacked by Globals.UnPack, so the two methods must keep the same layout.
 */
using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Core;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Type to Read the Trace Settings.
	/// </summary>
	[Response]
	class ReadTraceSettings_Response : DeviceResponse<ReadTraceSettings_Response>
	{
		public const byte Id = 0xDC;

		/// <summary>
		/// Exposes the TArray field as a plain array, which relies on conversions between
		/// TArray&lt;TraceChannelSetting&gt; and TraceChannelSetting[] in both directions.
		/// </summary>
		public TraceChannelSetting[] TraceChannelSettingList
		{
			get { return traceChannelSettingList; }
			set { traceChannelSettingList = value; }
		}

		#region Constructors

		public ReadTraceSettings_Response()
		{
			// A fresh TArray gives ToBinaryStream an instance to write even when no settings were
			// assigned.
			traceChannelSettingList = new Brimeto.Types.TArray<TraceChannelSetting>();
		}

		/// <summary>
		/// Parameter constructor to Read the Trace Settings.
		/// </summary>
		public ReadTraceSettings_Response(Brimeto.Types.TArray<TraceChannelSetting> traceChannelSettingList)
		{
			this.traceChannelSettingList = traceChannelSettingList;
		}

		#endregion

		#region Private Data

		private Brimeto.Types.TArray<TraceChannelSetting> traceChannelSettingList;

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
			get { return "ReadTraceSettings"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		public override TU16 DefaultTimeOut { get { return 2; } }
		 

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				traceChannelSettingList.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The out argument replaces traceChannelSettingList with what UnPack reads, and
				// count is not used to limit how much is read.
				Globals.UnPack<TArray<TraceChannelSetting>>(reader, out this.traceChannelSettingList);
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
