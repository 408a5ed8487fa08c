/*
 * Defines RegisterClientToSupervisor, function id 9 on interface 255 with default timeout 3. The
 * request sends a client name as a TStringA, and the response returns the supervisor serial as a
 * TU32. Both classes return true from IsInternal. Each side serializes its single field and parses
 * it back, marking Parsed Complete, or Failed before rethrowing on an exception.
 */
namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System.IO;
	
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	

	[Request()]
	internal class RegisterClientToSupervisor_Request : DeviceRequest<RegisterClientToSupervisor_Request>
	{
		TStringA clientName;
		
		public TStringA ClientName
		{
			get
			{
				return this.clientName;
			}
			set
			{
				this.clientName = value;
			}
		}
		
		public RegisterClientToSupervisor_Request()
		{
			// Starts from a new TStringA, so ToBinaryStream has a name object to write even if
			// ClientName is never assigned.
			clientName = new TStringA();
		}
		
		public RegisterClientToSupervisor_Request(TStringA clientName)
		{
			this.clientName = clientName;
		}

		#region ConstMembers
		public new const byte Id = 9;
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				// Returns true although the DefaultValue attribute above names false. That
				// attribute only describes a default to tools and does not change what this getter
				// returns.
				return true;
			}
		}
		
		public override byte Func_Id
		{
			get
			{
				return RegisterClientToSupervisor_Request.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "RegisterClientToSupervisor";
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
				clientName.ToBinaryStream(writer);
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
				// Reads exactly the one TStringA written by ToBinaryStream, replacing any name set
				// through the constructor or ClientName.
				Globals.UnPack<TStringA>(reader, out clientName);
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
	internal class RegisterClientToSupervisor_Response : DeviceResponse<RegisterClientToSupervisor_Response>
	{
		TU32 supervisorSerial;
		
		public TU32 SupervisorSerial
		{
			get
			{
				return this.supervisorSerial;
			}
			set
			{
				this.supervisorSerial = value;
			}
		}
				
		public RegisterClientToSupervisor_Response()
		{
			// Starts from a new TU32, so a response built without arguments still has a serial to
			// write.
			supervisorSerial = new TU32();
		}
		
		public RegisterClientToSupervisor_Response(TU32 supervisorSerial)
		{
			this.supervisorSerial = supervisorSerial;
		}

		#region ConstMembers
		public new const byte Id = 9;
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return true;
			}
		}
		
		public override byte Func_Id
		{
			get
			{
				return RegisterClientToSupervisor_Response.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "RegisterClientToSupervisor";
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
				supervisorSerial.ToBinaryStream(writer);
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
				// The serial is the response's only field, so this single read must match the
				// single write in ToBinaryStream.
				Globals.UnPack<TU32>(reader, out supervisorSerial);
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
