/*
 * Pairs a request and a response for command 12 on interface 48, and both are named DoTimeSync.
 * The request carries four TBool flags. ToBinaryStream writes them back to back from first to
 * fourth, and ParseBinaryStream unpacks them through Globals.UnPack in the same order. Both
 * methods must be changed together whenever a flag is added or moved. The response carries no
 * payload. Unlike the other types here, the id constant is named TimeSyncId.
 */
namespace App.Variables
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Request Object
    [Brimeto.Types.Request]
    internal class TimeSyncRequest : Brimeto.Types.Devices.DeviceRequest<TimeSyncRequest>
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
        /// The four flags make up the entire request body, and the stream holds them in the order
        /// they are declared here.
        /// </summary>
        private TBool _firstFlag;

        private TBool _secondFlag;

        private TBool _thirdFlag;

        private TBool _fourthFlag;

        /// <summary>
        /// Each flag starts as TBool(false), so a default request serializes four false values.
        /// </summary>
        public TimeSyncRequest()
        {
            _firstFlag = new TBool(false);

            _secondFlag = new TBool(false);

            _thirdFlag = new TBool(false);

            _fourthFlag = new TBool(false);
        }

        /// <summary>
        /// Stores each argument directly in its field, without validation.
        /// </summary>
        public TimeSyncRequest(TBool firstFlag, TBool secondFlag, TBool thirdFlag, TBool fourthFlag)
        {
            this._firstFlag = firstFlag;

            this._secondFlag = secondFlag;

            this._thirdFlag = thirdFlag;

            this._fourthFlag = fourthFlag;
        }

        public TBool FirstFlag { get { return this._firstFlag; } set { this._firstFlag = value; } }

        public TBool SecondFlag { get { return this._secondFlag; } set { this._secondFlag = value; } }

        public TBool ThirdFlag { get { return this._thirdFlag; } set { this._thirdFlag = value; } }

        public TBool FourthFlag { get { return this._fourthFlag; } set { this._fourthFlag = value; } }

        public const byte TimeSyncId = 12;

        public override byte Func_Id
        {
            get
            {
                return TimeSyncId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "DoTimeSync";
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
        /// Each flag serializes itself, so the body is the four encodings joined in first-to-fourth
        /// order. Reordering these calls without reordering the parse would swap flag meanings.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _firstFlag.ToBinaryStream(writer);
                _secondFlag.ToBinaryStream(writer);
                _thirdFlag.ToBinaryStream(writer);
                _fourthFlag.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the flags in the same order they were written, and count is not used. If any
        /// UnPack throws, the flags read before it keep their new values, Parsed becomes
        /// ErrorWhileParsing, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _firstFlag);

                Globals.UnPack(reader, out _secondFlag);

                Globals.UnPack(reader, out _thirdFlag);

                Globals.UnPack(reader, out _fourthFlag);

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
    internal class TimeSyncResponse : Brimeto.Types.Devices.DeviceResponse<TimeSyncResponse>
    {
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public TimeSyncResponse()
        {
        }

        /// <summary>
        /// This must equal TimeSyncRequest.TimeSyncId so that both halves of the pair report the
        /// same Func_Id.
        /// </summary>
        public const byte TimeSyncId = 12;

        public override byte Func_Id
        {
            get
            {
                return TimeSyncId;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "DoTimeSync";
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
        /// Nothing is written because the response has no body.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing from the reader and marks the response Parsed.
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
}
