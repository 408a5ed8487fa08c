/*
 * Holds the header fields that lead trace data, as a DeviceValueType identified by TypeId. They
 * are the device serial, sync timestamp, data type id, trace channel and code, presentation,
 * device type, an array flag and two reserved values. Fields are set through the constructors or
 * properties and compared one by one by Equals and the == and != operators. ToBinaryStream and
 * ParseBinaryStream move them to and from a binary stream in one fixed order, and together those
 * two methods define the header layout. ParseBinaryStream records in Parsed whether the whole
 * header was read.
 */
using System;
using System.Linq;
using System.IO;

using Brimeto.Brasatec.Core.Common;
using Brimeto.Brasatec.DriverCommon.Core;
using Brimeto.Brasatec.DriverCommon.Interfaces;


using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    #region Traces
    /// <summary>
    /// The header packed struct for all traces.
    /// </summary>
    [Data]
    internal class TraceHeader : DeviceValueType
    {
        /// <summary>
        /// First value of the binary layout: ToBinaryStream writes it and ParseBinaryStream reads
        /// it before the timestamp.
        /// </summary>
        TU32 _deviceSerial;

      // Device specific trace values
        TSyncTime _timestamp;
        TU16 _dataTypeId;
        TU16 _traceChannel;
        TU16 _traceCode;
        /// <summary>
        /// Backs the Presentation property and receives the constructor's presentation argument.
        /// </summary>
        TU16 _presentation1;

        TU8 _deviceType;
        TBool _isArray;
        /// <summary>
        /// Both reserved values have public properties, are written to and read from the stream and
        /// take part in Equals, so two headers differing only in a reserved value are not equal.
        /// </summary>
        TU16 _reserved1;
        TU32 _reserved2;

        /// <summary>
        /// Constant form of the id that Type_Id returns, so code can read it without an instance.
        /// </summary>
        public const ushort TypeId = 1040;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceHeader()
        {
            // Each field starts as a fresh empty wrapper, so Equals and ToBinaryStream can call
            // into every field of a default-constructed header without meeting null.
            _deviceSerial = new TU32();
            _timestamp = new TSyncTime();
            _dataTypeId = new TU16();
            _traceChannel = new TU16();
            _traceCode = new TU16();
            _presentation1 = new TU16();

            _deviceType = new TU8();
            _isArray = new TBool();
            _reserved1 = new TU16();
            _reserved2 = new TU32();
        }

        public TraceHeader(TU32 deviceSerial,
                           TSyncTime timestamp,
                           TU16 dataTypeId,
                           TU16 traceChannel,
                           TU16 traceCode,
                           TU16 presentation,
                           TU8 deviceType,
                           TBool isArray,
                           TU16 reserved1,
                           TU32 reserved2)
        {
            // Arguments are stored as given with no null checks; a null argument makes a later
            // Equals or ToBinaryStream throw NullReferenceException when it reaches that field.
            _deviceSerial = deviceSerial;
            _timestamp = timestamp;
            _dataTypeId = dataTypeId;
            _traceChannel = traceChannel;
            _traceCode = traceCode;
            _presentation1 = presentation;
            _deviceType = deviceType;
            _isArray = isArray;
            _reserved1 = reserved1;
            _reserved2 = reserved2;
        }

 
        public TU32 DeviceSerial
        {
            get { return _deviceSerial; }
            set { _deviceSerial = value; }
        }

          public TSyncTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        public TU16 DataTypeId
        {
            get { return _dataTypeId; }
            set { _dataTypeId = value; }
        }

        /// <summary>
        /// Trace channel
        /// </summary> 
        public TU16 TraceChannel
        {
            get { return _traceChannel; }
            set { _traceChannel = value; }
        }

        /// <summary>
        /// Trace code
        /// </summary>
        public TU16 TraceCode
        {
            get { return _traceCode; }
            set { _traceCode = value; }
        }

        /// <summary>
        /// Presentation
        /// </summary>
        public TU16 Presentation
        {
            get { return _presentation1; }
            set { _presentation1 = value; }
        }          

        public TU8 DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }            

        public TBool IsArray
        {
            get { return _isArray; }
            set { _isArray = value; }
        }           
         
        public TU16 Reserved1
        {
            get { return _reserved1; }
            set { _reserved1 = value; }
        }          
            
        public TU32 Reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }   

        /// <summary>
        /// Gets the unique DataD type id used in binary serialization
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with the field-by-field Equals whatever the
            // settable fields hold, so equal headers always hash alike; hash-based collections
            // then decide every lookup through Equals.
            return 0;
        }

        /// <summary>
        /// Determine if two items are equal in their properties
        /// </summary>
        /// <param name="obj">The object to compare to this object</param>
        /// <returns>True if equal, false otherwise</returns>
        public override bool Equals(Object obj)
        {
            // If parameter is null return false.
            if (obj == null) 
                return false;
            // The test is on the exact runtime type, so a derived-class instance is not compared
            // field by field but passed to the base class Equals.
            if (obj.GetType() != typeof(TraceHeader))
                return base.Equals(obj);

            // Return true if the fields match:
            TraceHeader casted = (TraceHeader)obj;
            // Fields are compared in stream order and the first mismatch returns false; two
            // headers that differ only in trace channel pass the serial, timestamp and data type
            // id checks and fail at the fourth.
            if (!this._deviceSerial.Equals(casted._deviceSerial))
                return false;
            if (!this._timestamp.Equals(casted._timestamp))
                return false;
            if (!this._dataTypeId.Equals(casted._dataTypeId))
                return false;
            if (!this._traceChannel.Equals(casted._traceChannel))
                return false;
            if (!this._traceCode.Equals(casted._traceCode))
                return false;
            if (!this._presentation1.Equals(casted._presentation1))
                return false;

            if (!this._deviceType.Equals(casted._deviceType))
                return false;
            if (!this._isArray.Equals(casted._isArray))
                return false;
            if (!this._reserved1.Equals(casted._reserved1))
                return false;
            if (!this._reserved2.Equals(casted._reserved2))
                return false;
            return true;
        }

        /// <summary>
        /// The casts to object make the null tests reference checks; testing a or b against null
        /// with == here would call this operator again and recurse without end.
        /// </summary>
        public static bool operator ==(TraceHeader a, TraceHeader b)
        {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // With both sides non-null the result is TraceHeader.Equals, so two distinct headers
            // with equal fields compare as ==.
            return a.Equals(b);
        }

        public static bool operator !=(TraceHeader a, TraceHeader b)
        {
            return !(a == b);
        }  

        /// <summary>
        /// Write the contents of the object to a binary memory stream
        /// </summary>
        /// <param name="writer">Reference to the binary writer stream</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This order is the wire format: serial, timestamp, data type id, channel, code,
                // presentation, device type, array flag, reserved1, reserved2. ParseBinaryStream
                // must read in exactly this order, and inserting, dropping or reordering a field
                // on one side only misaligns every value after it.
                _deviceSerial.ToBinaryStream(writer); 
                _timestamp.ToBinaryStream(writer);
                _dataTypeId.ToBinaryStream(writer);
                _traceChannel.ToBinaryStream(writer);
                _traceCode.ToBinaryStream(writer);
                _presentation1.ToBinaryStream(writer);

                _deviceType.ToBinaryStream(writer);
                _isArray.ToBinaryStream(writer);
                _reserved1.ToBinaryStream(writer);
                _reserved2.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse the contents from a binary memory stream
        /// </summary>
        /// <param name="reader">Reference to the binary reader stream</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the ten values back in the order ToBinaryStream writes them, each UnPack
                // replacing the field object through its out parameter.
                Globals.UnPack<TU32>(reader, out _deviceSerial);
                Globals.UnPack<TSyncTime>(reader, out _timestamp);
                Globals.UnPack<TU16>(reader, out _dataTypeId);
                Globals.UnPack<TU16>(reader, out _traceChannel);
                Globals.UnPack<TU16>(reader, out _traceCode);
                Globals.UnPack<TU16>(reader, out _presentation1);

                // Device type and the array flag follow presentation; IsArray is stored as read
                // and nothing in this class changes how later values are read because of it.
                Globals.UnPack<TU8>(reader, out _deviceType);
                Globals.UnPack<TBool>(reader, out _isArray);
                Globals.UnPack<TU16>(reader, out _reserved1);
                Globals.UnPack<TU32>(reader, out _reserved2);
               
                #region  Complete
                 
                // Parsed becomes Complete only once all ten values have been read without an
                // exception.
                this.Parsed = ParsedStatus.Complete;
                #endregion
            }
            catch (System.Exception)
            {
                // Parsed is set to Failed before the rethrow, so a caller catching the exception
                // can see the header is incomplete; fields read before the failure stay
                // overwritten.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    #endregion
}
