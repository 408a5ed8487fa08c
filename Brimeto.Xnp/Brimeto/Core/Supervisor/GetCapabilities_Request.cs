/*
 * Defines the GetCapabilities request, which has no payload: serializing writes nothing, and
 * parsing reads nothing and only marks the request Complete. It identifies itself with function id
 * 15 on interface 255 and a default timeout of 2.
 */
namespace Brimeto.Core.Supervisor
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Xml.Serialization;
	
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	/// <summary>
	/// Marked Obsolete, so any code that still names or constructs this type gets a compiler
	/// warning.
	/// </summary>
	[Obsolete()]
	[Request()]
	internal class GetCapabilities_Request : DeviceRequest<GetCapabilities_Request>
	{
		#region ConstMembers
		public new const byte Id = 15;
		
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
				return GetCapabilities_Request.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "GetCapabilities";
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
				return 0x0002;
			}
		}
		#endregion

		
		public GetCapabilities_Request()
		{
		}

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
