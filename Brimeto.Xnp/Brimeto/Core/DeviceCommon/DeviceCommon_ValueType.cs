using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    #region TraceChannelSetting
    /// <summary>
    /// Defines the trace channel settings for all of the trace channels.
    /// </summary>
    /// <element>
    ///     <name>TraceChannelSetting</name>
    ///     <doc>Defines the trace channel settings for all of the trace channels.</doc>
    ///     <attr>
    ///         <name>TraceChannel</name>
    ///         <type>TU16</type>
    ///         <desc>
    ///             The channel with the settings. Each of the trace channel's settings must be individually configured. For
    ///             SCD2500 if two trace channels' settings have the same mask value, the trace mask of both channels (trace
    ///             group) will be active. This makes it possible to configure two separate views of the trace channels.
    ///         </desc>
    ///     </attr>
    ///     <attr>
    ///         <name>TraceMask</name>
    ///         <type>TU32</type>
    ///         <desc>The trace associated with this setting.</desc>
    ///     </attr>
    ///     <attr>
    ///         <name>TraceStream</name>
    ///         <type>TraceStream</type>
    ///         <desc>Decides to which of the available trace streams trace data shall be forwarded.</desc>
    ///     </attr>
    /// </element>
    [Data()]
    internal class TraceChannelSetting : DeviceValueType
    {
        #region Types

        /// <summary>
        /// Type id for the DataType
        /// </summary>
        public const ushort TypeId = 17230;

        #endregion Types

        #region Locals

        /// <summary>
        /// Wire order is channel, mask, stream, as written by ToBinaryStream.
        /// </summary>
        TU16 _TraceChannel;
        TU32 _TraceMask;
        CommonTypes.TraceStream _TraceStream;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Void
        /// </summary>
        public TraceChannelSetting()
        {
            _TraceChannel = new TU16();
            _TraceMask = new TU32();
            // The default stream is None, so a default setting forwards trace data to no stream
            // until one is assigned.
            _TraceStream = CommonTypes.TraceStream.None;
        }

        /// <param name="traceChannel">
        /// The channel with the settings. Each of the trace channel's settings must be individually
        /// configured. For SCD2500 if two trace channels' settings have the same mask value, the trace mask of both
        /// channels (trace group) will be active. This makes it possible to configure two separate views of the trace
        /// channels.
        /// </param>
        /// <param name="traceMask">The trace associated with this setting.</param>
        /// <param name="traceStream">Decides to which of the available trace streams trace data shall be forwarded.</param>
        public TraceChannelSetting(TU16 traceChannel, TU32 traceMask, CommonTypes.TraceStream traceStream)
        {
            _TraceChannel = traceChannel;
            _TraceMask = traceMask;
            _TraceStream = traceStream;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The channel with the settings. Each of the trace channel's settings must be individually configured. For
        /// SCD2500 if two trace channels' settings have the same mask value, the trace mask of both channels (trace
        /// group) will be active. This makes it possible to configure two separate views of the trace channels.
        /// </summary>
        public TU16 TraceChannel
        {
            get { return _TraceChannel; }
            set { _TraceChannel = value; }
        }

        /// <summary>
        /// The trace associated with this setting.
        /// </summary>
        public TU32 TraceMask
        {
            get { return _TraceMask; }
            set { _TraceMask = value; }
        }

        /// <summary>
        /// Decides to which of the available trace streams trace data shall be forwarded.
        /// </summary>
        public CommonTypes.TraceStream TraceStream
        {
            get { return _TraceStream; }
            set { _TraceStream = value; }
        }

        #endregion Public properties

        #region Data_ValueType

        /// <inheritdoc />
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        #endregion Data_ValueType

        #region Object Override Methods

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Every instance returns the same hash code, so hash-based collections still work with
            // the field-wise Equals, but all entries fall into one bucket.
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact TraceChannelSetting is compared field by field; any other type,
            // including a subclass, falls back to the base comparison.
            if (obj.GetType() != typeof(TraceChannelSetting))
            {
                return base.Equals(obj);
            }
            else
            {
                TraceChannelSetting a = (TraceChannelSetting)obj;
                if (!_TraceChannel.Equals(a._TraceChannel))
                    return false;
                if (!_TraceMask.Equals(a._TraceMask))
                    return false;
                // The stream is an enum and is compared by value.
                if (!(_TraceStream == a._TraceStream))
                    return false;
                return true;
            }
        }

        /// <inheritdoc />
        public static bool operator ==(TraceChannelSetting a, TraceChannelSetting b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                // This also covers the case where both sides are null.
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // The object casts stop this check from calling the overloaded operator again,
                // which would recurse without end.
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }

        /// <inheritdoc />
        public static bool operator !=(TraceChannelSetting a, TraceChannelSetting b)
        {
            return !(a == b);
        }

        #endregion Object Override Methods

        /// <inheritdoc />
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                _TraceChannel.ToBinaryStream(writer);
                _TraceMask.ToBinaryStream(writer);
                // The enum goes through WriteEnum rather than its own ToBinaryStream, since it is
                // not one of the T-types.
                TrblSerializeRoot.WriteEnum<CommonTypes.TraceStream>(_TraceStream, writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _TraceChannel);
                Globals.UnPack(reader, out _TraceMask);
                _TraceStream = (CommonTypes.TraceStream)TrblSerializeRoot.ReadEnum<CommonTypes.TraceStream>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    #endregion

    #region TraceBitInformation
    /// <summary>
    /// Gives information about an instrumentation point (i.e. a trace bit).
    /// </summary>
    /// <element>
    ///     <name>TraceBitInformation</name>
    ///     <doc>Gives information about an instrumentation point (i.e. a trace bit).</doc>
    ///     <attr>
    ///         <name>BitNumber</name>
    ///         <type>TU8</type>
    ///         <desc>Range: 0-63</desc>
    ///         <default>0</default>
    ///     </attr>
    ///     <attr>
    ///         <name>BitName</name>
    ///         <type>TStringA</type>
    ///         <desc></desc>
    ///     </attr>
    ///     <attr>
    ///         <name>BitDescription</name>
    ///         <type>TStringA</type>
    ///         <desc></desc>
    ///     </attr>
    /// </element>
    [Data()]
    internal class TraceBitInformation : DeviceValueType
    {
        #region Types

        /// <summary>
        /// Type id for the DataType
        /// </summary>
        public const ushort TypeId = 13906;

        #endregion Types

        #region Locals

        /// <summary>
        /// The bit number is documented as 0 to 63, but neither the constructor nor the setter
        /// checks it.
        /// </summary>
        TU8 _BitNumber;
        TStringA _BitName;
        TStringA _BitDescription;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Void
        /// </summary>
        public TraceBitInformation()
        {
            _BitNumber = new TU8();
            _BitName = new TStringA();
            _BitDescription = new TStringA();
        }

        /// <param name="bitNumber">Range: 0-63</param>
        public TraceBitInformation(TU8 bitNumber, TStringA bitName, TStringA bitDescription)
        {
            _BitNumber = bitNumber;
            _BitName = bitName;
            _BitDescription = bitDescription;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Range: 0-63
        /// </summary>
        public TU8 BitNumber
        {
            get { return _BitNumber; }
            set { _BitNumber = value; }
        }

        public TStringA BitName
        {
            get { return _BitName; }
            set { _BitName = value; }
        }

        public TStringA BitDescription
        {
            get { return _BitDescription; }
            set { _BitDescription = value; }
        }

        #endregion Public properties

        #region Data_ValueType

        /// <inheritdoc />
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        #endregion Data_ValueType

        #region Object Override Methods

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike while the fields stay mutable.
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only exact type matches take part in the field-wise comparison.
            if (obj.GetType() != typeof(TraceBitInformation))
            {
                return base.Equals(obj);
            }
            else
            {
                TraceBitInformation a = (TraceBitInformation)obj;
                if (!_BitNumber.Equals(a._BitNumber))
                    return false;
                // Names and descriptions are compared through TStringA.Equals, so a null field
                // here throws instead of returning false.
                if (!_BitName.Equals(a._BitName))
                    return false;
                if (!_BitDescription.Equals(a._BitDescription))
                    return false;
                return true;
            }
        }

        /// <inheritdoc />
        public static bool operator ==(TraceBitInformation a, TraceBitInformation b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }

        /// <inheritdoc />
        public static bool operator !=(TraceBitInformation a, TraceBitInformation b)
        {
            return !(a == b);
        }

        #endregion Object Override Methods

        /// <inheritdoc />
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The two strings follow the bit number in the same order that ParseBinaryStream
                // reads them back.
                _BitNumber.ToBinaryStream(writer);
                _BitName.ToBinaryStream(writer);
                _BitDescription.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <inheritdoc/>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU8>(reader, out _BitNumber);
                Globals.UnPack<TStringA>(reader, out _BitName);
                Globals.UnPack<TStringA>(reader, out _BitDescription);

                // Complete is set only after both strings have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failed read marks the object as Failed and rethrows, leaving whatever fields
                // were read before the error in place.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    #endregion

    #region TraceStoreStartSetting
    /// <summary>
    /// Defines the masks for starting trace storing.
    /// </summary>
    /// <element>
    ///     <name>TraceStoreStartSetting</name>
    ///     <doc>Defines the masks for starting trace storing.</doc>
    ///     <attr>
    ///         <name>TraceChannel</name>
    ///         <type>TU16</type>
    ///         <desc>
    ///             Stream Format B01: The 3 most significant bits must not contain 000. Stream Format B02: The 10 most
    ///             significant bits must not contain 000000XX00.
    ///         </desc>
    ///     </attr>
    ///     <attr>
    ///         <name>Mask</name>
    ///         <type>TU32</type>
    ///         <desc>Bitwise AND mask to be applied for this trace channel.</desc>
    ///     </attr>
    /// </element>
    [Data()]
    internal class TraceStoreStartSetting : DeviceValueType
    {
        #region Types

        /// <summary>
        /// Type id for the DataType
        /// </summary>
        public const ushort TypeId = 48856;

        #endregion Types

        #region Locals

        /// <summary>
        /// The channel's upper bits must satisfy the stream-format rule in the property comment;
        /// this class stores any value without checking it.
        /// </summary>
        TU16 _TraceChannel;
        TU32 _Mask;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Void
        /// </summary>
        public TraceStoreStartSetting()
        {
            // The default channel is a fresh TU16, which may not meet the stream-format rule; set
            // a valid channel before sending.
            _TraceChannel = new TU16();
            _Mask = new TU32();
        }

        /// <param name="traceChannel">
        /// Stream Format B01: The 3 most significant bits must not contain 000. Stream Format B02:
        /// The 10 most significant bits must not contain 000000XX00.
        /// </param>
        /// <param name="mask">Bitwise AND mask to be applied for this trace channel.</param>
        public TraceStoreStartSetting(TU16 traceChannel, TU32 mask)
        {
            _TraceChannel = traceChannel;
            _Mask = mask;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Stream Format B01: The 3 most significant bits must not contain 000. Stream Format B02: The 10 most
        /// significant bits must not contain 000000XX00.
        /// </summary>
        public TU16 TraceChannel
        {
            get { return _TraceChannel; }
            set { _TraceChannel = value; }
        }

        /// <summary>
        /// Bitwise AND mask to be applied for this trace channel.
        /// </summary>
        public TU32 Mask
        {
            get { return _Mask; }
            set { _Mask = value; }
        }

        #endregion Public properties

        #region Data_ValueType

        /// <inheritdoc />
        public override ushort Type_Id
        {
            get { return 48856; }
        }

        #endregion Data_ValueType

        #region Object Override Methods

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Equal settings must hash alike, and a constant meets that even though the fields can
            // change.
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // A subclass instance is not compared by fields and falls back to the base comparison.
            if (obj.GetType() != typeof(TraceStoreStartSetting))
            {
                return base.Equals(obj);
            }
            else
            {
                TraceStoreStartSetting a = (TraceStoreStartSetting)obj;
                if (!_TraceChannel.Equals(a._TraceChannel))
                    return false;
                if (!_Mask.Equals(a._Mask))
                    return false;
                return true;
            }
        }

        /// <inheritdoc />
        public static bool operator ==(TraceStoreStartSetting a, TraceStoreStartSetting b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }

        /// <inheritdoc />
        public static bool operator !=(TraceStoreStartSetting a, TraceStoreStartSetting b)
        {
            return !(a == b);
        }

        #endregion Object Override Methods

        /// <inheritdoc />
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The channel comes first, then the mask, and ParseBinaryStream depends on that
                // order.
                _TraceChannel.ToBinaryStream(writer);
                _Mask.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <inheritdoc/>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU16>(reader, out _TraceChannel);
                // The count argument is not used; exactly one TU16 and one TU32 are consumed.
                Globals.UnPack<TU32>(reader, out _Mask);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    #endregion

    #region TraceCodeWindow
    /// <summary>
    /// Defines a window of codes which equipped with the trace channel's special cycle property will be traced. Code values
    /// will be reported as change of the code in the stream.
    /// </summary>
    /// <element>
    ///     <name>TraceCodeWindow</name>
    ///     <doc>
    ///         Defines a window of codes which equipped with the trace channel's special cycle property will be traced. Code
    ///         values will be reported as change of the code in the stream.
    ///     </doc>
    ///     <attr>
    ///         <name>LowestCode</name>
    ///         <type>TU16</type>
    ///         <desc></desc>
    ///     </attr>
    ///     <attr>
    ///         <name>HighestCode</name>
    ///         <type>TU16</type>
    ///         <desc></desc>
    ///     </attr>
    /// </element>
    [Data()]
    internal class TraceCodeWindow : DeviceValueType
    {
        #region Types

        /// <summary>
        /// Type id for the DataType
        /// </summary>
        public const ushort TypeId = 64622;

        #endregion Types

        #region Locals

        /// <summary>
        /// Nothing enforces LowestCode &lt;= HighestCode; an inverted window is stored and sent as
        /// given.
        /// </summary>
        TU16 _LowestCode;
        TU16 _HighestCode;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Void
        /// </summary>
        public TraceCodeWindow()
        {
            _LowestCode = new TU16();
            _HighestCode = new TU16();
        }

        public TraceCodeWindow(TU16 lowestCode, TU16 highestCode)
        {
            _LowestCode = lowestCode;
            _HighestCode = highestCode;
        }

        #endregion

        #region Public properties

        public TU16 LowestCode
        {
            get { return _LowestCode; }
            set { _LowestCode = value; }
        }

        public TU16 HighestCode
        {
            get { return _HighestCode; }
            set { _HighestCode = value; }
        }

        #endregion Public properties

        #region Data_ValueType

        /// <inheritdoc />
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        #endregion Data_ValueType

        #region Object Override Methods

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The fields can change after the object is put in a collection, so a constant hash
            // stays valid where a hash built from the fields would not.
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Comparison falls back to the base only when the types differ exactly.
            if (obj.GetType() != typeof(TraceCodeWindow))
            {
                return base.Equals(obj);
            }
            else
            {
                TraceCodeWindow a = (TraceCodeWindow)obj;
                if (!_LowestCode.Equals(a._LowestCode))
                    return false;
                if (!_HighestCode.Equals(a._HighestCode))
                    return false;
                return true;
            }
        }

        /// <inheritdoc />
        public static bool operator ==(TraceCodeWindow a, TraceCodeWindow b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }

        /// <inheritdoc />
        public static bool operator !=(TraceCodeWindow a, TraceCodeWindow b)
        {
            return !(a == b);
        }

        #endregion Object Override Methods

        /// <inheritdoc />
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The lowest code is written first; swapping these two lines without also changing
                // ParseBinaryStream would invert every window read back.
                _LowestCode.ToBinaryStream(writer);
                _HighestCode.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <inheritdoc/>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU16>(reader, out _LowestCode);
                Globals.UnPack<TU16>(reader, out _HighestCode);

                // Complete is set only after both bounds have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The object is marked Failed before the exception is rethrown, so the caller sees
                // both the status and the error.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    #endregion
}
