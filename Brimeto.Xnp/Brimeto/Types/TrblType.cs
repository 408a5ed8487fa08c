using System;
using System.Globalization;
using System.Xml.Serialization;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    /// Base of the primitive protocol types (TU8 ... TStringW, TBlob).
    /// </summary>
    abstract class TrblType : DeviceValueType, ITrblTypeParseString
    {
        #region Proteced Data
        /// <summary>
        /// This is the width of the binary form in bytes. Fixed-width types pass it to the
        /// constructor, and the string types pass 0.
        /// </summary>
        protected long m_nSizeInBytes;
        #endregion
        #region Constructors
        protected TrblType(long sizeInBytes) { m_nSizeInBytes = sizeInBytes; }
        #endregion
        #region Public Properties
        [XmlIgnore]
        public abstract Type SystemType { get; }
        #endregion
        #region ITrblTypeParseString Interface
        public abstract void ParseString(string sValue);
        #endregion
    }

    /// <summary>
    /// A primitive protocol type holding one CLR value; equal when type and value are equal.
    /// </summary>
    abstract class TrblType<T> : TrblType
    {
        protected TrblType(T value, long sizeInBytes) : base(sizeInBytes) { Value = value; }

        public T Value { get; protected set; }

        [XmlIgnore]
        public override Type SystemType { get { return typeof(T); } }

        public override void ParseString(string sValue)
        {
            // Text is parsed with the invariant culture, so "1.5" reads as 1.5 on any locale. Text
            // outside the range of T, such as "300" for a byte, throws.
            Value = (T)Convert.ChangeType(sValue, typeof(T), CultureInfo.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            TrblType<T> other = obj as TrblType<T>;
            // The runtime types must match exactly, so a TStringA and a TStringW holding the same
            // text are not equal. Values compare with Equals, so two NaN values count as equal
            // here.
            return other != null && other.GetType() == GetType() && Equals(Value, other.Value);
        }

        public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }

        public static bool operator ==(TrblType<T> a, TrblType<T> b) { return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b)); }

        public static bool operator !=(TrblType<T> a, TrblType<T> b) { return !(a == b); }

        public override string ToString() { return Convert.ToString(Value, CultureInfo.InvariantCulture); }
    }
}
