using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Empty reply to StopStreamWithData. The message itself is the acknowledgement, so it writes
	/// and reads no bytes.
	/// </summary>
	[Response()]
	internal class StopStreamWithData_Response : DeviceResponse<StopStreamWithData_Response>
	{
		public const byte Id = 212;

		public StopStreamWithData_Response()
			: base()
		{
		}

		#region Param Propaties
		#endregion

		#region Abstract Overrides
		[DefaultValue(false)]

		/// <summary>
		/// Response is internal or external. Internal responses are not accessible by client application
		/// </summary>
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Method Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }

		/// <summary>
		/// Method name property
		/// </summary>
		public override string Func_Name { get { return "StopStreamWithData"; } }

		/// <summary>
		/// Interface Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 2; } }

		/// <summary>
		/// Request timeout (seconds)
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 2; } }

		#endregion

		#region Methods
		/// <summary>
		/// Write method to format in bytes
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Read method
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{

				// With no fields there is nothing to fail, so parsing always ends Complete.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}
}
