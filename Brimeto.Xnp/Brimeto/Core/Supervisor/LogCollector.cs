/*
 * Defines the CollectLogData exchange under function id 14 on interface 255, with a default
 * timeout of 0x001E (30). The request has no payload. The response names a file with a TStringA
 * and a FileArea enum value. It writes the name through the string's own ToBinaryStream and the
 * enum through CalrivoSerializeRoot, then reads them back in that same order.
 */
namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System.IO;

	using Brimeto.Core.FileTransfer;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[Request()]
	internal class CollectLogData_Request : DeviceRequest<CollectLogData_Request>
	{	
		#region ConstMembers
		public new const byte Id = 14;
		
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
				return CollectLogData_Request.Id;
			}
		}
		

		public override string Func_Name
		{
			get
			{
				return "CollectLogData";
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
				return 0x001E;
			}
		}
		#endregion

		
		public CollectLogData_Request()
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
	
	
	[Response()]
	internal class CollectLogData_Response : DeviceResponse<CollectLogData_Response>
	{
		TStringA fileName;
		FileArea fileArea;
		
		public TStringA FileName
		{
			get
			{
				return this.fileName;
			}
			set
			{
				this.fileName = value;
			}
		}
		
		public FileArea FileArea
		{
			get
			{
				return this.fileArea;
			}
			set
			{
				this.fileArea = value;
			}
		}
		
		public CollectLogData_Response()
		{
			fileName = new TStringA();
			// FileArea.None gives an unfilled response a defined enum value to write.
			fileArea = FileArea.None;
		}
		
		public CollectLogData_Response(TStringA fileName, FileArea fileArea)
		{
			this.fileName = fileName;
			this.fileArea = fileArea;
		}

		#region ConstMembers
		public new const byte Id = 14;
		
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
				return CollectLogData_Response.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "CollectLogData";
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
				return 0x001E;
			}
		}
		#endregion

		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				fileName.ToBinaryStream(writer);
				// FileArea is an enum with no ToBinaryStream of its own, so it goes through
				// CalrivoSerializeRoot.WriteEnum. It must follow the file name, because
				// ParseBinaryStream reads them in that order.
				CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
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
				Globals.UnPack<TStringA>(reader, out fileName);
				// ReadEnum's result is cast back to FileArea. Reading it before the name would
				// misalign both fields.
				fileArea = ((FileArea)(CalrivoSerializeRoot.ReadEnum<FileArea>(reader)));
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
