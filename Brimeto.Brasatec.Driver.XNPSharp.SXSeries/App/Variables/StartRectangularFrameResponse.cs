/*
 * Holds the reply to device function 1 (StartPanoramaRectangularFrame, interface 49). Its layout
 * is identical to the polygonal start reply: a TStringA file name followed by a FileArea enum.
 * ToBinaryStream writes the name through its value encoding and then the area via
 * CalrivoSerializeRoot, and ParseBinaryStream reads them back in that order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Response]
	internal class StartRectangularFrameResponse : DeviceResponse<StartRectangularFrameResponse>
	{
		/// <summary>
		/// Equals what Func_Id returns and the FunctionId of StartRectangularFrameRequest.
		/// </summary>
		public const byte FunctionId = 1;

		private TStringA fileName;
		private FileArea area;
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
				return 1;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "StartPanoramaRectangularFrame";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 49;
			}
		}
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}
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
		public FileArea Area
		{
			get
			{
				return this.area;
			}
			set
			{
				this.area = value;
			}
		}
		public StartRectangularFrameResponse()
		{
			this.fileName = new TStringA();
			this.area = default(FileArea);
		}
		public StartRectangularFrameResponse(TStringA fileName, FileArea area)
		{
			this.fileName = fileName;
			this.area = area;
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.fileName).ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<FileArea>(this.area, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Parsed moves to ParseSuccess only after both fields are read. Any exception sets
		/// ParseError and is rethrown, and fields read before the failure are already replaced.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TStringA>(reader, out this.fileName);
				this.area = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				base.Parsed = ParsedStatus.ParseSuccess;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
