/*
 * Defines UnregisterClientFromSupervisor, function id 10 on interface 255 with default timeout 3,
 * as a request and response that both carry no payload. Each ToBinaryStream writes nothing. Each
 * ParseBinaryStream reads nothing and sets Parsed to Complete; if an exception occurs, the catch
 * sets Failed and rethrows.
 */
namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System.IO;
	
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	

	[Request()]
	internal class UnregisterClientFromSupervisor_Request : DeviceRequest<UnregisterClientFromSupervisor_Request>
	{		
		#region ConstMembers
		/// <summary>
		/// The new modifier hides an inherited Id, so Func_Id returns this class's 10; the response
		/// declares the same 10 to pair with it.
		/// </summary>
		public new const byte Id = 10;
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
				return UnregisterClientFromSupervisor_Request.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "UnregisterClientFromSupervisor";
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

		
		public UnregisterClientFromSupervisor_Request()
		{
		}

		/// <summary>
		/// Nothing to write, since the request declares no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Parsing consumes nothing from the reader and marks the request Complete straight
				// away.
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
	internal class UnregisterClientFromSupervisor_Response : DeviceResponse<UnregisterClientFromSupervisor_Response>
	{
		#region ConstMembers
		public new const byte Id = 10;
		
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
				return UnregisterClientFromSupervisor_Response.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "UnregisterClientFromSupervisor";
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
				
		
		public UnregisterClientFromSupervisor_Response()
		{
		}

		/// <summary>
		/// The response has no fields, so serializing writes nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// With no fields to read, parsing marks the response Complete at once, whatever
				// the stream holds.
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
