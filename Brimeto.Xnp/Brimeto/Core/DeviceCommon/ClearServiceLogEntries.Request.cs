/*
 * Defines the request for function 0x03 on interface 2, asking the device to delete every service
 * log entry. The package has no payload, so ToBinaryStream writes nothing and ParseBinaryStream
 * only marks it complete.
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
	/// Request the deletion of all service logs.
	/// </summary>
	[Request]
	class ClearServiceLogEntries_Request : DeviceRequest<ClearServiceLogEntries_Request>
	{
		public const byte Id = 0x03;


		#region Constructors

		/// <summary>
		/// Default constructor to Request the deletion of all service logs.
		/// </summary>
		public ClearServiceLogEntries_Request()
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
			get { return "ClearServiceLogEntries"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		/// <summary>
		/// DefaultTimeOut is 0 here, unlike the value 2 used by the trace packages in this
		/// namespace, and how 0 is interpreted is up to the code that reads DefaultTimeOut.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 0; } }
		 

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
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
