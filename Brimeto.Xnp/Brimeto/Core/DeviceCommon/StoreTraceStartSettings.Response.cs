/*
 * Defines the reply for function 0xDD, the counterpart of StoreTraceStartSettings_Request. The
 * request sends an array of TraceStoreStartSetting, but this reply has no fields, writes no bytes
 * and marks itself parsed without reading.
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
	/// Store the Mask Settings. These settings will be used when the receiver is power cycled or reset using function 5.
	/// </summary>
	[Response]
	class StoreTraceStartSettings_Response : DeviceResponse<StoreTraceStartSettings_Response>
	{
		/// <summary>
		/// Same value as StoreTraceStartSettings_Request.Id, reported through Func_Id.
		/// </summary>
		public const byte Id = 0xDD;


		#region Constructors

		public StoreTraceStartSettings_Response()
		{
		}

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
		 

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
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
				// count is ignored, so the parse succeeds whatever the payload length.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Failed is recorded before the rethrow, so callers can read the status after
				// catching.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion  
	}
}
