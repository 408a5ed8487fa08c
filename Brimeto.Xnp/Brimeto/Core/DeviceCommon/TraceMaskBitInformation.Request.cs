using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Core;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Type to get the meaning of the mask bits for a given channel
	/// </summary>
	[Request]
	class TraceMaskBitInformation_Request : DeviceRequest<TraceMaskBitInformation_Request>
	{
		/// <summary>
		/// The request and the response for this function share the same Id, 0xED, which is 237 in
		/// decimal.
		/// </summary>
		public const byte Id = 0xED;

		/// <summary>
		/// The channel index is the whole payload, so a change to its type changes the request's
		/// size on the wire.
		/// </summary>
		private TU16 traceChannel;
		public TU16 TraceChannel
		{
			get { return traceChannel; }
			set { traceChannel = value; }
		}

		///<param name="TraceChannel">
        /// The index number of the trace channel
		///</param>
 
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public TraceMaskBitInformation_Request()
		{
			traceChannel = new Brimeto.Types.TU16();
		}

		/// <summary>
		/// Parameter constructor to get the meaning of the mask bits for a given channel
		/// </summary>
		///<param name="TraceChannel">
        /// The index number of the trace channel
		///</param>
		public TraceMaskBitInformation_Request(Brimeto.Types.TU16 traceChannel)
		{
			this.traceChannel = traceChannel;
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
			get { return "TraceMaskBitInformation"; }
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
				traceChannel.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count argument is not used, and only the channel index is read.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Parsed becomes Complete only after the channel index has been read, and a
				// throwing read leaves it Failed.
				Globals.UnPack<TU16>(reader, out this.traceChannel);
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
