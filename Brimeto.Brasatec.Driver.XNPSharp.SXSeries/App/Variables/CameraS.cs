/*
 * Defines binary messages for commands that address a camera by id (interface 39), plus one event
 * on interface 53. Each command has a request class that carries a camera id and its settings, and
 * a response class with an empty payload. A request's ToBinaryStream writes its fields in a fixed
 * order, and ParseBinaryStream reads them back in that same order, so the two methods must always
 * change together. Parsing sets Parsed to Success only after every field has been read, and sets
 * it to Failed before rethrowing any exception. Each class reports its function id, name and
 * interface id through overrides of its base class.
 */
#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS1572

using System;

namespace App.Variables
{
	// Name: SetExposureSettings, InterfaceId: 39, FunctionId: 6
	[global::Brimeto.Types.Request]
	class SetExposureSettingsRequest : global::Brimeto.Types.Devices.DeviceRequest<SetExposureSettingsRequest>
	{
		/// <summary>
		/// Written first in every command payload; the parameterless constructor leaves it at
		/// IllegalCameraId until ParseBinaryStream or the setter replaces it.
		/// </summary>
		private Brimeto.Sally.CameraS.CameraId cameraId;
		private ExposureMode exposureMode;
		private global::Brimeto.Types.TD32 exposureTime;
		/// <summary>
		/// Holds whatever is passed as the constructor's fourth argument, whatever that parameter
		/// is called, and is the last field on the wire.
		/// </summary>
		private global::Brimeto.Types.TU32 exposureGain;

		/// <summary>
		/// Equals Func_Id, and SetExposureSettingsResponse uses the same value, so a change here
		/// must be made in all three places.
		/// </summary>
		public const byte MessageId = 6;

        /// <summary>
        /// Used when the object is to be filled by ParseBinaryStream: the enums start at their
        /// Illegal members and the numeric fields start as fresh wrapper instances.
        /// </summary>
        public SetExposureSettingsRequest()
        {
            cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            exposureTime = new global::Brimeto.Types.TD32();
            exposureMode = ExposureMode.Illegal;
            exposureGain = new global::Brimeto.Types.TU32();
        }

        /// <summary>
        /// Stores the arguments without any checks; the third argument goes to exposureTime and the
        /// fourth to exposureGain.
        /// </summary>
        public SetExposureSettingsRequest(Brimeto.Sally.CameraS.CameraId _cameraId, ExposureMode _exposureMethod, global::Brimeto.Types.TD32 _exposureInMilliseconds, global::Brimeto.Types.TU32 _referenceExposureTimeInMilliseconds )
        {
            this.cameraId = _cameraId;
            this.exposureTime = _exposureInMilliseconds;
            this.exposureMode = _exposureMethod;
            this.exposureGain = _referenceExposureTimeInMilliseconds;
        }
		
		// Name: CameraId, Type: Brimeto.Sally.CameraS.CameraId, Default:Brimeto.Sally.CameraS.CameraId.IllegalCameraId
		public Brimeto.Sally.CameraS.CameraId CameraId
		{
			get { return this.cameraId; }
			set { this.cameraId = value; }
		}
		
		public ExposureMode ExposureMode
		{
			get { return this.exposureMode; }
			set { this.exposureMode = value; }
		}
		
		public global::Brimeto.Types.TD32 ExposureTime
		{
			get { return this.exposureTime; }
			set { this.exposureTime = value; }
		}
		
		public global::Brimeto.Types.TU32 ExposureGain
		{
			get { return this.exposureGain; }
			set { this.exposureGain = value; }
		}
		
		/// <summary>
		/// The attribute only annotates the property for component-model tools; the getter below
		/// always returns false whatever the attribute says.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Together with Func_InterfaceId and Func_Name these overrides identify the message; the
		/// response class below reports the identical 39/6 pair and name.
		/// </summary>
		public override byte Func_Id { get { return 6; } }
		public override string Func_Name { get { return "SetExposureSettings"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		/// <summary>
		/// Both exposure and white-balance messages report 2 here, while the capture and enable
		/// messages report 0.
		/// </summary>
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 2; } }
		
		/// <summary>
		/// Payload order is camera id enum, exposure mode enum, exposure time, then exposure gain;
		/// each value writes its own encoding, so the total size depends on those types.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		    try
		    {
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.cameraId,writer);
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<ExposureMode>(this.exposureMode,writer);
				this.exposureTime.ToBinaryStream(writer);
				this.exposureGain.ToBinaryStream(writer);
				
		    }
		    catch (Exception)
		    {
			    // A bare throw keeps the original stack trace; any bytes already written before
			    // the failure stay in the writer.
			    throw;
		    }
		}
		
		/// <summary>
		/// The count argument is never consulted; each field is read according to its own encoding,
		/// in the order ToBinaryStream wrote it.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.cameraId = (Brimeto.Sally.CameraS.CameraId)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
				ExposureMode alt;
				// The value is read into the local alt first and then assigned to exposureMode on
				// the next line.
				alt =  (ExposureMode)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<ExposureMode>(reader);
				this.exposureMode = alt;
				// Reads the two numeric fields only after both enums, which matches the write
				// order; swapping them here without swapping them in ToBinaryStream would misread
				// every message.
				global::Brimeto.Types.Globals.UnPack(reader, out this.exposureTime);
				global::Brimeto.Types.Globals.UnPack(reader, out this.exposureGain);
				// Reached only when all four reads have succeeded.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				// The status is set before rethrowing, so a caller that catches the exception can
				// still inspect Parsed; fields read before the failing one keep their new values.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}
	
	// Name: SetExposureSettings, InterfaceId: 39, FunctionId: 6
	[global::Brimeto.Types.Response]
	class SetExposureSettingsResponse : global::Brimeto.Types.Devices.DeviceResponse<SetExposureSettingsResponse>
	{
		/// <summary>
		/// Has the same id as the request; the response defines no fields of its own.
		/// </summary>
		public const byte MessageId = 6;

		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 6; } }
		public override string Func_Name { get { return "SetExposureSettings"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 2; } }
		
		/// <summary>
		/// The response payload is empty, so nothing is written.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// Reads no bytes and ignores count, so if a response arrives with extra bytes they are
		/// left unread in the reader.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				// This follows the same pattern as the request parsers, although the try body
				// contains only the status assignment.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}// Name: SetWhiteBalanceSettings, InterfaceId: 39, FunctionId: 7
	[global::Brimeto.Types.Request]
	class SetWhiteBalanceSettingsRequest : global::Brimeto.Types.Devices.DeviceRequest<SetWhiteBalanceSettingsRequest>
	{
		private Brimeto.Sally.CameraS.CameraId cameraId;
		private WhiteBalanceMode whiteBalanceMode;
		/// <summary>
		/// Serialized by its own ToBinaryStream and read back through Globals.UnPack; it receives
		/// the constructor argument named for drift percent.
		/// </summary>
		private TripleDoubleValue whiteBalanceSettings;

		/// <summary>
		/// Equals Func_Id and the id of SetWhiteBalanceSettingsResponse.
		/// </summary>
		public const byte MessageId = 7;

        /// <summary>
        /// Gives the mode its Illegal member and the settings a new empty instance, so no field is
        /// null before parsing.
        /// </summary>
        public SetWhiteBalanceSettingsRequest()
        {
            cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            whiteBalanceMode = WhiteBalanceMode.Illegal;
            whiteBalanceSettings = new TripleDoubleValue();
        }

        /// <summary>
        /// Stores the three arguments as given; the third becomes whiteBalanceSettings.
        /// </summary>
        public SetWhiteBalanceSettingsRequest(Brimeto.Sally.CameraS.CameraId _cameraId, WhiteBalanceMode _whiteBalanceMethod, TripleDoubleValue _whiteBalanceDriftPercent)
        {
            this.cameraId = _cameraId;
            this.whiteBalanceMode = _whiteBalanceMethod;
            this.whiteBalanceSettings = _whiteBalanceDriftPercent;
        }
		
		// Name: CameraId, Type: Brimeto.Sally.CameraS.CameraId, Default:Brimeto.Sally.CameraS.CameraId.IllegalCameraId
		public Brimeto.Sally.CameraS.CameraId CameraId
		{
			get { return this.cameraId; }
			set { this.cameraId = value; }
		}
		
		public WhiteBalanceMode WhiteBalanceMode
		{
			get { return this.whiteBalanceMode; }
			set { this.whiteBalanceMode = value; }
		}
		
		public TripleDoubleValue WhiteBalanceSettings
		{
			get { return this.whiteBalanceSettings; }
			set { this.whiteBalanceSettings = value; }
		}
		
		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// The function id is 7 on interface 39, one after SetExposureSettings.
		/// </summary>
		public override byte Func_Id { get { return 7; } }
		public override string Func_Name { get { return "SetWhiteBalanceSettings"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 2; } }
		
		/// <summary>
		/// Payload order is camera id enum, white balance mode enum, then the settings value;
		/// ParseBinaryStream must mirror this order.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		    try
		    {
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.cameraId,writer);
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<WhiteBalanceMode>(this.whiteBalanceMode,writer);
				this.whiteBalanceSettings.ToBinaryStream(writer);
				
		    }
		    catch (Exception)
		    {
			    // Rethrows unchanged; a partial payload may already be in the writer.
			    throw;
		    }
		}
		
		/// <summary>
		/// Reads the same three fields in write order; count is not used.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.cameraId = (Brimeto.Sally.CameraS.CameraId)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
				// Here the enum result is cast and assigned directly, with no local in between.
				this.whiteBalanceMode =  (WhiteBalanceMode)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<WhiteBalanceMode>(reader);
				// UnPack assigns the settings field through its out parameter, replacing the
				// instance the constructor created.
				global::Brimeto.Types.Globals.UnPack(reader, out this.whiteBalanceSettings);
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				// Leaves the camera id and mode as read so far, marks the status Failed, then
				// rethrows.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}
	
	// Name: SetWhiteBalanceSettings, InterfaceId: 39, FunctionId: 7
	[global::Brimeto.Types.Response]
	class SetWhiteBalanceSettingsResponse : global::Brimeto.Types.Devices.DeviceResponse<SetWhiteBalanceSettingsResponse>
	{
		/// <summary>
		/// Empty response paired with SetWhiteBalanceSettingsRequest.
		/// </summary>
		public const byte MessageId = 7;

		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 7; } }
		public override string Func_Name { get { return "SetWhiteBalanceSettings"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 2; } }
		
		/// <summary>
		/// Writes nothing, because the response has no payload.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// Marks Success without touching the reader.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}// Name: StartCapturing, InterfaceId: 39, FunctionId: 8
	[global::Brimeto.Types.Request]
	class StartCapturingRequest : global::Brimeto.Types.Devices.DeviceRequest<StartCapturingRequest>
	{
		/// <summary>
		/// This is the only payload field, so a StartCapturing message consists of the encoded
		/// camera id alone.
		/// </summary>
		private Brimeto.Sally.CameraS.CameraId cameraId;

		/// <summary>
		/// Equals Func_Id and the id of StartCapturingResponse.
		/// </summary>
		public const byte MessageId = 8;

        /// <summary>
        /// Without an argument the request targets IllegalCameraId until the setter or parser
        /// supplies a real id.
        /// </summary>
        public StartCapturingRequest()
        {
            cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
        }

        public StartCapturingRequest(Brimeto.Sally.CameraS.CameraId _cameraId)
        {
            this.cameraId = _cameraId;
        }
		
		// Name: CameraId, Type: Brimeto.Sally.CameraS.CameraId, Default:Brimeto.Sally.CameraS.CameraId.IllegalCameraId
		public Brimeto.Sally.CameraS.CameraId CameraId
		{
			get { return this.cameraId; }
			set { this.cameraId = value; }
		}
		
		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 8; } }
		public override string Func_Name { get { return "StartCapturing"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		/// <summary>
		/// Reports 0 here, unlike the exposure and white-balance messages, which report 2.
		/// </summary>
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		/// <summary>
		/// Writes only the camera id enum.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		    try
		    {
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.cameraId,writer);
				
		    }
		    catch (Exception)
		    {
			    throw;
		    }
		}
		
		/// <summary>
		/// Reads back the single camera id; count is ignored.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.cameraId = (Brimeto.Sally.CameraS.CameraId)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
				// Set only after the camera id has been read successfully.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}
	
	// Name: StartCapturing, InterfaceId: 39, FunctionId: 8
	[global::Brimeto.Types.Response]
	class StartCapturingResponse : global::Brimeto.Types.Devices.DeviceResponse<StartCapturingResponse>
	{
		/// <summary>
		/// Empty response with the same id as its request.
		/// </summary>
		public const byte MessageId = 8;

		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 8; } }
		public override string Func_Name { get { return "StartCapturing"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// Reports Success without reading any bytes.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}// Name: StopCapturing, InterfaceId: 39, FunctionId: 9
	[global::Brimeto.Types.Request]
	class StopCapturingRequest : global::Brimeto.Types.Devices.DeviceRequest<StopCapturingRequest>
	{
		/// <summary>
		/// This is the only payload field, the same as in StartCapturingRequest.
		/// </summary>
		private Brimeto.Sally.CameraS.CameraId cameraId;

		/// <summary>
		/// Id 9 on interface 39, one after StartCapturing.
		/// </summary>
		public const byte MessageId = 9;

        /// <summary>
        /// Leaves the target at IllegalCameraId until a real id is assigned.
        /// </summary>
        public StopCapturingRequest()
        {
            cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
        }

        public StopCapturingRequest(Brimeto.Sally.CameraS.CameraId _cameraId)
        {
            this.cameraId = _cameraId;
        }
		
		// Name: CameraId, Type: Brimeto.Sally.CameraS.CameraId, Default:Brimeto.Sally.CameraS.CameraId.IllegalCameraId
		public Brimeto.Sally.CameraS.CameraId CameraId
		{
			get { return this.cameraId; }
			set { this.cameraId = value; }
		}
		
		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 9; } }
		public override string Func_Name { get { return "StopCapturing"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		/// <summary>
		/// Reports 0, the same as StartCapturing.
		/// </summary>
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		/// <summary>
		/// The payload is just the camera id enum, so its layout is identical to
		/// StartCapturingRequest; only the function id tells the two apart.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		    try
		    {
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.cameraId,writer);
				
		    }
		    catch (Exception)
		    {
			    throw;
		    }
		}
		
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				// Reads the single camera id field.
				this.cameraId = (Brimeto.Sally.CameraS.CameraId)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}
	
	// Name: StopCapturing, InterfaceId: 39, FunctionId: 9
	[global::Brimeto.Types.Response]
	class StopCapturingResponse : global::Brimeto.Types.Devices.DeviceResponse<StopCapturingResponse>
	{
		/// <summary>
		/// Empty response paired with StopCapturingRequest.
		/// </summary>
		public const byte MessageId = 9;

		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 9; } }
		public override string Func_Name { get { return "StopCapturing"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// Reads no bytes and always sets Success unless the assignment itself throws.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}// Name: SetLineStretchEnable, InterfaceId: 39, FunctionId: 10
	[global::Brimeto.Types.Request]
	class SetLineStretchEnableRequest : global::Brimeto.Types.Devices.DeviceRequest<SetLineStretchEnableRequest>
	{
		private Brimeto.Sally.CameraS.CameraId cameraId;
		/// <summary>
		/// A TBool wrapper that writes its own encoding right after the camera id.
		/// </summary>
		private global::Brimeto.Types.TBool lineStretchEnabled;

		/// <summary>
		/// Equals Func_Id and the id of SetLineStretchEnableResponse.
		/// </summary>
		public const byte MessageId = 10;

        /// <summary>
        /// Starts with IllegalCameraId and a newly constructed TBool.
        /// </summary>
        public SetLineStretchEnableRequest()
        {
            cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            lineStretchEnabled = new global::Brimeto.Types.TBool();
        }

        /// <summary>
        /// Stores both arguments without checks.
        /// </summary>
        public SetLineStretchEnableRequest(Brimeto.Sally.CameraS.CameraId _cameraId, global::Brimeto.Types.TBool _lineStretchEnable )
        {
            this.cameraId = _cameraId;
            this.lineStretchEnabled = _lineStretchEnable;
        }
		
		// Name: CameraId, Type: Brimeto.Sally.CameraS.CameraId, Default:Brimeto.Sally.CameraS.CameraId.IllegalCameraId
		public Brimeto.Sally.CameraS.CameraId CameraId
		{
			get { return this.cameraId; }
			set { this.cameraId = value; }
		}
		
		// Name: LineStretchEnable, Type: TBool, Default:False
		public global::Brimeto.Types.TBool LineStretchEnabled
		{
			get { return this.lineStretchEnabled; }
			set { this.lineStretchEnabled = value; }
		}
		
		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 10; } }
		public override string Func_Name { get { return "SetLineStretchEnable"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		/// <summary>
		/// Reports 0, the same as the capture messages.
		/// </summary>
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		/// <summary>
		/// Payload order is camera id enum, then the TBool flag.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		    try
		    {
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.cameraId,writer);
				// The flag comes second; a reader that reads the flag first would misinterpret the
				// camera id bytes.
				this.lineStretchEnabled.ToBinaryStream(writer);
				
		    }
		    catch (Exception)
		    {
			    throw;
		    }
		}
		
		/// <summary>
		/// Reads the camera id, then the flag, matching the write order; count is ignored.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.cameraId = (Brimeto.Sally.CameraS.CameraId)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
				// UnPack replaces the TBool created by the constructor with the value read from
				// the stream.
				global::Brimeto.Types.Globals.UnPack(reader, out this.lineStretchEnabled);
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				// If reading the flag fails, cameraId has already been overwritten; the status is
				// still set to Failed before the rethrow.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}
	
	// Name: SetLineStretchEnable, InterfaceId: 39, FunctionId: 10
	[global::Brimeto.Types.Response]
	class SetLineStretchEnableResponse : global::Brimeto.Types.Devices.DeviceResponse<SetLineStretchEnableResponse>
	{
		/// <summary>
		/// Empty response with the same id as its request.
		/// </summary>
		public const byte MessageId = 10;

		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 10; } }
		public override string Func_Name { get { return "SetLineStretchEnable"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// Consumes nothing from the reader.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}// Name: SetRectificationEnable, InterfaceId: 39, FunctionId: 11
	[global::Brimeto.Types.Request]
	class SetRectificationEnableRequest : global::Brimeto.Types.Devices.DeviceRequest<SetRectificationEnableRequest>
	{
		private Brimeto.Sally.CameraS.CameraId cameraId;
		/// <summary>
		/// A TBool written after the camera id; it receives the constructor argument named
		/// _rectifyEnable.
		/// </summary>
		private global::Brimeto.Types.TBool rectificationEnabled;

		/// <summary>
		/// Equals Func_Id and the id of SetRectificationEnableResponse.
		/// </summary>
		public const byte MessageId = 11;

        /// <summary>
        /// Starts with IllegalCameraId and a newly constructed TBool.
        /// </summary>
        public SetRectificationEnableRequest()
        {
            cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            rectificationEnabled = new global::Brimeto.Types.TBool();
        }

        public SetRectificationEnableRequest(Brimeto.Sally.CameraS.CameraId _cameraId, global::Brimeto.Types.TBool _rectifyEnable )
        {
            this.cameraId = _cameraId;
            this.rectificationEnabled = _rectifyEnable;
        }
		
		// Name: CameraId, Type: Brimeto.Sally.CameraS.CameraId, Default:Brimeto.Sally.CameraS.CameraId.IllegalCameraId
		public Brimeto.Sally.CameraS.CameraId CameraId
		{
			get { return this.cameraId; }
			set { this.cameraId = value; }
		}
		
		// Name: RectifyEnable, Type: TBool, Default:False
		public global::Brimeto.Types.TBool RectificationEnabled
		{
			get { return this.rectificationEnabled; }
			set { this.rectificationEnabled = value; }
		}
		
		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 11; } }
		public override string Func_Name { get { return "SetRectificationEnable"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		/// <summary>
		/// Reports 0, the same as SetLineStretchEnable.
		/// </summary>
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		/// <summary>
		/// The layout matches SetLineStretchEnableRequest (camera id enum, then TBool); only the
		/// function id 11 distinguishes the two.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		    try
		    {
				global::Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.cameraId,writer);
				this.rectificationEnabled.ToBinaryStream(writer);
				
		    }
		    catch (Exception)
		    {
			    throw;
		    }
		}
		
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				// Reads the camera id first, then the flag.
				this.cameraId = (Brimeto.Sally.CameraS.CameraId)global::Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
				// UnPack overwrites the constructor's TBool with the value decoded from the
				// stream.
				global::Brimeto.Types.Globals.UnPack(reader, out this.rectificationEnabled);
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				// Marks failure and rethrows; a camera id already read stays in the field.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}
	
	// Name: SetRectificationEnable, InterfaceId: 39, FunctionId: 11
	[global::Brimeto.Types.Response]
	class SetRectificationEnableResponse : global::Brimeto.Types.Devices.DeviceResponse<SetRectificationEnableResponse>
	{
		/// <summary>
		/// Empty response with the same id as its request.
		/// </summary>
		public const byte MessageId = 11;

		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return 11; } }
		public override string Func_Name { get { return "SetRectificationEnable"; } }
		public override byte Func_InterfaceId { get { return 39; } }
		public override global::Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }
		
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// Marks Success without reading any bytes.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}// Name: GetImageMatchingTemplateAnglesComplete, InterfaceId: 53, FunctionId: 1
	/// <summary>
	/// Unlike the other classes here, this one is marked as a device event and derives from
	/// DeviceEventFromServer, and it belongs to interface 53 instead of 39.
	/// </summary>
	[global::Brimeto.Types.DeviceEvent]
	class ImageMatchingTemplateAnglesCompleteEvent : global::Brimeto.Types.Devices.DeviceEventFromServer<ImageMatchingTemplateAnglesCompleteEvent>
	{

		/// <summary>
		/// Equals Func_Id and is unique within interface 53 among the classes shown here.
		/// </summary>
		public const byte MessageId = 1;
        private TwoPointValue firstTemplateAngles;
        private TwoPointValue secondTemplateAngles;

        /// <summary>
        /// Starts both fields as new empty TwoPointValue instances, so neither is null before
        /// parsing.
        /// </summary>
        public ImageMatchingTemplateAnglesCompleteEvent()
        {
            firstTemplateAngles = new TwoPointValue();
            secondTemplateAngles = new TwoPointValue();
        }

        /// <summary>
        /// The first argument fills firstTemplateAngles and the second fills secondTemplateAngles,
        /// whatever the parameter names say.
        /// </summary>
        public ImageMatchingTemplateAnglesCompleteEvent(TwoPointValue _imageMatchingAngles, TwoPointValue _imageMatchingAngleErrors)
        {
            this.firstTemplateAngles = _imageMatchingAngles;
            this.secondTemplateAngles = _imageMatchingAngleErrors;
        }
		
		public TwoPointValue FirstTemplateAngles
		{
			get { return this.firstTemplateAngles; }
			set { this.firstTemplateAngles = value; }
		}
		
		public TwoPointValue SecondTemplateAngles
		{
			get { return this.secondTemplateAngles; }
			set { this.secondTemplateAngles = value; }
		}

		public override byte Func_Id { get { return 1; } }
		[global::System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// The reported name starts with Get and differs from the class name, so any lookup by
		/// Func_Name must use this exact string.
		/// </summary>
		public override string Func_Name { get { return "GetImageMatchingTemplateAnglesComplete"; } }
		/// <summary>
		/// Interface 53 sets this message apart from the camera commands above, which all report
		/// 39.
		/// </summary>
		public override byte Func_InterfaceId { get { return 53; } }
		
		/// <summary>
		/// Payload is the first TwoPointValue followed by the second; there is no camera id in this
		/// message.
		/// </summary>
		public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
		{
		    try
		    {
				this.firstTemplateAngles.ToBinaryStream(writer);
				this.secondTemplateAngles.ToBinaryStream(writer);
				
		    }
		    catch (Exception)
		    {
			    // Rethrows unchanged; the first value may already have been written.
			    throw;
		    }
		}
		
		/// <summary>
		/// Reads the two values in write order; count is not consulted.
		/// </summary>
		public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
		    try
		    {
				global::Brimeto.Types.Globals.UnPack(reader, out this.firstTemplateAngles);
				// The second value is read only after the first succeeds; if the first fails, the
				// second keeps its earlier value.
				global::Brimeto.Types.Globals.UnPack(reader, out this.secondTemplateAngles);
				this.Parsed = global::Brimeto.Types.ParsedStatus.Success;
				
		    }
            catch (Exception)
		    {
				// Sets Failed before rethrowing, so Parsed reflects the failure even if the
				// exception is caught upstream.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
		    }
        }

	}
}
