/*
 * Defines the messages of function interface 8: three DeviceEventFromServer events
 * (IssueWriteTransfers, ReadTransfer and WriteTransfer, ids 2 to 4) and an Open request/response
 * pair that shares id 1. Each class keeps its payload in TU32, TBlob, TStringA or enum fields and
 * writes them with ToBinaryStream in the order the fields are declared. Each ParseBinaryStream
 * reads the same fields back in that same order and records the outcome in base.Parsed, so a
 * class's writer and reader must be changed together. OpenRequest overrides only the write side.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	#region IssueWriteTransfersEvent

	/// <summary>
	/// Event with four TU32 payload values; its layout is header, source, target, limit, each
	/// written by that value's own ToBinaryStream.
	/// </summary>
	[DeviceEvent]
	internal class IssueWriteTransfersEvent : DeviceEventFromServer<IssueWriteTransfersEvent>
	{
		#region Fields

		private TU32 header;
		private TU32 source;
		private TU32 target;
		private TU32 limit;

		#endregion

		#region Constants

		/// <summary>
		/// Func_Id returns this constant; the three events here use 2, 3 and 4 under the same
		/// Func_InterfaceId of 8.
		/// </summary>
		public const byte FuncId = 2;

		#endregion

		#region Constructor

		/// <summary>
		/// Allocates a fresh value for every field, so ToBinaryStream can run on a
		/// default-constructed instance.
		/// </summary>
		public IssueWriteTransfersEvent()
		{
			// Initialize properties
			this.header = new TU32();
			this.source = new TU32();
			this.target = new TU32();
			this.limit = new TU32();
		}

		/// <summary>
		/// Stores the arguments as given, without validation.
		/// </summary>
		public IssueWriteTransfersEvent(TU32 header, TU32 source, TU32 target, TU32 limit)
		{
			this.header = header;
			this.source = source;
			this.target = target;
			this.limit = limit;
		}

		#endregion

		#region Properties

		public TU32 Header
		{
			get { return this.header; }
			set { this.header = value; }
		}

		public TU32 Source
		{
			get { return this.source; }
			set { this.source = value; }
		}

		public TU32 Target
		{
			get { return this.target; }
			set { this.target = value; }
		}

		public TU32 Limit
		{
			get { return this.limit; }
			set { this.limit = value; }
		}

		#endregion

		#region DeviceMessage overrides

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		public override string Func_Name { get { return "IssueWriteTransfers"; } }
		public override byte Func_Id { get { return IssueWriteTransfersEvent.FuncId; } }
		/// <summary>
		/// All five classes here report interface 8; they are told apart by Func_Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 8; } }




		#region DeviceValueType overrides
		/// <summary>
		/// Writes the four values back to back in field order. An exception from any of them passes
		/// to the caller unchanged through the rethrow, and values written before it remain in the
		/// writer.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.header.ToBinaryStream(writer);
				this.source.ToBinaryStream(writer);
				this.target.ToBinaryStream(writer);
				this.limit.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the fields in exactly the order ToBinaryStream writes them; the count argument is
		/// not consulted here.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out this.header);
				Globals.UnPack<TU32>(reader, out this.source);
				Globals.UnPack<TU32>(reader, out this.target);
				Globals.UnPack<TU32>(reader, out this.limit);
				// Success is set only after all four reads return, so a partly read message never
				// reports success.
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Marks the message failed before rethrowing, so a caller that catches the
				// exception still sees the failed status on this object.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

		#endregion
	}

	#endregion

	#region ReadTransferEvent

	/// <summary>
	/// Event with id 3 whose layout is header, source, target and then a TBlob in place of the
	/// fourth TU32.
	/// </summary>
	[DeviceEvent]
	internal class ReadTransferEvent : DeviceEventFromServer<ReadTransferEvent>
	{
		#region Fields

		private TU32 header;
		private TU32 source;
		private TU32 target;
		private TBlob data;

		#endregion

		#region Constants

		public const byte FuncId = 3;

		#endregion

		#region Constructor

		public ReadTransferEvent()
		{
			// Initialize properties
			this.header = new TU32();
			this.source = new TU32();
			this.target = new TU32();
			this.data = new TBlob();
		}

		public ReadTransferEvent(TU32 header, TU32 source, TU32 target, TBlob data)
		{
			this.header = header;
			this.source = source;
			this.target = target;
			this.data = data;
		}

		#endregion

		#region Properties

		public TU32 Header
		{
			get { return this.header; }
			set { this.header = value; }
		}

		public TU32 Source
		{
			get { return this.source; }
			set { this.source = value; }
		}

		public TU32 Target
		{
			get { return this.target; }
			set { this.target = value; }
		}

		public TBlob Data
		{
			get { return this.data; }
			set { this.data = value; }
		}

		#endregion

		#region DeviceMessage overrides

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		public override string Func_Name { get { return "ReadTransfer"; } }
		public override byte Func_Id { get { return ReadTransferEvent.FuncId; } }
		public override byte Func_InterfaceId { get { return 8; } }




		#region DeviceValueType overrides
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.header.ToBinaryStream(writer);
				this.source.ToBinaryStream(writer);
				this.target.ToBinaryStream(writer);
				this.data.ToBinaryStream(writer);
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
				Globals.UnPack<TU32>(reader, out this.header);
				Globals.UnPack<TU32>(reader, out this.source);
				Globals.UnPack<TU32>(reader, out this.target);
				// The blob is read last, matching its position after target in ToBinaryStream.
				Globals.UnPack<TBlob>(reader, out this.data);
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

		#endregion
	}

	#endregion

	#region WriteTransferEvent

	/// <summary>
	/// Event with id 4 whose layout differs from the other two: the TBlob comes second, right after
	/// header, followed by target and limit.
	/// </summary>
	[DeviceEvent]
	internal class WriteTransferEvent : DeviceEventFromServer<WriteTransferEvent>
	{
		#region Fields

		private TU32 header;
		private TBlob data;
		private TU32 target;
		private TU32 limit;

		#endregion

		#region Constants

		public const byte FuncId = 4;

		#endregion

		#region Constructor

		public WriteTransferEvent()
		{
			// Initialize properties
			this.header = new TU32();
			this.data = new TBlob();
			this.target = new TU32();
			this.limit = new TU32();
		}

		public WriteTransferEvent(TU32 header, TBlob data, TU32 target, TU32 limit)
		{
			this.header = header;
			this.data = data;
			this.target = target;
			this.limit = limit;
		}

		#endregion

		#region Properties

		public TU32 Header
		{
			get { return this.header; }
			set { this.header = value; }
		}

		public TBlob Data
		{
			get { return this.data; }
			set { this.data = value; }
		}

		public TU32 Target
		{
			get { return this.target; }
			set { this.target = value; }
		}

		public TU32 Limit
		{
			get { return this.limit; }
			set { this.limit = value; }
		}

		#endregion

		#region DeviceMessage overrides

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		public override string Func_Name { get { return "WriteTransfer"; } }
		public override byte Func_Id { get { return WriteTransferEvent.FuncId; } }
		public override byte Func_InterfaceId { get { return 8; } }




		#region DeviceValueType overrides
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.header.ToBinaryStream(writer);
				// Data goes out before target and limit; moving it would change the byte layout
				// that ParseBinaryStream below expects.
				this.data.ToBinaryStream(writer);
				this.target.ToBinaryStream(writer);
				this.limit.ToBinaryStream(writer);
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
				Globals.UnPack<TU32>(reader, out this.header);
				// Unpacked second, mirroring the write order; reading target before data would
				// assign the bytes to the wrong fields.
				Globals.UnPack<TBlob>(reader, out this.data);
				Globals.UnPack<TU32>(reader, out this.target);
				Globals.UnPack<TU32>(reader, out this.limit);
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

		#endregion
	}

	#endregion

	#region OpenRequest

	/// <summary>
	/// Open request carrying mode, path, name, stream kind, flags and options; unlike the other
	/// classes here it overrides only ToBinaryStream.
	/// </summary>
	[Request]
	internal class OpenRequest : DeviceRequest<OpenRequest>
	{
		#region Fields

		private PortMode mode;
		private TStringA path;
		private TStringA name;
		private StreamKind kind;
		private TU32 flags;
		private TU32 options;

		#endregion

		#region Constants

		/// <summary>
		/// Same id as OpenResponse; the request and its reply are separate classes under one
		/// function id.
		/// </summary>
		public const byte FuncId = 1;

		#endregion

		#region Constructor

		public OpenRequest()
		{
			// Initialize properties
			this.mode = default(PortMode);
			this.path = new TStringA();
			this.name = new TStringA();
			// A new request defaults to StreamKind.SpOnly, while mode takes the enum's default
			// value.
			this.kind = StreamKind.SpOnly;
			this.flags = new TU32();
			this.options = new TU32();
		}

		public OpenRequest(PortMode mode, TStringA path, TStringA name, StreamKind kind, TU32 flags, TU32 options)
		{
			this.mode = mode;
			this.path = path;
			this.name = name;
			this.kind = kind;
			this.flags = flags;
			this.options = options;
		}

		#endregion

		#region Properties

		public PortMode Mode
		{
			get { return this.mode; }
			set { this.mode = value; }
		}

		public TStringA Path
		{
			get { return this.path; }
			set { this.path = value; }
		}

		public TStringA Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public StreamKind Kind
		{
			get { return this.kind; }
			set { this.kind = value; }
		}

		public TU32 Flags
		{
			get { return this.flags; }
			set { this.flags = value; }
		}

		public TU32 Options
		{
			get { return this.options; }
			set { this.options = value; }
		}

		#endregion

		#region DeviceMessage overrides

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		public override byte Func_Id { get { return OpenRequest.FuncId; } }
		public override string Func_Name { get { return "Open"; } }
		public override byte Func_InterfaceId { get { return 8; } }
		/// <summary>
		/// The default timeout for Open is zero, in both the request and the response.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }




		#region DeviceValueType overrides
		/// <summary>
		/// Writes six values in declaration order; as in the events, an exception is rethrown
		/// unchanged after any earlier values have already been written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The two enums go through TrblSerializeRoot.WriteEnum rather than a
				// ToBinaryStream of their own, interleaved with the string and TU32 fields at
				// their declared positions.
				TrblSerializeRoot.WriteEnum<PortMode>(this.mode, writer);
				this.path.ToBinaryStream(writer);
				this.name.ToBinaryStream(writer);
				TrblSerializeRoot.WriteEnum<StreamKind>(this.kind, writer);
				this.flags.ToBinaryStream(writer);
				this.options.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion

		#endregion
	}

	#endregion

	#region OpenResponse

	/// <summary>
	/// Reply to Open, with id 1 like the request; it carries a string followed by two TU32 values,
	/// handle and size.
	/// </summary>
	[Response]
	internal class OpenResponse : DeviceResponse<OpenResponse>
	{
		#region Fields

		private TStringA text;
		private TU32 handle;
		private TU32 size;

		#endregion

		#region Constants

		public const byte FuncId = 1;

		#endregion

		#region Constructor

		/// <summary>
		/// As in the other classes, every field starts as a new instance, so writing a default
		/// response does not depend on later assignment.
		/// </summary>
		public OpenResponse()
		{
			// Initialize properties
			this.text = new TStringA();
			this.handle = new TU32();
			this.size = new TU32();
		}

		public OpenResponse(TStringA text, TU32 handle, TU32 size)
		{
			this.text = text;
			this.handle = handle;
			this.size = size;
		}

		#endregion

		#region Properties
		public TStringA Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public TU32 Handle
		{
			get { return this.handle; }
			set { this.handle = value; }
		}

		public TU32 Size
		{
			get { return this.size; }
			set { this.size = value; }
		}

		#endregion

		#region DeviceMessage overrides

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		public override byte Func_Id { get { return OpenResponse.FuncId; } }
		public override string Func_Name { get { return "Open"; } }
		public override byte Func_InterfaceId { get { return 8; } }
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }




		#region DeviceValueType overrides
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.text.ToBinaryStream(writer);
				this.handle.ToBinaryStream(writer);
				this.size.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Unpacks text, handle and size in the order ToBinaryStream writes them; a failure at any
		/// step marks the response failed and rethrows, and success is set only after the last
		/// read.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TStringA>(reader, out this.text);
				Globals.UnPack<TU32>(reader, out this.handle);
				Globals.UnPack<TU32>(reader, out this.size);
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

		#endregion
	}

	#endregion
}
