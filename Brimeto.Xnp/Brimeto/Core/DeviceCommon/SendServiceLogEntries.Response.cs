using System;
using System.Linq;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Core;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Request all the log entries from the start index (inclusive) to the stop 
		/// index (inclusive)
	/// </summary>
	[Response]
	class SendServiceLogEntries_Response : DeviceResponse<SendServiceLogEntries_Response>
	{
		public const byte Id = 0x02;

		/// <summary>
		/// This count is the whole payload of the response.
		/// </summary>
		private TU32 numberOfLogEvents;
		public TU32 NumberOfLogEvents
		{
			get { return numberOfLogEvents; }
			set { numberOfLogEvents = value; }
		}

		#region Constructors

		public SendServiceLogEntries_Response()
		{
			numberOfLogEvents = new Brimeto.Types.TU32();
		}

		/// <summary>
		/// Parameter constructor to Request all the log entries from the start index (inclusive) to the stop 
		/// index (inclusive)
		/// </summary>
		public SendServiceLogEntries_Response(Brimeto.Types.TU32 numberOfLogEvents)
		{
			this.numberOfLogEvents = numberOfLogEvents;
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
			get { return "SendServiceLogEntries"; }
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
				numberOfLogEvents.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count argument is not used, and only the four byte count is read.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out this.numberOfLogEvents);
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
