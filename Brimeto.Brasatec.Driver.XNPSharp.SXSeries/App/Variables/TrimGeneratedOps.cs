/*
 * Defines the messages and data values exchanged with a device over one command interface. The
 * request and response classes report a command code, name and interface id, and
 * OperatingModeValue and ModeSettingValue report a type id. Each class turns its fields into bytes
 * with ToBinaryStream and back with ParseBinaryStream. Both methods handle the fields in the same
 * fixed order, so the two sides of the link only agree if that order is kept. Parsing marks Parsed
 * as Complete only after every read succeeds; on a failure it marks ParseError and rethrows the
 * original exception to the caller.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    /// <summary>
    /// Reply that carries six TD64 limits; its body is the six values back to back, Primary first
    /// and Senary last.
    /// </summary>
    [Brimeto.Types.Response] 
    class GetInstrumentLimitsV2Response : DeviceResponse<GetInstrumentLimitsV2Response>
    {
        /// <summary>
        /// These are fields rather than auto-properties because ParseBinaryStream passes them by
        /// out to reader.UnPack, which a property cannot accept.
        /// </summary>
        private TD64 _PrimaryLimit;
        private TD64 _SecondaryLimit;
        private TD64 _TertiaryLimit;
        private TD64 _QuaternaryLimit;
        private TD64 _QuinaryLimit;
        private TD64 _SenaryLimit;
        /// <summary>
        /// Func_Id returns this constant, so callers can read the command code without creating an
        /// instance.
        /// </summary>
        public const byte CommandCode = 23;

        /// <summary>
        /// Every limit starts as a fresh TD64, so a default instance can be serialized at once
        /// without hitting a null.
        /// </summary>
        public GetInstrumentLimitsV2Response()
        {
            PrimaryLimit = new TD64();
            SecondaryLimit = new TD64();
            TertiaryLimit = new TD64();
            QuaternaryLimit = new TD64();
            QuinaryLimit = new TD64();
            SenaryLimit = new TD64();
        }
        /// <summary>
        /// The given instances are stored as they are. A null argument leaves that limit null, and
        /// ToBinaryStream then throws a NullReferenceException when it reaches it.
        /// </summary>
        public GetInstrumentLimitsV2Response(TD64 primaryLimit, TD64 secondaryLimit, TD64 tertiaryLimit, TD64 quaternaryLimit, TD64 quinaryLimit, TD64 senaryLimit)
        {
            this.PrimaryLimit = primaryLimit;
            this.SecondaryLimit = secondaryLimit;
            this.TertiaryLimit = tertiaryLimit;
            this.QuaternaryLimit = quaternaryLimit;
            this.QuinaryLimit = quinaryLimit;
            this.SenaryLimit = senaryLimit;
        }
		public TD64 PrimaryLimit
        {   
            get { return _PrimaryLimit; } 
            set { _PrimaryLimit = value; }
		}
		public TD64 SecondaryLimit
        {   
            get { return _SecondaryLimit; } 
            set { _SecondaryLimit = value; }
		}
		public TD64 TertiaryLimit
        {   
            get { return _TertiaryLimit; } 
            set { _TertiaryLimit = value; }
		}
		public TD64 QuaternaryLimit
        {   
            get { return _QuaternaryLimit; } 
            set { _QuaternaryLimit = value; }
		}
		public TD64 QuinaryLimit
        {   
            get { return _QuinaryLimit; } 
            set { _QuinaryLimit = value; }
		}
		public TD64 SenaryLimit
        {   
            get { return _SenaryLimit; } 
            set { _SenaryLimit = value; }
		}

		/// <summary>
		/// The DefaultValue attribute is only metadata; the getter always returns false whatever
		/// the attribute says.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CommandCode; } }
        public override string Func_Name { get { return "GetInstrumentLimitsV2"; } }
        public override byte Func_InterfaceId { get { return 48; } }
        /// <summary>
        /// The literal is cast to ushort first, then converted to TU16, so the timeout reported is
        /// zero.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
        /// <summary>
        /// Each limit writes its own encoding in declaration order. Any exception leaves through
        /// the bare rethrow with its stack trace intact, after earlier limits may already have been
        /// written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
            try 
            {   
                PrimaryLimit.ToBinaryStream(writer);  
                SecondaryLimit.ToBinaryStream(writer);  
                TertiaryLimit.ToBinaryStream(writer);  
                QuaternaryLimit.ToBinaryStream(writer);  
                QuinaryLimit.ToBinaryStream(writer);  
                SenaryLimit.ToBinaryStream(writer);  

            }   
            catch (System.Exception e)
            {   
                throw;
            }
        }
        /// <summary>
        /// The limits are read in the same order ToBinaryStream writes them. The count argument is
        /// never consulted, so how many bytes are consumed depends only on how UnPack decodes each
        /// TD64.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                reader.UnPack(out this._PrimaryLimit);
                reader.UnPack(out this._SecondaryLimit);
                reader.UnPack(out this._TertiaryLimit);
                reader.UnPack(out this._QuaternaryLimit);
                reader.UnPack(out this._QuinaryLimit);
                reader.UnPack(out this._SenaryLimit);

                // The status is set only after the sixth read succeeds, so an instance whose read
                // stopped part way never reports Complete.
                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                // Fields read before the failure keep their new values, while later ones keep
                // their old values. A caller therefore has to check Parsed or catch the exception
                // rather than trust the fields.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 

    /// <summary>
    /// Request with no fields, so only its identifiers describe it and its body is empty.
    /// </summary>
    [Brimeto.Types.Request] 
    class StopPositioningRequest : DeviceRequest<StopPositioningRequest>
    {
        /// <summary>
        /// Uses the same value, 33, as StopPositioningResponse below.
        /// </summary>
        public const byte CommandCode = 33;

        public StopPositioningRequest()
        {
        }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CommandCode; } }
        public override string Func_Name { get { return "StopPositioning"; } }
        public override byte Func_InterfaceId { get { return 48; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
        /// <summary>
        /// Writes nothing, because the request has no payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
        }
        /// <summary>
        /// With no fields to read, parsing marks Complete at once and consumes no bytes, whatever
        /// count is.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 

    /// <summary>
    /// Empty reply with command code 33, matching StopPositioningRequest; parsing it reads no
    /// bytes.
    /// </summary>
    [Brimeto.Types.Response] 
    class StopPositioningResponse : DeviceResponse<StopPositioningResponse>
    {
        public const byte CommandCode = 33;

        public StopPositioningResponse()
        {
        }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CommandCode; } }
        public override string Func_Name { get { return "StopPositioning"; } }
        public override byte Func_InterfaceId { get { return 48; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
        /// <summary>
        /// No payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 

    /// <summary>
    /// Request with no fields that uses command code 34, shared with StopMeasurementResponse.
    /// </summary>
    [Brimeto.Types.Request] 
    class StopMeasurementRequest : DeviceRequest<StopMeasurementRequest>
    {
        public const byte CommandCode = 34;

        public StopMeasurementRequest()
        {
        }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CommandCode; } }
        public override string Func_Name { get { return "StopMeasurement"; } }
        public override byte Func_InterfaceId { get { return 48; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
        /// <summary>
        /// Empty body; the writer is left untouched.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
        }
        /// <summary>
        /// Marks Complete without reading, for the same reason as the other empty messages.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 

    /// <summary>
    /// Empty reply with command code 34; both serialization methods touch no bytes.
    /// </summary>
    [Brimeto.Types.Response] 
    class StopMeasurementResponse : DeviceResponse<StopMeasurementResponse>
    {
        public const byte CommandCode = 34;

        public StopMeasurementResponse()
        {
        }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CommandCode; } }
        public override string Func_Name { get { return "StopMeasurement"; } }
        public override byte Func_InterfaceId { get { return 48; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
        }
        /// <summary>
        /// Nothing to decode, so the status goes straight to Complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 

    /// <summary>
    /// Request that carries three TD64 values, Direction, Angle and Speed, under command code 35.
    /// </summary>
    [Brimeto.Types.Request] 
    class RelativeTurnToRequest : DeviceRequest<RelativeTurnToRequest>
    {
        private TD64 _Direction;
        private TD64 _Angle;
        private TD64 _Speed;
        public const byte CommandCode = 35;

        /// <summary>
        /// Each value starts as a new TD64, so a default request serializes without hitting a null.
        /// </summary>
        public RelativeTurnToRequest()
        {
            Direction = new TD64();
            Angle = new TD64();
            Speed = new TD64();
        }
        /// <summary>
        /// The arguments are stored as given; a null one makes ToBinaryStream throw when it reaches
        /// that field.
        /// </summary>
        public RelativeTurnToRequest(TD64 direction, TD64 angle, TD64 speed)
        {
            this.Direction = direction;
            this.Angle = angle;
            this.Speed = speed;
        }
		public TD64 Direction
        {   
            get { return _Direction; } 
            set { _Direction = value; }
		}
		public TD64 Angle
        {   
            get { return _Angle; } 
            set { _Angle = value; }
		}
		public TD64 Speed
        {   
            get { return _Speed; } 
            set { _Speed = value; }
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CommandCode; } }
        public override string Func_Name { get { return "RelativeTurnTo"; } }
        public override byte Func_InterfaceId { get { return 48; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
        /// <summary>
        /// The order of the bytes is Direction, then Angle, then Speed, and whoever decodes them
        /// must read them in that order. Swapping two lines would silently swap the meaning of the
        /// values.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
            try 
            {   
                Direction.ToBinaryStream(writer);  
                Angle.ToBinaryStream(writer);  
                Speed.ToBinaryStream(writer);  

            }   
            catch (System.Exception e)
            {   
                throw;
            }
        }
    } 

    /// <summary>
    /// Empty reply to RelativeTurnToRequest with the same command code, 35.
    /// </summary>
    [Brimeto.Types.Response] 
    class RelativeTurnToResponse : DeviceResponse<RelativeTurnToResponse>
    {
        public const byte CommandCode = 35;

        public RelativeTurnToResponse()
        {
        }

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CommandCode; } }
        public override string Func_Name { get { return "RelativeTurnTo"; } }
        public override byte Func_InterfaceId { get { return 48; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
        }
        /// <summary>
        /// No fields to read, so parsing completes at once.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 

	/// <summary>
	/// Data value made of an OperatingMode and two TD64 values, identified by TypeId. Two instances
	/// compare equal when all three fields match.
	/// </summary>
	[Brimeto.Types.Data] 
    class OperatingModeValue : DeviceValueType
    {
        /// <summary>
        /// Mode goes through the TrblSerializeRoot enum helpers, while the two TD64 fields go
        /// through ToBinaryStream and UnPack.
        /// </summary>
        private OperatingMode _Mode;
        private TD64 _PrimaryValue;
        private TD64 _SecondaryValue;
        public const ushort TypeId = 16198;

        public OperatingModeValue()
        {
            // The default mode is Unknown, and both values start as new TD64 instances.
            Mode = OperatingMode.Unknown;
            PrimaryValue = new TD64();
            SecondaryValue = new TD64();
        }
        public OperatingModeValue(OperatingMode mode, TD64 primaryValue, TD64 secondaryValue)
        {
            this.Mode = mode;
            this.PrimaryValue = primaryValue;
            this.SecondaryValue = secondaryValue;
        }
		public OperatingMode Mode
        {   
            get { return _Mode; } 
            set { _Mode = value; }
		}
		public TD64 PrimaryValue
        {   
            get { return _PrimaryValue; } 
            set { _PrimaryValue = value; }
		}
		public TD64 SecondaryValue
        {   
            get { return _SecondaryValue; } 
            set { _SecondaryValue = value; }
		}

        public override ushort Type_Id { get { return TypeId; } }
        /// <summary>
        /// The hash is the same constant for every instance. That keeps it consistent with the
        /// field-by-field Equals, even if the mutable fields change while the object sits in a
        /// hashed collection.
        /// </summary>
        public override int GetHashCode() { return 0; }
        /// <summary>
        /// Returns false for null. An object of any other exact type, subclasses included, is
        /// passed to base.Equals. Otherwise the fields are compared in order and the method stops
        /// at the first mismatch; for example, equal Modes with different PrimaryValues return
        /// false without SecondaryValue being looked at.
        /// </summary>
        public override bool Equals(object obj) 
        {   
            if (obj == null)
            {   
                return false;
            }
            // This is an exact type test, not an is check, so a derived instance never reaches the
            // field comparison below.
            if (obj.GetType() != typeof(OperatingModeValue))
            {   
                return base.Equals(obj);
            }

            var casted = (OperatingModeValue)obj;
            if (!this.Mode.Equals(casted.Mode)) 
            {   
                return false;
            }
            if (!this.PrimaryValue.Equals(casted.PrimaryValue)) 
            {   
                return false;
            }
            if (!this.SecondaryValue.Equals(casted.SecondaryValue)) 
            {   
                return false;
            }
            return true;
        }
        /// <summary>
        /// ReferenceEquals returns true for the same instance and for two nulls. Otherwise, if only
        /// one side is null the result is false, and if neither is null the answer comes from
        /// Equals.
        /// </summary>
        public static bool operator ==(OperatingModeValue a, OperatingModeValue b)
        {   
            if (ReferenceEquals(a, b))
            {   
                return true;
            }
            // Casting to object makes these null tests use reference comparison instead of calling
            // this operator again, which would recurse without end.
            if ((object)a == null || (object)b == null)
            {   
                return false;
            }
            return a.Equals(b);
        }
        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(OperatingModeValue a, OperatingModeValue b)
        {   
            return !(a == b);
        }
        /// <summary>
        /// Writes the enum first through WriteEnum, then PrimaryValue and SecondaryValue.
        /// ParseBinaryStream reads them back in exactly this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
            try 
            {   
                TrblSerializeRoot.WriteEnum<OperatingMode>(Mode, writer);
                PrimaryValue.ToBinaryStream(writer);  
                SecondaryValue.ToBinaryStream(writer);  

            }   
            catch (System.Exception e)
            {   
                throw;
            }
        }
        /// <summary>
        /// Reads the mode with ReadEnum before the two values, matching the write order; the count
        /// argument is not used.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                this.Mode = (OperatingMode)TrblSerializeRoot.ReadEnum<OperatingMode>(reader);
                reader.UnPack(out this._PrimaryValue);
                reader.UnPack(out this._SecondaryValue);

                // Reached only after all three reads succeed.
                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 

	/// <summary>
	/// Data value pairing a SelectionMode with a TU32, identified by TypeId 43412. Equality,
	/// hashing and serialization follow the same pattern as OperatingModeValue.
	/// </summary>
	[Brimeto.Types.Data] 
    class ModeSettingValue : DeviceValueType
    {
        private SelectionMode _Selection;
        private TU32 _Value;
        public const ushort TypeId = 43412;

        public ModeSettingValue()
        {
            // The default selection is Off, and the value is a new TU32.
            Selection = SelectionMode.Off;
            Value = new TU32();
        }
        public ModeSettingValue(SelectionMode selection, TU32 value)
        {
            this.Selection = selection;
            this.Value = value;
        }
		public SelectionMode Selection
        {   
            get { return _Selection; } 
            set { _Selection = value; }
		}
		public TU32 Value
        {   
            get { return _Value; } 
            set { _Value = value; }
		}

        public override ushort Type_Id { get { return TypeId; } }
        /// <summary>
        /// A constant hash keeps equal instances hashing equal, whatever their fields hold.
        /// </summary>
        public override int GetHashCode() { return 0; }
        /// <summary>
        /// Returns false for null and defers to base.Equals for any other exact type. Otherwise it
        /// compares Selection and then Value, returning false at the first field that differs.
        /// </summary>
        public override bool Equals(object obj) 
        {   
            if (obj == null)
            {   
                return false;
            }
            if (obj.GetType() != typeof(ModeSettingValue))
            {   
                return base.Equals(obj);
            }

            var casted = (ModeSettingValue)obj;
            if (!this.Selection.Equals(casted.Selection)) 
            {   
                return false;
            }
            if (!this.Value.Equals(casted.Value)) 
            {   
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles the same-instance and both-null cases through ReferenceEquals, and the one-null
        /// case through the object casts. Only then does it call Equals.
        /// </summary>
        public static bool operator ==(ModeSettingValue a, ModeSettingValue b)
        {   
            if (ReferenceEquals(a, b))
            {   
                return true;
            }
            if ((object)a == null || (object)b == null)
            {   
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(ModeSettingValue a, ModeSettingValue b)
        {   
            return !(a == b);
        }
        /// <summary>
        /// The bytes are the selection enum followed by the TU32, and ParseBinaryStream depends on
        /// this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) 
        {   
            try 
            {   
                TrblSerializeRoot.WriteEnum<SelectionMode>(Selection, writer);
                Value.ToBinaryStream(writer);  

            }   
            catch (System.Exception e)
            {   
                throw;
            }
        }
        /// <summary>
        /// Reads Selection through ReadEnum and then Value through UnPack. On any failure it marks
        /// ParseError and rethrows, and count is not consulted.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {   
            try 
            {   
                this.Selection = (SelectionMode)TrblSerializeRoot.ReadEnum<SelectionMode>(reader);
                reader.UnPack(out this._Value);

                Parsed = ParsedStatus.Complete;
            }   
            catch (System.Exception e)
            {   
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
    } 
}
