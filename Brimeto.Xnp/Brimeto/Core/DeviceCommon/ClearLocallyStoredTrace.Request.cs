/*
 * Defines the request package for function 0xDB on interface 2, which carries no payload:
 * ToBinaryStream writes no bytes and ParseBinaryStream marks the package parsed without reading
 * anything.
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
	/// Trace Clear Request.
	/// </summary>
	[Request]
	class ClearLocallyStoredTrace_Request : DeviceRequest<ClearLocallyStoredTrace_Request>
	{
		/// <summary>
		/// The response class uses the same value 0xDB, so keep the two in step when changing
		/// either.
		/// </summary>
		public const byte Id = 0xDB;


		#region Constructors

		/// <summary>
		/// Default constructor to Trace Clear Request.
		/// </summary>
		public ClearLocallyStoredTrace_Request()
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
			get { return "ClearLocallyStoredTrace"; }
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
				// Nothing is read and count is ignored, so any bytes in the payload are left
				// unread on the reader.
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
