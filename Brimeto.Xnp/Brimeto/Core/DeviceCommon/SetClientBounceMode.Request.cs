/*
 * Defines the request for function 0x01 on interface 2, carrying a BounceMode and a TU32 TimeOut.
 * ToBinaryStream writes the mode through TrblSerializeRoot.WriteEnum and then the timeout, and
 * ParseBinaryStream reads them back in that order.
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
	/// Request whose reply, SetClientBounceMode_Response, shares Id 0x01 and carries no data.
	/// </summary>
	[Request]
	class SetClientBounceMode_Request : DeviceRequest<SetClientBounceMode_Request>
	{
		public const byte Id = 0x01;

		#region Constructors

		/// <summary>
		/// Default constructor 
		/// </summary>
		public SetClientBounceMode_Request()
		{
			
			// The literal 0 converts implicitly to any enum, so mode starts at BounceMode's zero
			// value, whatever member that is.
			mode = 0;
			
			timeOut = new Brimeto.Types.TU32();
		}

		/// <summary>
		/// Parameter constructor
		/// </summary>
		public SetClientBounceMode_Request(BounceMode mode,
									Brimeto.Types.TU32 timeOut)
		{
			this.mode = mode;
			this.timeOut = timeOut;
		}

		#endregion
		private BounceMode mode;
		public BounceMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}
		private Brimeto.Types.TU32 timeOut;
		/// <summary>
		/// TimeOut is a payload field sent to the device and is separate from the DefaultTimeOut
		/// property below.
		/// </summary>
		public Brimeto.Types.TU32 TimeOut
		{
			get { return timeOut; }
			set { timeOut = value; }
		}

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
			get { return "SetClientBounceMode"; }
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
                TrblSerializeRoot.WriteEnum<BounceMode>(this.mode, writer);
				this.timeOut.ToBinaryStream(writer);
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
                // ReadEnum's result is cast to BounceMode, and this read must stay in step with
                // WriteEnum in ToBinaryStream.
                this.mode = (BounceMode)TrblSerializeRoot.ReadEnum<BounceMode>(reader);
				Globals.UnPack<TU32>(reader, out this.timeOut);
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
