/*
 * Carries the arguments of device function 1, StartPanoramaRectangularFrame on interface 49: a
 * frame kind, start and end corners, a one-byte tag and a FrameOption. Its field order matches the
 * rectangular estimate request, with the option appended last. ToBinaryStream and
 * ParseBinaryStream walk the fields in the same order: kind, start corner, end corner, tag,
 * option. Any change to one must be mirrored in the other, and a completed parse is recorded in
 * the inherited Parsed status.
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
	internal class StartRectangularFrameRequest : DeviceRequest<StartRectangularFrameRequest>
	{
		/// <summary>
		/// Equals what Func_Id returns and the FunctionId of StartRectangularFrameResponse.
		/// </summary>
		public const byte FunctionId = 1;

		private FrameKind kind;
		private TwoPointValue startCorner;
		private TwoPointValue endCorner;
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
		public TwoPointValue StartCorner
		{
			get
			{
				return this.startCorner;
			}
			set
			{
				this.startCorner = value;
			}
		}
		public TwoPointValue EndCorner
		{
			get
			{
				return this.endCorner;
			}
			set
			{
				this.endCorner = value;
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
		public StartRectangularFrameRequest()
		{
			this.kind = default(FrameKind);
			this.startCorner = new TwoPointValue();
			this.endCorner = new TwoPointValue();
			this.tag = new TU8();
			this.option = FrameOption.a;
		}
		/// <summary>
		/// Stores each argument as given. The default constructor instead fills the corners and tag
		/// with new instances and sets option to FrameOption.a.
		/// </summary>
		public StartRectangularFrameRequest(FrameKind kind, TwoPointValue startCorner, TwoPointValue endCorner, TU8 tag, FrameOption option)
		{
			this.kind = kind;
			this.startCorner = startCorner;
			this.endCorner = endCorner;
			this.tag = tag;
			this.option = option;
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<FrameKind>(this.kind, writer);
				((DeviceValueType)this.startCorner).ToBinaryStream(writer);
				this.endCorner.ToBinaryStream(writer);
				((DeviceValueType)this.tag).ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<FrameOption>(this.option, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Fields are assigned as they are read. An exception partway through therefore leaves the
		/// earlier fields updated and the later ones untouched, before Parsed is set to ParseError
		/// and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.kind = (FrameKind)CalrivoSerializeRoot.ReadEnum<FrameKind>(reader);
				Globals.UnPack<TwoPointValue>(reader, out this.startCorner);
				Globals.UnPack<TwoPointValue>(reader, out this.endCorner);
				Globals.UnPack<TU8>(reader, out this.tag);
				// Option is read last, mirroring its place at the end of ToBinaryStream.
				this.option = (FrameOption)CalrivoSerializeRoot.ReadEnum<FrameOption>(reader);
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
