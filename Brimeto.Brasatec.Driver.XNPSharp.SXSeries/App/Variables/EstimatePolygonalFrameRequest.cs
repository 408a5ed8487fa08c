/*
 * Carries the arguments of device function 5 on interface 49, named
 * EstimatePanoramaPolygonalFrame: a frame kind, a list of two-value points and a one-byte tag.
 * ToBinaryStream writes them in that fixed order and ParseBinaryStream reads them back in the same
 * order, so the two methods must change together. EstimatePolygonalFrameResponse carries the same
 * id, interface number and function name.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Request]
	internal class EstimatePolygonalFrameRequest : DeviceRequest<EstimatePolygonalFrameRequest>
	{
		/// <summary>
		/// Equals what Func_Id returns and the FunctionId of EstimatePolygonalFrameResponse.
		/// </summary>
		public const byte FunctionId = 5;

		private FrameKind kind;
		private TArray<TwoPointValue> points;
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
				return 5;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "EstimatePanoramaPolygonalFrame";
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
		/// <summary>
		/// Exposes the stored TArray as a plain array through the type's explicit conversions, in
		/// both directions.
		/// </summary>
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
		public EstimatePolygonalFrameRequest()
		{
			this.kind = default(FrameKind);
			this.points = new TArray<TwoPointValue>();
			this.tag = new TU8();
		}
		/// <summary>
		/// Stores each argument as given, without checks.
		/// </summary>
		public EstimatePolygonalFrameRequest(FrameKind kind, TArray<TwoPointValue> points, TU8 tag)
		{
			this.kind = kind;
			this.points = points;
			this.tag = tag;
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<FrameKind>(this.kind, writer);
				this.points.ToBinaryStream(writer);
				((DeviceValueType)this.tag).ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Each field is overwritten as it is read, so a failure partway leaves the earlier fields
		/// holding new values and the later ones their old values. Parsed is set to ParseError
		/// before the exception goes on to the caller.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.kind = (FrameKind)CalrivoSerializeRoot.ReadEnum<FrameKind>(reader);
				Globals.UnPack<TArray<TwoPointValue>>(reader, out this.points);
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
