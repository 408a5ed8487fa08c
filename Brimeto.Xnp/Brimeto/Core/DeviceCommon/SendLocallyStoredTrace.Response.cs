/*
 * Defines the reply for function 0xDA, the counterpart of SendLocallyStoredTrace_Request, and
 * carries one TU32 count of trace events. ToBinaryStream writes that count, and ParseBinaryStream
 * reads it back with Globals.UnPack and then marks the package complete.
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
	/// Sends a Trace Log Request.
	/// </summary>
	[Response]
	class SendLocallyStoredTrace_Response : DeviceResponse<SendLocallyStoredTrace_Response>
	{
		public const byte Id = 0xDA;

        public TU32 NumberOfTraceEvents
        {
            get { return numberOfTraceEvents; }
            set { numberOfTraceEvents = value; }
        }

		#region Constructors

		public SendLocallyStoredTrace_Response()
		{
            numberOfTraceEvents = new Brimeto.Types.TU32();
		}

		/// <summary>
		/// Parameter constructor to Sends a Trace Log Request.
		/// </summary>
		public SendLocallyStoredTrace_Response(Brimeto.Types.TU32 numberOfTraceEvents)
		{
            this.numberOfTraceEvents = numberOfTraceEvents;
		}

		#endregion

		#region Private Data

		/// <summary>
		/// Backing field for NumberOfTraceEvents, and the only value in the payload.
		/// </summary>
		private Brimeto.Types.TU32 numberOfTraceEvents;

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
			get { return "SendLocallyStoredTrace"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		/// <summary>
		/// DefaultTimeOut is 100, larger than the 0 or 2 used by the other trace and service log
		/// packages here, and equal to the request's value.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 100; } }
		 

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                numberOfTraceEvents.ToBinaryStream(writer);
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
                // If UnPack throws, the catch below sets Parsed to Failed and rethrows.
                Globals.UnPack<TU32>(reader, out this.numberOfTraceEvents);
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
