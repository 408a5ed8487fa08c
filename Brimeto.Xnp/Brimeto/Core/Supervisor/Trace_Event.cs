using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>This event delivers trace data from the device to the subscribing client applications.</summary>
	[DeviceEvent]
	internal class Trace_Event : DeviceEventFromServer< Trace_Event >
	{
		//********* private data ********************
	
		/// <summary> Trace header</summary>
		private TraceHeader traceHeader;

		/// <summary> Raw or processed trace data</summary>
		private TBlob traceData;

		//********* public interface below here ***********

		/// <summary> Function ID </summary>
		public const byte Id = 1;

		/// <summary> Constructor with default parameters </summary>
		public Trace_Event()
		{
			// Empty header and data keep ToBinaryStream from meeting null fields on a default
			// event.
			traceHeader = new TraceHeader();
			traceData = new TBlob();
		}

        /// <summary>custom constructor</summary>
        /// <param name="traceHeader"></param>
        /// <param name="traceData"></param>
        public Trace_Event(TraceHeader traceHeader, TBlob traceData)
        {
            this.traceHeader = traceHeader;
            this.traceData = traceData;
        }

		/// <summary> Trace header</summary>
		public TraceHeader TraceHeader
		{
			get
			{
				return traceHeader;
			}
			set
			{
				traceHeader = value;
			}
		}

		/// <summary> Raw or proccessed trace data</summary>
		public TBlob TraceData
		{
			get
			{
				return traceData;
			}
			set
			{
				traceData = value;
			}
		}

        /// <summary>
        /// Func_Id 1 together with interface id 255 identifies this event in the protocol.
        /// </summary>
        public override byte Func_Id
		{
			get
			{
				return Id;
			}
		}

	

        /// <summary>
        /// The event is never internal, so it is delivered to subscribing client applications.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
     
        public override string Func_Name
		{
			get
			{
				return "Trace";
			}
		}

        public override byte Func_InterfaceId
        {
            // The interface id is fixed at 255 for this event.
            get { return 255; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The header is written before the blob. ParseBinaryStream depends on this order.
                traceHeader.ToBinaryStream(writer);
				traceData.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
            do
            {
                try
                {
					// The header has to be read first, since the blob follows it in the stream.
					Globals.UnPack<TraceHeader>(reader, out traceHeader);
					Globals.UnPack<TBlob>(reader, out traceData);
                    Parsed = ParsedStatus.Complete;
                    break;
                }
                catch (Exception)
                {
                    // Parsed is marked Failed and the exception is rethrown, so a bad frame is
                    // both flagged and reported.
                    Parsed = ParsedStatus.Failed;
                    throw;
                }
            } while (false);

		}
	}
}
