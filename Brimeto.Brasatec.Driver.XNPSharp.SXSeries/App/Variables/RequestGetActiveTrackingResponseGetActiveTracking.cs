/*
 * Pairs a request and a response for command 18 on interface 48. The request is empty in both
 * directions. The response carries an active flag, a TrackingMode2 and a TrackingState2, and
 * ToBinaryStream writes them in that order while ParseBinaryStream reads them back in the same
 * order. The flag goes through its own ToBinaryStream and Globals.UnPack. The two enums go through
 * TrblSerializeRoot.WriteEnum and ReadEnum.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class GetActiveTrackingRequest : Brimeto.Types.Devices.DeviceRequest<GetActiveTrackingRequest>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public GetActiveTrackingRequest()
        {
        }

        public const byte CommandId = 18;

        public override byte Func_Id
        {
            get
            {
                return CommandId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetActiveTracking";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The request body is empty, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and ignores count before marking the request Parsed.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ErrorWhileParsing;
                throw;
            }
        }
    }
    #endregion

    #region Response Object
    [Brimeto.Types.Response]
    internal class GetActiveTrackingResponse : Brimeto.Types.Devices.DeviceResponse<GetActiveTrackingResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// These are the response payload fields, declared in stream order: active, then mode, then
        /// state.
        /// </summary>
        private TBool _active;

        private TrackingMode2 _mode;

        private TrackingState2 _state;

        /// <summary>
        /// A new response starts with a parameterless TBool and the zero value of TrackingMode2.
        /// The state field is set explicitly to the named member TrackingState2.a.
        /// </summary>
        public GetActiveTrackingResponse()
        {
            _active = new TBool();
            _mode = default(TrackingMode2);
            _state = TrackingState2.a;
        }

        /// <summary>
        /// Stores the three values as given, with no checks on the enum values.
        /// </summary>
        public GetActiveTrackingResponse(TBool active, TrackingMode2 mode, TrackingState2 state)
        {
            this._active = active;

            this._mode = mode;

            this._state = state;
        }

        public TBool Active { get { return this._active; } set { this._active = value; } }

        public TrackingMode2 Mode { get { return this._mode; } set { this._mode = value; } }

        public TrackingState2 State { get { return this._state; } set { this._state = value; } }

        public const byte CommandId = 18;

        public override byte Func_Id
        {
            get
            {
                return CommandId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetActiveTracking";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The field order here defines the body layout: the TBool first, then mode, then state.
        /// Reordering these writes breaks the matching reads in ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _active.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<TrackingMode2>(this._mode, writer);
                TrblSerializeRoot.WriteEnum<TrackingState2>(this._state, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors the write order and ignores count. A failure partway through leaves the fields
        /// already read updated, sets ErrorWhileParsing, and rethrows the exception.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _active);

                // Mode is read before state, matching the order of the WriteEnum calls; each
                // result is cast back to its field's enum type.
                _mode = (TrackingMode2) TrblSerializeRoot.ReadEnum<TrackingMode2>(reader);

                _state = (TrackingState2) TrblSerializeRoot.ReadEnum<TrackingState2>(reader);

                Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.ErrorWhileParsing;
                throw;
            }
        }
    }
    #endregion
}
