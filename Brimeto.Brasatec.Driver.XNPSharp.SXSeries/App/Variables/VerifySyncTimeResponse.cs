using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpInternal;

namespace App.Variables
{
    /// <summary>
    /// VerifySyncTime response class.
    /// </summary>
    [Response]
    internal class VerifySyncTimeResponse : DeviceResponse<VerifySyncTimeResponse>
    {
        /// <summary>
        /// Wire order is _Synced first, then _UnitsSyncTime. Both serialize and parse depend on
        /// that order.
        /// </summary>
        private TBool _Synced;
        private TArray<UnitSyncTime> _UnitsSyncTime;
        public const Byte FunctionId = 3;

        /// <summary>
        /// Default constructor for VerifySyncTime response class.
        /// </summary>
        public VerifySyncTimeResponse()
        {
            _Synced = new TBool();
            // Starts with an empty array rather than null, so serializing a new response does not
            // fail.
            _UnitsSyncTime = new TArray<UnitSyncTime>();
        }

        /// <summary>
        /// Parameterized constructor for VerifySyncTime response class.
        /// </summary>
        /// <param name="_Synced">Parameter for VerifySyncTime response class.</param>
        /// <param name="_UnitsSyncTime">Parameter for VerifySyncTime response class.</param>
        public VerifySyncTimeResponse(TBool _Synced, TArray<UnitSyncTime> _UnitsSyncTime)
        {
            this._Synced = _Synced;
            // Stores the references as given. Passing null for either one makes ToBinaryStream
            // throw.
            this._UnitsSyncTime = _UnitsSyncTime;
        }

        /// <summary>
        /// Gets or sets property 'Synced'
        /// </summary>
        public TBool Synced
        {
            get { return this._Synced; }
            set { this._Synced = value; }
        }

        /// <summary>
        /// Gets or sets property 'SyncTimes'
        /// </summary>
        public UnitSyncTime[] SyncTimes
        {
            // Converts between TArray and a plain array through the TArray cast operators, in both
            // directions.
            get { return (UnitSyncTime[])this._UnitsSyncTime; }
            set { this._UnitsSyncTime = (TArray<UnitSyncTime>)value; }
        }

        /// <summary>
        /// Property that defines internal/external command
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the defined Function Id of this MessageType
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
                // Pairs with VerifySyncTimeRequest through id 3 under interface 37.
                return FunctionId;
            }
        }

        /// <summary>
        /// Gets the defined Function Name of this MessageType
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "VerifySyncTime";
            }
        }

        /// <summary>
        /// Gets the defined interface Id of this MessageType
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                // Must stay equal to the request's interface id.
                return 37;
            }
        }

        /// <summary>
        /// Gets the Default timeout value.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Zero, the same as the request.
                return 0 /*in millisecs*/;
            }
        }

        /// <summary>
        /// Serialize the payload to write on the serial port
        /// </summary>
        /// <param name="writer">Stream to write the data</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The flag goes first. The parser reads fields in the same order with no tags, so
                // swapping these two lines would misread the stream.
                _Synced.ToBinaryStream(writer);
                _UnitsSyncTime.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize the payload after reading from the serial port
        /// </summary>
        /// <param name="reader">Stream to read the data</param>
        /// <param name="count">Current size of the buffer</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order that ToBinaryStream writes.
                Globals.UnPack(reader, out _Synced);
                Globals.UnPack(reader, out _UnitsSyncTime);
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // If UnPack throws partway, _Synced may already have been replaced while the array
                // has not.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
