/*
 * Carries the arguments of device function 2, StartPanoramaPolygonalFrame on interface 49: a frame
 * kind, a point list, a one-byte tag and a FrameOption. It shares the first three fields and their
 * order with the polygonal estimate request and appends the option as a trailing enum. Its reply,
 * StartPolygonalFrameResponse, returns a file name and a FileArea.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Request]
	internal class StartPolygonalFrameRequest : DeviceRequest<StartPolygonalFrameRequest>
	{
		/// <summary>
		/// Equals what Func_Id returns and the FunctionId of StartPolygonalFrameResponse.
		/// </summary>
		public const byte FunctionId = 2;

		private FrameKind kind;
		private TArray<TwoPointValue> points;
		private TU8 tag;
		private FrameOption option;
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
		public FrameKind Kind
		{
			get
			{
				return this.kind;
			}
			set
			{
				this.kind = value;
			}
		}
		public TwoPointValue[] Points
		{
			get
			{
				return (TwoPointValue[])this.points;
			}
			set
			{
				this.points = (TArray<TwoPointValue>)value;
			}
		}
		public TU8 Tag
		{
			get
			{
				return this.tag;
			}
			set
			{
				this.tag = value;
			}
		}
		public FrameOption Option
		{
			get
			{
				return this.option;
			}
			set
			{
				this.option = value;
			}
		}
		public StartPolygonalFrameRequest()
		{
			this.kind = default(FrameKind);
			this.points = new TArray<TwoPointValue>();
			this.tag = new TU8();
			// Unlike kind, which takes default(FrameKind), option is set explicitly to
			// FrameOption.a.
			this.option = FrameOption.a;
		}
		public StartPolygonalFrameRequest(FrameKind kind, TArray<TwoPointValue> points, TU8 tag, FrameOption option)
		{
			this.kind = kind;
			this.points = points;
			this.tag = tag;
			this.option = option;
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<FrameKind>(this.kind, writer);
				this.points.ToBinaryStream(writer);
				((DeviceValueType)this.tag).ToBinaryStream(writer);
				// Option is written last, after the tag, so the payload is the polygonal estimate
				// request's layout followed by one enum.
				CalrivoSerializeRoot.WriteEnum<FrameOption>(this.option, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
