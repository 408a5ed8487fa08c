/*
 * Defines the request for function 0x02 on interface 2, asking for the service log entries between
 * two indices. The payload is StartIndex followed by StopIndex, each a TU32. ToBinaryStream writes
 * them in that order and ParseBinaryStream unpacks them in the same order, so reordering either
 * method breaks the other.
 */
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
	[Request]
	class SendServiceLogEntries_Request : DeviceRequest<SendServiceLogEntries_Request>
	{
		public const byte Id = 0x02;

		/// <summary>
		/// Both bounds are inclusive, so StartIndex 3 and StopIndex 7 cover entries 3, 4, 5, 6 and
		/// 7, five entries in all.
		/// </summary>
		private TU32 startIndex;
		public TU32 StartIndex
		{
			get { return startIndex; }
			set { startIndex = value; }
		}
		private TU32 stopIndex;
		public TU32 StopIndex
		{
			get { return stopIndex; }
			set { stopIndex = value; }
		}

		#region Constructors

		/// <summary>
		/// Default constructor 
		/// </summary>
		public SendServiceLogEntries_Request()
		{
			// Each bound gets its own TU32 instance, so ToBinaryStream has a value to write for
			// each bound when none was given.
			startIndex = new Brimeto.Types.TU32();
			stopIndex = new Brimeto.Types.TU32();
		}

		/// <summary>
		/// Parameter constructor
		/// </summary>
		public SendServiceLogEntries_Request(Brimeto.Types.TU32 startIndex,
									Brimeto.Types.TU32 stopIndex)
		{
			this.startIndex = startIndex;
			this.stopIndex = stopIndex;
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
				startIndex.ToBinaryStream(writer);
				stopIndex.ToBinaryStream(writer);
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
				// Start comes first on the wire, and swapping these two calls would exchange the
				// bounds without any error.
				Globals.UnPack<TU32>(reader, out this.startIndex);
				Globals.UnPack<TU32>(reader, out this.stopIndex);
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
