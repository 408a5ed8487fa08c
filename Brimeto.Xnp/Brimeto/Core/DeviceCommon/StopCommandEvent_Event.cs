using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Client-side event with no payload. It shares Id 216 with the StopCommand request and
	/// response, so it is told apart from them by its event kind, not by the Id.
	/// </summary>
	[ClientEvent()]
	internal class StopCommandEvent_Event : DeviceEventFromClient<StopCommandEvent_Event>
	{
		public const byte Id = 216;

		public StopCommandEvent_Event()
			: base()
		{
		}

		#region Abstract Overrides
		/// <summary>
		/// Method Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]

		/// <summary>
		/// Event is internal or external. Internal events are not accessible by client application
		/// </summary>
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Method name property
		/// </summary>
		public override string Func_Name { get { return "StopCommandEvent"; } }

		/// <summary>
		/// Interface Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 2; } }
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

				// Nothing is read because the message has no fields, so parsing always completes;
				// the count argument is ignored.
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
