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
	[Request]
	class SendLocallyStoredTrace_Request : DeviceRequest<SendLocallyStoredTrace_Request>
	{
		/// <summary>
		/// The Id 0xDA is 218, the same value that Func_Id returns.
		/// </summary>
		public const byte Id = 0xDA;

        /// <summary>
        /// The start and stop indexes both count as part of the range, so giving the same value for
        /// each asks for a single entry.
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
		/// <summary>
		/// A zero length filter list means no filtering, so the default constructor asks for every
		/// trace code.
		/// </summary>
		private TArray<TraceCodeWindow> traceCodeFilterList;
		public TraceCodeWindow[] TraceCodeFilterList
		{
            get { return traceCodeFilterList; }
            set { traceCodeFilterList = value; }
		}

		#region Constructors

		/// <summary>
		/// Default constructor to Sends a Trace Log Request.
		/// </summary>
		public SendLocallyStoredTrace_Request()
		{
			startIndex = new Brimeto.Types.TU32();
			stopIndex = new Brimeto.Types.TU32();
			traceCodeFilterList = new Brimeto.Types.TArray<TraceCodeWindow>();
		}

		/// <summary>
		/// Parameter constructor to Sends a Trace Log Request.
		/// </summary>
        ///<param name="StartIndex">
        /// The start of the index range (inclusive)
        ///</param>
        ///<param name="StopIndex">
        /// The end of the index range (inclusive)
        ///</param>
        ///<param name="TraceCodeFilterList">
        /// Trace Codes to include (filter). Zero length array means no filtering
        ///</param>
		public SendLocallyStoredTrace_Request(Brimeto.Types.TU32 startIndex, Brimeto.Types.TU32 stopIndex, Brimeto.Types.TArray<TraceCodeWindow> traceCodeFilterList)
		{
            this.startIndex = startIndex;
            this.stopIndex = stopIndex;
            this.traceCodeFilterList = traceCodeFilterList;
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
			get { return "SendLocallyStoredTrace"; }
		}

        public override byte Func_InterfaceId
        {
            get { return 2; }
        }
		/// <summary>
		/// This timeout is 100, higher than the 2 used by the other trace messages.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 100; } }
		 

		/// <summary>
		/// The wire order is start, then stop, then the filter list, and ParseBinaryStream reads
		/// the fields back in the same order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                startIndex.ToBinaryStream(writer);
                stopIndex.ToBinaryStream(writer);
                traceCodeFilterList.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count argument is not used, and the filter array reads its own length from the
		/// stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                Globals.UnPack<TU32>(reader, out this.startIndex);
                Globals.UnPack<TU32>(reader, out this.stopIndex);
                Globals.UnPack<TArray<TraceCodeWindow>>(reader, out this.traceCodeFilterList);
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
