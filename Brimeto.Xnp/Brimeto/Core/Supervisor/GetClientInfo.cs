/*
 * Pairs a GetClientInfo request and response that share function id 11, interface 255 and default
 * timeout 3. The request carries one TU16 client address, and the response carries an array of
 * ClientInfo records. Each class writes its fields with ToBinaryStream and reads them back in the
 * same order with ParseBinaryStream. On success, parsing sets Parsed to Complete; on any exception
 * it sets Failed and rethrows.
 */
namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System.IO;
	
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	

	[Request()]
	internal class GetClientInfo_Request : DeviceRequest<GetClientInfo_Request>
	{
		TU16 clientAddress;
		
		public TU16 ClientAddress
		{
			get
			{
				return this.clientAddress;
			}
			set
			{
				this.clientAddress = value;
			}
		}
		
		public GetClientInfo_Request()
		{
			// The parameterless constructor gives the field a fresh TU16, so it has a value before
			// ClientAddress is ever set.
			clientAddress = new TU16();
		}
		
		public GetClientInfo_Request(TU16 clientAddress)
		{
			this.clientAddress = clientAddress;
		}

		#region ConstMembers
		/// <summary>
		/// The new modifier hides an inherited Id, so Func_Id returns this class's 11; the response
		/// declares the same 11.
		/// </summary>
		public new const byte Id = 11;
		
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
				return GetClientInfo_Request.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "GetClientInfo";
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
				clientAddress.ToBinaryStream(writer);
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
				// The address is the whole request payload and mirrors the single write in
				// ToBinaryStream. Parsed becomes Complete only after it is read.
				Globals.UnPack<TU16>(reader, out clientAddress);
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
	internal class GetClientInfo_Response : DeviceResponse<GetClientInfo_Response>
	{
		private TArray<ClientInfo> clients;
		
		/// <summary>
		/// Client Info
		/// </summary>
		public ClientInfo[] Clients
		{
			get
			{
				// The field stays a TArray, which can serialize itself, while callers see a plain
				// ClientInfo array. The getter and setter convert through TArray's explicit casts
				// on each access.
				return (ClientInfo[])this.clients;
			}
			set
			{
				this.clients = (TArray<ClientInfo>)value;
			}
		}
				
		public GetClientInfo_Response()
		{
			clients = new TArray<ClientInfo>();
		}
		
		public GetClientInfo_Response(TArray<ClientInfo> clients)
		{
			this.clients = clients;
		}

		#region ConstMembers
		public new const byte Id = 11;
		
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
				return GetClientInfo_Response.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "GetClientInfo";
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
				clients.ToBinaryStream(writer);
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
				// UnPack replaces the whole array, including any set through the constructor or
				// Clients, with what the stream holds.
				Globals.UnPack<TArray<ClientInfo>>(reader, out clients);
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
