/*
 * Holds the reply to device function 2 (StartPanoramaPolygonalFrame, interface 49): a TStringA
 * file name and a FileArea value. The file name is serialized first through its own value
 * encoding, and the area follows as an enum via CalrivoSerializeRoot. ParseBinaryStream reads them
 * back in that order.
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
	internal class StartPolygonalFrameResponse : DeviceResponse<StartPolygonalFrameResponse>
	{
		/// <summary>
		/// Equals what Func_Id returns and the FunctionId of StartPolygonalFrameRequest.
		/// </summary>
		public const byte FunctionId = 2;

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
				return 2;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "StartPanoramaPolygonalFrame";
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
		public StartPolygonalFrameResponse()
		{
			this.fileName = new TStringA();
			// The file name gets a new TStringA instance, while area is left at default(FileArea).
			this.area = default(FileArea);
		}
		public StartPolygonalFrameResponse(TStringA fileName, FileArea area)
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
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TStringA>(reader, out this.fileName);
				// The area is read after the file name, matching the write order. If the name
				// fails to unpack, this line is never reached and area keeps its previous value.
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
