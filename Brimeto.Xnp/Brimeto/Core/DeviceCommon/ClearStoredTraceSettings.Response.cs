/*
 * Defines the reply for function 0xDE, the counterpart of ClearStoredTraceSettings_Request. It
 * holds no data, writes no bytes and reports a complete parse without touching the reader.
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
	/// Clear the Stored Mask Settings.
	/// </summary>
	[Response]
	class ClearStoredTraceSettings_Response : DeviceResponse<ClearStoredTraceSettings_Response>
	{
		public const byte Id = 0xDE;


		#region Constructors

		public ClearStoredTraceSettings_Response()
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
			get { return "ClearStoredTraceSettings"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		public override TU16 DefaultTimeOut { get { return 2; } }
		 

		/// <summary>
		/// The empty try block means the serialized form of this reply is zero bytes long.
		/// </summary>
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
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Failed is recorded before the exception is rethrown, so a caller that catches it
				// can still inspect Parsed.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion  
	}
}
