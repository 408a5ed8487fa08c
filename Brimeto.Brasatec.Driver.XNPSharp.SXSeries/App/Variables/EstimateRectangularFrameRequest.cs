/*
 * Carries the arguments of device function 4, EstimatePanoramaRectangularFrame on interface 49: a
 * frame kind, a start point, an end point and a one-byte tag. The rectangle is given by two points
 * instead of a point list, which is its only payload difference from the polygonal estimate
 * request. ToBinaryStream emits kind, start, end and tag in that order, and ParseBinaryStream
 * consumes them in the same order, so reordering either one breaks the other.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Request]
	internal class EstimateRectangularFrameRequest : DeviceRequest<EstimateRectangularFrameRequest>
	{
		/// <summary>
		/// Equals what Func_Id returns and the FunctionId of EstimateRectangularFrameResponse.
		/// </summary>
		public const byte FunctionId = 4;

		private FrameKind kind;
		private TwoPointValue startPoint;
		private TwoPointValue endPoint;
		private TU8 tag;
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
				return 4;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "EstimatePanoramaRectangularFrame";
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
		public TwoPointValue StartPoint
		{
			get
			{
				return this.startPoint;
			}
			set
			{
				this.startPoint = value;
			}
		}
		public TwoPointValue EndPoint
		{
			get
			{
				return this.endPoint;
			}
			set
			{
				this.endPoint = value;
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
		public EstimateRectangularFrameRequest()
		{
			this.kind = default(FrameKind);
			this.startPoint = new TwoPointValue();
			this.endPoint = new TwoPointValue();
			this.tag = new TU8();
		}
		/// <summary>
		/// Stores the given objects as they are, without checks.
		/// </summary>
		public EstimateRectangularFrameRequest(FrameKind kind, TwoPointValue startPoint, TwoPointValue endPoint, TU8 tag)
		{
			this.kind = kind;
			this.startPoint = startPoint;
			this.endPoint = endPoint;
			this.tag = tag;
		}
		/// <summary>
		/// Kind goes first, as an enum through CalrivoSerializeRoot. The three value fields follow,
		/// each writing its own encoding.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<FrameKind>(this.kind, writer);
				((DeviceValueType)this.startPoint).ToBinaryStream(writer);
				((DeviceValueType)this.endPoint).ToBinaryStream(writer);
				((DeviceValueType)this.tag).ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Start and end are read by position, so swapping the two UnPack calls would silently
		/// exchange the points instead of failing.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.kind = (FrameKind)CalrivoSerializeRoot.ReadEnum<FrameKind>(reader);
				Globals.UnPack<TwoPointValue>(reader, out this.startPoint);
				Globals.UnPack<TwoPointValue>(reader, out this.endPoint);
				Globals.UnPack<TU8>(reader, out this.tag);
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
