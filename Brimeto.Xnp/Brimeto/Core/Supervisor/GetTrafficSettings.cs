/*
 * Pairs a GetTrafficSettings request and response that share function id 13, interface 255 and
 * default timeout 1. The request has no payload, so its ToBinaryStream writes nothing and its
 * ParseBinaryStream only marks it Complete. The response carries an array of TrafficLogEntry
 * records, written and read as a single TArray. Any exception while reading sets Parsed to Failed
 * and is rethrown.
 */
namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System.IO;
	
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	
	
	
	[Request()]
	internal class GetTrafficSettings_Request : DeviceRequest<GetTrafficSettings_Request>
	{
		#region ConstMembers
		public new const byte Id = 13;
		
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
				return GetTrafficSettings_Request.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "GetTrafficSettings";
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
				return 0x0001;
			}
		}
		#endregion

		
		public GetTrafficSettings_Request()
		{
		}

		/// <summary>
		/// Empty because the request declares no fields to send.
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
	
	
	[Response()]
	internal class GetTrafficSettings_Response : DeviceResponse<GetTrafficSettings_Response>
	{
		/// <summary>
		/// Kept as a TArray so ToBinaryStream can delegate to it. The TrafficLogEntries property
		/// converts to and from a plain array on each get and set.
		/// </summary>
		TArray<TrafficLogEntry> trafficLogEntries;
		
		public TrafficLogEntry[] TrafficLogEntries
		{
			get
			{
				return (TrafficLogEntry[])this.trafficLogEntries;
			}
			set
			{
				this.trafficLogEntries = (TArray<TrafficLogEntry>)value;
			}
		}
				
		public GetTrafficSettings_Response()
		{
			// Starts from a new TArray, so ToBinaryStream has an object to call before any entries
			// are assigned.
			trafficLogEntries = new TArray<TrafficLogEntry>();
		}
		
		public GetTrafficSettings_Response(TArray<TrafficLogEntry> trafficLogEntries)
		{
			this.trafficLogEntries = trafficLogEntries;
		}

		#region ConstMembers
		public new const byte Id = 13;
		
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
				return GetTrafficSettings_Response.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "GetTrafficSettings";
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
				return 0x0001;
			}
		}
		#endregion

		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				trafficLogEntries.ToBinaryStream(writer);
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
				// The array is the entire payload. Reading it replaces the current field, and
				// Parsed becomes Complete only after that read succeeds.
				Globals.UnPack<TArray<TrafficLogEntry>>(reader, out trafficLogEntries);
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
