using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
	/// Describes the capabilities of a particular interface and/or function
    /// </summary>
    [Variable]
    [Obsolete]
    internal class Capabilities : VariableType
    {
        /// <summary>
        /// The list is the entire serialized payload of this variable.
        /// </summary>
        private TArray<Capability> _capabilityList;

        /// <summary>
		/// The variable identifier
        /// </summary>
        public const ushort VariableId = 0x0203;

        /// <summary>
        /// Initializes a new instance of the <see cref="Capabilities" /> class.
        /// </summary>
        public Capabilities()
        {
            // An empty list is the default, so a new instance serializes and compares without
            // needing a null check.
            _capabilityList = new TArray<Capability>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Capabilities" /> class.
        /// </summary>
        /// <param name="capabilityList">The capability list.</param>
        public Capabilities(TArray<Capability> capabilityList)
        {
            // The list is stored by reference without a null check, so passing null makes later
            // serialization or comparison throw.
            _capabilityList = capabilityList;
        }

        /// <summary>
        /// Gets or sets the capability list.
        /// </summary>
        public Capability[] CapabilityList
        {
            // The cast operators convert between TArray and a plain array, so the getter's result
            // and the stored list may be separate objects.
            get => (Capability[])_capabilityList;
            set => _capabilityList = (TArray<Capability>)value;
        }

        /// <summary>
        /// Gets the variable identifier.
        /// </summary>
        public override ushort Variable_Id => VariableId;

        /// <summary>
        /// Gets the category identifier.
        /// </summary>
        public override ushort Category => 0x0004;

        /// <summary>
        /// Gets the interface id for this command.
        /// </summary>
        public override byte Func_InterfaceId => 2;
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals, at the cost of putting every instance
            // in the same hash bucket.
            return 0;
        }

        #region Operators

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only objects of exactly this type are compared by their list; subclasses and other
            // types fall back to the base comparison.
            if (obj.GetType() != typeof(Capabilities))
                return base.Equals(obj);
            var other = (Capabilities)obj;// Typecast
            // Whether two lists count as equal depends entirely on how TArray implements Equals.
            if (!_capabilityList.Equals(other._capabilityList))
                return false;
            return true;
        }

        /// <summary>
        /// Accept comparison template
        /// </summary>
        /// <param name="a">First Capabilities</param>
        /// <param name="b">Second Capabilities</param>
        /// <returns>True if a is equal to b</returns>
        public static bool operator ==(Capabilities a, Capabilities b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                // This branch covers both the same instance and the case where both arguments are
                // null.
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // The object casts force reference null tests so that this operator does not call
                // itself.
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
		/// Determines whether the specified <see cref="Capabilities">Capabilities</see> objects are not equal.
        /// </summary>
        /// <param name="a">First Capabilities.</param>
        /// <param name="b">Second Capabilities.</param>
        /// <returns>
        ///   <c>true</c> if <paramref name="a">a</paramref> and <paramref name="b">b</paramref> are not equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(Capabilities a, Capabilities b)
        {
            // Defining this operator as the negation of == keeps the two operators consistent with
            // each other.
            return !(a == b);
        }

        #endregion


        /// <summary>
        /// Writes the data to the stream.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.IO.BinaryWriter" /> to which the data is to be written.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// writer is <see langword="null" />.
        /// </exception>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The list writes its own encoding, and ParseBinaryStream reads that same encoding
                // back.
                _capabilityList.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the parameter data from the stream.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.IO.BinaryReader" /> from which the data is to be read.</param>
        /// <param name="count"></param>
        /// <exception cref="T:System.ArgumentNullException">
        /// reader is <see langword="null" />.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The count argument is ignored, so the array's own encoding decides how many
                // bytes are read.
                Globals.UnPack(reader, out _capabilityList);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Failed is recorded before the exception propagates to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
