using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Payload-free request sharing Id 216 with StopCommand_Response and StopCommandEvent_Event. It
	/// uses a 10 second timeout, longer than the 2 seconds of the other stop requests.
	/// </summary>
	[Request()]
	internal class StopCommand_Request : DeviceRequest<StopCommand_Request>
	{
		public const byte Id = 216;

		public StopCommand_Request()
			: base()
		{
		}

		#region Abstract Overrides
		[DefaultValue(false)]

		/// <summary>
		/// Request is internal or external. Internal events are not accessible by client application
		/// </summary>
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Method Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }

		/// <summary>
		/// Method name property
		/// </summary>
		public override string Func_Name { get { return "StopCommand"; } }

		/// <summary>
		/// Interface Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 2; } }

		/// <summary>
		/// Request timeout (seconds)
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 10; } }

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

				// No body to read; the count argument is ignored.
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
