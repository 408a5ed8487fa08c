/*
 * Defines the TrafficLog exchange, function id 12 on interface 255 with default timeout 3; the
 * request carries traffic-log settings and the response carries no payload. The request holds
 * three filters (device type, address, serial), a trace-logged flag, a TraceStream target, a
 * maximum length and an enable flag. ToBinaryStream emits these seven values in declaration order,
 * and ParseBinaryStream reads them back in the identical order, so the two lists must change
 * together. An exception during parsing marks the request Failed and is rethrown.
 */
namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System.IO;
	
	using Brimeto.Core.CommonTypes;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	

	[Request()]
	internal class TrafficLog_Request : DeviceRequest<TrafficLog_Request>
	{
		/// <summary>
		/// The field types fix what goes on the wire, in write order: one TU8, one TU16, a TU32, a
		/// TBool, the enum, another TU32 and another TBool.
		/// </summary>
		TU8 filterDeviceType;
		TU16 filterAddress;
		TU32 filterSerial;
		TBool traceLogged;
		/// <summary>
		/// The target stream is an enum rather than a T-type, so it cannot call ToBinaryStream and
		/// is instead serialized through CalrivoSerializeRoot.
		/// </summary>
		TraceStream trafficLogStream;
		TU32 maxlength;
		TBool enable;
		
		public TU8 FilterDeviceType
		{
			get
			{
				return this.filterDeviceType;
			}
			set
			{
				this.filterDeviceType = value;
			}
		}
		
		public TU16 FilterAddress
		{
			get
			{
				return this.filterAddress;
			}
			set
			{
				this.filterAddress = value;
			}
		}
		
		public TU32 FilterSerial
		{
			get
			{
				return this.filterSerial;
			}
			set
			{
				this.filterSerial = value;
			}
		}
		
		public TBool TraceLogged
		{
			get
			{
				return this.traceLogged;
			}
			set
			{
				this.traceLogged = value;
			}
		}
		
		public TraceStream TrafficLogStream
		{
			get
			{
				return this.trafficLogStream;
			}
			set
			{
				this.trafficLogStream = value;
			}
		}
		
		public TU32 Maxlength
		{
			get
			{
				return this.maxlength;
			}
			set
			{
				this.maxlength = value;
			}
		}
		
		public TBool Enable
		{
			get
			{
				return this.enable;
			}
			set
			{
				this.enable = value;
			}
		}
		
		public TrafficLog_Request()
		{
			this.filterDeviceType = new TU8();
			this.filterAddress = new TU16();
			this.filterSerial = new TU32();
			this.traceLogged = new TBool();
			// TraceStream.None gives the enum a defined starting value; the other fields each get
			// a new T-type instance.
			this.trafficLogStream = TraceStream.None;
			this.maxlength = new TU32();
			this.enable = new TBool();
		}
		
		/// <summary>
		/// Assigns all seven values exactly as passed, in the same order they are later serialized.
		/// </summary>
		public TrafficLog_Request(TU8 filterDeviceType, TU16 filterAddress, TU32 filterSerial, TBool traceLogged, TraceStream trafficLogStream, TU32 maxlength, TBool enable)
		{
			this.filterDeviceType = filterDeviceType;
			this.filterAddress = filterAddress;
			this.filterSerial = filterSerial;
			this.traceLogged = traceLogged;
			this.trafficLogStream = trafficLogStream;
			this.maxlength = maxlength;
			this.enable = enable;
		}

		#region ConstMembers
		public new const byte Id = 12;
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		public override byte Func_Id
		{
			get
			{
				return TrafficLog_Request.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "TrafficLog";
			}
		}
		
		public override byte Func_InterfaceId
		{
			get
			{
				return 255;
			}
		}
		
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0x0003;
			}
		}
		#endregion

		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				filterDeviceType.ToBinaryStream(writer);
				filterAddress.ToBinaryStream(writer);
				filterSerial.ToBinaryStream(writer);
				traceLogged.ToBinaryStream(writer);
				// The enum sits between traceLogged and maxlength on the wire. Moving this write
				// without moving the matching ReadEnum would shift every later field.
				CalrivoSerializeRoot.WriteEnum<TraceStream>(trafficLogStream, writer);
				maxlength.ToBinaryStream(writer);
				enable.ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack replaces its field with a value from the stream. The sequence must
				// mirror ToBinaryStream exactly: TU8, TU16, TU32, TBool, enum, TU32, TBool.
				Globals.UnPack<TU8>(reader, out filterDeviceType);
				Globals.UnPack<TU16>(reader, out filterAddress);
				Globals.UnPack<TU32>(reader, out filterSerial);
				Globals.UnPack<TBool>(reader, out traceLogged);
				// If ReadEnum throws here, the four fields already read keep their new values
				// while Parsed becomes Failed.
				trafficLogStream = ((TraceStream)(CalrivoSerializeRoot.ReadEnum<TraceStream>(reader)));
				Globals.UnPack<TU32>(reader, out maxlength);
				Globals.UnPack<TBool>(reader, out enable);
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				Parsed = (ParsedStatus.Failed);
				throw;
			}
		}
	}
	
	
	[Response()]
	internal class TrafficLog_Response : DeviceResponse<TrafficLog_Response>
	{
		#region ConstMembers
		public new const byte Id = 12;
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		public override byte Func_Id
		{
			get
			{
				return TrafficLog_Response.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "TrafficLog";
			}
		}
		
		public override byte Func_InterfaceId
		{
			get
			{
				return 255;
			}
		}
		
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0x0003;
			}
		}
		#endregion
				
		
		public TrafficLog_Response()
		{
		}

		/// <summary>
		/// The response declares no fields, so nothing is written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				Parsed = (ParsedStatus.Failed);
				throw;
			}
		}
	}
	
}
