/*
 * Defines the messages of one device command set: each class fixes a function id, a name,
 * interface id 48 and a zero default timeout, and converts its payload to and from a binary
 * stream. Most requests and responses come in pairs that share a MessageId, and in every class
 * MessageId equals Func_Id. ToBinaryStream writes the fields in the order they are declared, and
 * ParseBinaryStream reads them back in that same order before setting the base Parsed flag to
 * Parsed. Any failure sets ParsedBad and rethrows. Classes without fields write no bytes and mark
 * themselves parsed without reading.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using Brimeto.Types;

namespace App.Variables
{
	// Acknowledges command 8 and has no payload. It passes its own type as the generic argument of
	// DeviceResponse, as every class here does with its base.
	[Brimeto.Types.Response]
#region TurnToResponse
	internal class TurnToResponse : Brimeto.Types.Devices.DeviceResponse<TurnToResponse>
	{
        /// <summary>
        /// MessageId and Func_Id both hold 8 here. Changing one without the other makes the
        /// constant disagree with the value the instance reports.
        /// </summary>
        public const byte MessageId = 8;
        public TurnToResponse()
        {
        }

		/// <summary>
		/// The DefaultValue attribute states false, and the getter always returns false, so both
		/// agree for anything that reads the attribute.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Fixed function id of this message. TurnToResponse reports 8 whatever its state.
		/// </summary>
		public override byte Func_Id
		{
			get
			{
				return (byte)8;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"TurnTo";
			}
		}

		/// <summary>
		/// Every class here returns 48, so this id groups them all under one interface.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		/// <summary>
		/// Each class here returns zero as its default timeout. None of them holds a per-message
		/// timeout field.
		/// </summary>
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				/// <summary>
				/// There are no fields to write, so the serialized body is empty, zero bytes.
				/// </summary>
				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				// A bare throw rethrows the same exception object and keeps its original stack
				// trace.
				throw;
			}
		}

		/// <summary>
		/// The body is empty, so nothing is read from the reader and the message counts as parsed
		/// at once.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				// Failure is recorded on the base before the exception propagates, so a caller
				// that catches it can still see ParsedBad.
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Carries the obsolete attribute. A request with no payload, function id 2, name "Stop".
	// StopResponse shares id 2.
	[Obsolete()]
	[Brimeto.Types.Request]
#region StopRequest
	internal class StopRequest : Brimeto.Types.Devices.DeviceRequest<StopRequest>
	{
        /// <summary>
        /// This constant must stay equal to the Func_Id value of 2 and to StopResponse.MessageId so
        /// the request and its reply match.
        /// </summary>
        public const byte MessageId = 2;
        public StopRequest()
        {
        }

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
				return (byte)2;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"Stop";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				/// <summary>
				/// Writes nothing, because the stop command carries no arguments.
				/// </summary>
				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Only marks the message parsed. The reader position does not move.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Carries the obsolete attribute. Empty reply to StopRequest, also id 2.
	[Obsolete()]
	[Brimeto.Types.Response]
#region StopResponse
	internal class StopResponse : Brimeto.Types.Devices.DeviceResponse<StopResponse>
	{
        public const byte MessageId = 2;
        public StopResponse()
        {
        }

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
				return (byte)2;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"Stop";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Request 9 with a single TD64 argument, face, which is the whole payload.
	[Brimeto.Types.Request]
#region ChangeFaceRequest
	internal class ChangeFaceRequest : Brimeto.Types.Devices.DeviceRequest<ChangeFaceRequest>
	{
	/// <summary>
	/// Holds the only payload value. Both constructors set it, so it is never left unassigned
	/// before serializing.
	/// </summary>
	private Brimeto.Types.TD64 _face;
	public const byte MessageId=9;
	public ChangeFaceRequest()
	{
		// The default constructor seeds the field with a TD64 built from 0d, so a request sent
		// without setting Face carries that value.
		this._face = new Brimeto.Types.TD64(0d);
	}

	/// <summary>
	/// The given value is stored as passed, with no range check.
	/// </summary>
	public ChangeFaceRequest(Brimeto.Types.TD64 face)
	{
		this._face = face;
	}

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
			return (byte)9;
		}
	}

	public override string Func_Name
	{
		get
		{
			return (string)"ChangeFace";
		}
	}

	public override byte Func_InterfaceId
	{
		get
		{
			return (byte)48;
		}
	}

	public override Brimeto.Types.TU16 DefaultTimeOut
	{
		get
		{
			return (Brimeto.Types.TU16)0;
		}
	}
	/// <summary>
	/// The setter takes any value. Nothing limits the face number here, so the receiving side must
	/// handle any out-of-range value.
	/// </summary>
	public Brimeto.Types.TD64 Face
	{
		get
		{
			return this._face;
		}

		set
		{
			this._face= value;
		}
	}
	
	/// <summary>
	/// The cast to DeviceValueType chooses that type's ToBinaryStream, which writes the TD64 in its
	/// device encoding. This one value is the entire body.
	/// </summary>
	public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			((Brimeto.Types.Devices.DeviceValueType)this._face).ToBinaryStream(writer);
		}
		catch (System.Exception ex)
		{
			throw;
		}
	}
	
	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// The out parameter's type, TD64, picks the UnPack overload. It must read the same
			// encoding that ToBinaryStream writes.
			Brimeto.Types.Globals.UnPack(reader, out this._face);
			// Reached only when the read above finished without throwing, so Parsed means the face
			// field holds stream data.
			base.Parsed = ParsedStatus.Parsed;
		}
		catch (System.Exception ex)
		{
			base.Parsed = ParsedStatus.ParsedBad;
			throw;
		}
	}
}
#endregion

}

namespace App.Variables
{
	// Reply to ChangeFaceRequest with an empty body, id 9.
	[Brimeto.Types.Response]
#region ChangeFaceResponse
	internal class ChangeFaceResponse : Brimeto.Types.Devices.DeviceResponse<ChangeFaceResponse>
	{
        public const byte MessageId = 9;
        public ChangeFaceResponse()
        {
        }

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
				return (byte)9;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"ChangeFace";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Request 7 with no arguments. The answer comes back in GetTiltCompensationResponse as a
	// SurePointMode value.
	[Brimeto.Types.Request]
#region GetTiltCompensationRequest
	internal class GetTiltCompensationRequest : Brimeto.Types.Devices.DeviceRequest<GetTiltCompensationRequest>
	{
        /// <summary>
        /// Same value as Func_Id and as the matching response's MessageId.
        /// </summary>
        public const byte MessageId = 7;
        public GetTiltCompensationRequest()
        {
        }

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
				return (byte)7;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"GetTiltCompensation";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Reply 7, whose payload is one SurePointMode enum value.
	[Brimeto.Types.Response]
#region GetTiltCompensationResponse
	internal class GetTiltCompensationResponse : Brimeto.Types.Devices.DeviceResponse<GetTiltCompensationResponse>
	{
	/// <summary>
	/// The only payload field. It is written and read through the enum helpers rather than
	/// DeviceValueType.
	/// </summary>
	private SurePointMode _mode;
	public const byte MessageId=7;
	public GetTiltCompensationResponse()
	{
		// default(SurePointMode) is the enum value with underlying zero. This holds even when no
		// named member has that value.
		this._mode = default(SurePointMode);
	}

	/// <summary>
	/// Stores the mode unchecked. An undefined enum value is written as is.
	/// </summary>
	public GetTiltCompensationResponse(SurePointMode mode)
	{
		this._mode =mode;
	}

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
			return (byte)7;
		}
	}

	public override string Func_Name
	{
		get
		{
			return (string)"GetTiltCompensation";
		}
	}

	public override byte Func_InterfaceId
	{
		get
		{
			return (byte)48;
		}
	}

	public override Brimeto.Types.TU16 DefaultTimeOut
	{
		get
		{
			return (Brimeto.Types.TU16)0;
		}
	}

			public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			// WriteEnum is given the enum type explicitly, and ParseBinaryStream reads with
			// ReadEnum of the same type. Keeping both type arguments the same keeps the byte
			// layout symmetric.
			Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<SurePointMode>(this._mode, writer);
		}
		catch (System.Exception ex)
		{
			throw;
		}
	}

	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// The result of ReadEnum is cast to SurePointMode and stored before Parsed is set. If
			// ReadEnum throws, the field keeps its previous mode.
			this._mode = (SurePointMode)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<SurePointMode>(reader);
			base.Parsed = ParsedStatus.Parsed;
		}
		catch (System.Exception ex)
		{
			base.Parsed = ParsedStatus.ParsedBad;
			throw;
		}
	}

		/// <summary>
		/// This property sits after the stream methods. Member order in the class does not change
		/// the wire format, because only the order of statements in the two stream methods does.
		/// </summary>
		public SurePointMode Mode
		{
			get
			{
				return this._mode;
			}

			set
			{
				this._mode = value;
			}
		}
	}
#endregion

}

namespace App.Variables
{
	// Request 20, with one InstrumentStatusMode argument that chooses how the device reports
	// status.
	[Brimeto.Types.Request]
#region StartInstrumentStatusRequest
	internal class StartInstrumentStatusRequest : Brimeto.Types.Devices.DeviceRequest<StartInstrumentStatusRequest>
	{
	private InstrumentStatusMode _mode;
	public const byte MessageId=20;
	public StartInstrumentStatusRequest()
	{
		// Starts from the zero value of InstrumentStatusMode, so a request built with the default
		// constructor sends that mode.
		this._mode = default(InstrumentStatusMode);
	}

	public StartInstrumentStatusRequest(InstrumentStatusMode mode)
	{
		this._mode =mode;
	}

	/// <summary>
	/// Plain accessor. Changes made after construction are what ToBinaryStream sends.
	/// </summary>
	public InstrumentStatusMode Mode
	{
		get
		{
			return this._mode;
		}

		set
		{
			this._mode = value;
		}
	}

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
			return (byte)20;
		}
	}

	public override string Func_Name
	{
		get
		{
			return (string)"StartInstrumentStatus";
		}
	}

	public override byte Func_InterfaceId
	{
		get
		{
			return (byte)48;
		}
	}

	public override Brimeto.Types.TU16 DefaultTimeOut
	{
		get
		{
			return (Brimeto.Types.TU16)0;
		}
	}

			public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			// The mode is the whole body, written through the enum helper typed to
			// InstrumentStatusMode.
			Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<InstrumentStatusMode>(this._mode, writer);
		}
		catch (System.Exception ex)
		{
			throw;
		}
	}

	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// Mirrors the write: one enum value is read and cast back, and then the message is
			// marked parsed.
			this._mode = (InstrumentStatusMode)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<InstrumentStatusMode>(reader);
			base.Parsed = ParsedStatus.Parsed;
		}
		catch (System.Exception ex)
		{
			base.Parsed = ParsedStatus.ParsedBad;
			throw;
		}
	}
	}
#endregion

}

namespace App.Variables
{
	// Empty acknowledgement of StartInstrumentStatusRequest, id 20.
	[Brimeto.Types.Response]
#region StartInstrumentStatusResponse
	internal class StartInstrumentStatusResponse : Brimeto.Types.Devices.DeviceResponse<StartInstrumentStatusResponse>
	{
        public const byte MessageId = 20;
        public StartInstrumentStatusResponse()
        {
        }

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
				return (byte)20;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"StartInstrumentStatus";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}
	}
#endregion

}

namespace App.Variables
{
	// Request 21 with no arguments. Its id is one above StartInstrumentStatusRequest's 20.
	[Brimeto.Types.Request]
#region StopInstrumentStatusRequest
	internal class StopInstrumentStatusRequest : Brimeto.Types.Devices.DeviceRequest<StopInstrumentStatusRequest>
	{
        /// <summary>
        /// Kept equal to Func_Id 21 and to StopInstrumentStatusResponse.MessageId.
        /// </summary>
        public const byte MessageId = 21;
        public StopInstrumentStatusRequest()
        {
        }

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
				return (byte)21;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"StopInstrumentStatus";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Empty reply to StopInstrumentStatusRequest, id 21.
	[Brimeto.Types.Response]
#region StopInstrumentStatusResponse
	internal class StopInstrumentStatusResponse : Brimeto.Types.Devices.DeviceResponse<StopInstrumentStatusResponse>
	{
        public const byte MessageId = 21;
        public StopInstrumentStatusResponse()
        {
        }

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
				return (byte)21;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"StopInstrumentStatus";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Carries the obsolete attribute. Request 22 with two TS8 arguments, horizontal then vertical.
	[Obsolete()]
	[Brimeto.Types.Request]
#region JoystickTurnRequest
	internal class JoystickTurnRequest : Brimeto.Types.Devices.DeviceRequest<JoystickTurnRequest>
	{
	private Brimeto.Types.TS8 _horizontal;
	private Brimeto.Types.TS8 _vertical;
	public const byte MessageId=22;
	public JoystickTurnRequest()
	{
		// Both axes start from a default TS8, so a request sent without setting them carries that
		// default for each axis.
		this._horizontal = new Brimeto.Types.TS8();
		this._vertical = new Brimeto.Types.TS8();
	}

	/// <summary>
	/// The parameter order, horizontal then vertical, matches the write order, so the constructor
	/// arguments reach the stream in the order given.
	/// </summary>
	public JoystickTurnRequest(Brimeto.Types.TS8 horizontal, Brimeto.Types.TS8 vertical)
	{
		this._horizontal =horizontal;
		this._vertical =vertical;
	}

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
			return (byte)22;
		}
	}

	public override string Func_Name
	{
		get
		{
			return (string)"JoystickTurn";
		}
	}

	public override byte Func_InterfaceId
	{
		get
		{
			return (byte)48;
		}
	}

	public override Brimeto.Types.TU16 DefaultTimeOut
	{
		get
		{
			return (Brimeto.Types.TU16)0;
		}
	}
	/// <summary>
	/// No bounds are applied. Whatever TS8 value is set is written as it stands.
	/// </summary>
	public Brimeto.Types.TS8 Horizontal
	{
		get
		{
			return this._horizontal;
		}

		set
		{
			this._horizontal= value;
		}
	}
	public Brimeto.Types.TS8 Vertical
	{
		get
		{
			return this._vertical;
		}

		set
		{
			this._vertical= value;
		}
	}
	
	/// <summary>
	/// Horizontal is written before vertical. If ParseBinaryStream swapped its two reads, a message
	/// sent with horizontal 5 and vertical -3 would come back as horizontal -3 and vertical 5.
	/// </summary>
	public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			((Brimeto.Types.Devices.DeviceValueType)this._horizontal).ToBinaryStream(writer);
			((Brimeto.Types.Devices.DeviceValueType)this._vertical).ToBinaryStream(writer);
		}
		catch (System.Exception ex)
		{
			throw;
		}
	}
	
	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// Reads the first TS8 into horizontal. If the second read below throws, horizontal
			// already holds the new value while vertical does not.
			Brimeto.Types.Globals.UnPack(reader, out this._horizontal);
			Brimeto.Types.Globals.UnPack(reader, out this._vertical);
			// Set only after both axes are read.
			base.Parsed = ParsedStatus.Parsed;
		}
		catch (System.Exception ex)
		{
			base.Parsed = ParsedStatus.ParsedBad;
			throw;
		}
	}
}
#endregion

}

namespace App.Variables
{
	// Carries the obsolete attribute. Empty reply to JoystickTurnRequest, id 22.
	[Obsolete()]
	[Brimeto.Types.Response]
#region JoystickTurnResponse
	internal class JoystickTurnResponse : Brimeto.Types.Devices.DeviceResponse<JoystickTurnResponse>
	{
        public const byte MessageId = 22;
        public JoystickTurnResponse()
        {
        }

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
				return (byte)22;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"JoystickTurn";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Carries the obsolete attribute. Request 19 with no arguments. The limits come back in
	// GetInstrumentLimitsResponse.
	[Obsolete()]
	[Brimeto.Types.Request]
#region GetInstrumentLimitsRequest
	internal class GetInstrumentLimitsRequest : Brimeto.Types.Devices.DeviceRequest<GetInstrumentLimitsRequest>
	{
        public const byte MessageId = 19;
        public GetInstrumentLimitsRequest()
        {
        }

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
				return (byte)19;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"GetInstrumentLimits";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Carries the obsolete attribute. Reply 19 with four TD64 values: horizontal minimum and
	// maximum, then vertical minimum and maximum.
	[Obsolete()]
	[Brimeto.Types.Response]
#region GetInstrumentLimitsResponse
	internal class GetInstrumentLimitsResponse : Brimeto.Types.Devices.DeviceResponse<GetInstrumentLimitsResponse>
	{
	private Brimeto.Types.TD64 _minHorizontal;
	private Brimeto.Types.TD64 _maxHorizontal;
	private Brimeto.Types.TD64 _minVertical;
	private Brimeto.Types.TD64 _maxVertical;
	public const byte MessageId=19;
	/// <summary>
	/// Each limit starts as a default TD64 until it is parsed or set.
	/// </summary>
	public GetInstrumentLimitsResponse()
	{
		this._minHorizontal = new Brimeto.Types.TD64();
		this._maxHorizontal = new Brimeto.Types.TD64();
		this._minVertical = new Brimeto.Types.TD64();
		this._maxVertical = new Brimeto.Types.TD64();
	}

	/// <summary>
	/// The arguments follow the wire order. Passing them in any other order stores a limit in the
	/// wrong field, for example a maximum in a minimum slot, with no error.
	/// </summary>
	public GetInstrumentLimitsResponse(Brimeto.Types.TD64 minHorizontal, Brimeto.Types.TD64 maxHorizontal, Brimeto.Types.TD64 minVertical, Brimeto.Types.TD64 maxVertical)
	{
		this._minHorizontal =minHorizontal;
		this._maxHorizontal =maxHorizontal;
		this._minVertical =minVertical;
		this._maxVertical =maxVertical;
	}
	/// <summary>
	/// Nothing checks that a minimum stays at or below its maximum. The values pass through as set
	/// or parsed.
	/// </summary>
	public Brimeto.Types.TD64 MinHorizontal
	{
		get
		{
			return this._minHorizontal;
		}

		set
		{
			this._minHorizontal= value;
		}
	}
	public Brimeto.Types.TD64 MaxHorizontal
	{
		get
		{
			return this._maxHorizontal;
		}

		set
		{
			this._maxHorizontal= value;
		}
	}
	public Brimeto.Types.TD64 MinVertical
	{
		get
		{
			return this._minVertical;
		}

		set
		{
			this._minVertical= value;
		}
	}
	public Brimeto.Types.TD64 MaxVertical
	{
		get
		{
			return this._maxVertical;
		}

		set
		{
			this._maxVertical= value;
		}
	}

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
			return (byte)19;
		}
	}

	public override string Func_Name
	{
		get
		{
			return (string)"GetInstrumentLimits";
		}
	}

	public override byte Func_InterfaceId
	{
		get
		{
			return (byte)48;
		}
	}

	public override Brimeto.Types.TU16 DefaultTimeOut
	{
		get
		{
			return (Brimeto.Types.TU16)0;
		}
	}

			/// <summary>
			/// Four values are written back to back in the order minHorizontal, maxHorizontal,
			/// minVertical, maxVertical. The reads below must keep exactly this order.
			/// </summary>
			public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			((Brimeto.Types.Devices.DeviceValueType)this._minHorizontal).ToBinaryStream(writer);
			((Brimeto.Types.Devices.DeviceValueType)this._maxHorizontal).ToBinaryStream(writer);
			((Brimeto.Types.Devices.DeviceValueType)this._minVertical).ToBinaryStream(writer);
			((Brimeto.Types.Devices.DeviceValueType)this._maxVertical).ToBinaryStream(writer);
		}
		catch (System.Exception ex)
		{
			throw;
		}
	}

	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// Fields are filled one at a time. If the third read fails, minHorizontal and
			// maxHorizontal already hold new data while minVertical and maxVertical keep their old
			// values, and Parsed becomes ParsedBad.
			Brimeto.Types.Globals.UnPack(reader, out this._minHorizontal);
			Brimeto.Types.Globals.UnPack(reader, out this._maxHorizontal);
			Brimeto.Types.Globals.UnPack(reader, out this._minVertical);
			Brimeto.Types.Globals.UnPack(reader, out this._maxVertical);
			// Marks success only after all four reads have completed.
			base.Parsed = ParsedStatus.Parsed;
		}
		catch (System.Exception ex)
		{
			base.Parsed = ParsedStatus.ParsedBad;
			throw;
		}
	}
	}
#endregion

}

namespace App.Variables
{
	// Request 24 with two TD64 arguments, azimuth then elevation, written in that order.
	[Brimeto.Types.Request]
#region TurnToHaRequest
	internal class TurnToHaRequest : Brimeto.Types.Devices.DeviceRequest<TurnToHaRequest>
	{
	private Brimeto.Types.TD64 _azimuth;
	private Brimeto.Types.TD64 _elevation;
	public const byte MessageId=24;
	public TurnToHaRequest()
	{
		// Both angles start as default TD64 values, so a request built with the default
		// constructor sends those values unless they are set.
		this._azimuth = new Brimeto.Types.TD64();
		this._elevation = new Brimeto.Types.TD64();
	}

	public TurnToHaRequest(Brimeto.Types.TD64 azimuth, Brimeto.Types.TD64 elevation)
	{
		this._azimuth =azimuth;
		this._elevation =elevation;
	}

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
			return (byte)24;
		}
	}

	public override string Func_Name
	{
		get
		{
			return (string)"TurnToHa";
		}
	}

	public override byte Func_InterfaceId
	{
		get
		{
			return (byte)48;
		}
	}

	public override Brimeto.Types.TU16 DefaultTimeOut
	{
		get
		{
			return (Brimeto.Types.TU16)0;
		}
	}
	/// <summary>
	/// Setter with no checks. The value given is the one serialized.
	/// </summary>
	public Brimeto.Types.TD64 Azimuth
	{
		get
		{
			return this._azimuth;
		}

		set
		{
			this._azimuth= value;
		}
	}
	public Brimeto.Types.TD64 Elevation
	{
		get
		{
			return this._elevation;
		}

		set
		{
			this._elevation= value;
		}
	}
	
	/// <summary>
	/// Azimuth comes first in the body and elevation second, matching the read order in
	/// ParseBinaryStream.
	/// </summary>
	public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			((Brimeto.Types.Devices.DeviceValueType)this._azimuth).ToBinaryStream(writer);
			((Brimeto.Types.Devices.DeviceValueType)this._elevation).ToBinaryStream(writer);
		}
		catch (System.Exception ex)
		{
			throw;
		}
	}
	
	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// Reads in the same order the values are written. Reversing these two lines would
			// exchange azimuth and elevation on every parsed message.
			Brimeto.Types.Globals.UnPack(reader, out this._azimuth);
			Brimeto.Types.Globals.UnPack(reader, out this._elevation);
			// Reached only when both angles were read.
			base.Parsed = ParsedStatus.Parsed;
		}
		catch (System.Exception ex)
		{
			base.Parsed = ParsedStatus.ParsedBad;
			throw;
		}
	}
}
#endregion

}

namespace App.Variables
{
	// Empty reply with id 24, paired with TurnToHaRequest.
	[Brimeto.Types.Response]
#region TurnToHaResponse
	internal class TurnToHaResponse : Brimeto.Types.Devices.DeviceResponse<TurnToHaResponse>
	{
        public const byte MessageId = 24;
        public TurnToHaResponse()
        {
        }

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
				return (byte)24;
			}
		}

		public override string Func_Name
		{
			get
			{
				return (string)"TurnToHa";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return (byte)48;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return (Brimeto.Types.TU16)0;
			}
		}

				public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}

	}
#endregion

}

namespace App.Variables
{
	// Request 25 with two TD64 arguments, roll then pitch, written in that order.
	[Brimeto.Types.Request]
#region TurnToVaRequest
	internal class TurnToVaRequest : Brimeto.Types.Devices.DeviceRequest<TurnToVaRequest>
	{
	private Brimeto.Types.TD64 _roll;
	private Brimeto.Types.TD64 _pitch;
	public const byte MessageId=25;
	public TurnToVaRequest()
	{
		// Roll and pitch start as default TD64 values until they are set or parsed.
		this._roll = new Brimeto.Types.TD64();
		this._pitch = new Brimeto.Types.TD64();
	}

	/// <summary>
	/// Arguments go in wire order, roll first and then pitch.
	/// </summary>
	public TurnToVaRequest(Brimeto.Types.TD64 roll, Brimeto.Types.TD64 pitch)
	{
		this._roll =roll;
		this._pitch =pitch;
	}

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
			return (byte)25;
		}
	}

	public override string Func_Name
	{
		get
		{
			return (string)"TurnToVa";
		}
	}

	public override byte Func_InterfaceId
	{
		get
		{
			return (byte)48;
		}
	}

	public override Brimeto.Types.TU16 DefaultTimeOut
	{
		get
		{
			return (Brimeto.Types.TU16)0;
		}
	}
	public Brimeto.Types.TD64 Roll
	{
		get
		{
			return this._roll;
		}

		set
		{
			this._roll= value;
		}
	}
	public Brimeto.Types.TD64 Pitch
	{
		get
		{
			return this._pitch;
		}

		set
		{
			this._pitch= value;
		}
	}
	
	/// <summary>
	/// Roll is written before pitch. Any added field must be written here and read in
	/// ParseBinaryStream at the same position.
	/// </summary>
	public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			((Brimeto.Types.Devices.DeviceValueType)this._roll).ToBinaryStream(writer);
			((Brimeto.Types.Devices.DeviceValueType)this._pitch).ToBinaryStream(writer);
		}
		catch (System.Exception ex)
		{
			throw;
		}
	}
	
	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// Reads roll then pitch, matching the write order above. A failure on the pitch read
			// leaves the new roll in place.
			Brimeto.Types.Globals.UnPack(reader, out this._roll);
			Brimeto.Types.Globals.UnPack(reader, out this._pitch);
			// Marks the message parsed only after both values were read.
			base.Parsed = ParsedStatus.Parsed;
		}
		catch (System.Exception ex)
		{
			base.Parsed = ParsedStatus.ParsedBad;
			throw;
		}
	}
}
#endregion

}
