/*
 * Holds device variable 6931 as one TD64 value and moves it to and from a binary stream. A default
 * instance holds 0.2; for example, new RatioVariable6931().Ratio reads 0.2 until it is set or
 * parsed. ToBinaryStream writes that one value. ParseBinaryStream reads it back through
 * Globals.UnPack and records the outcome in Parsed. Equality compares the single value through
 * TD64.Equals.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
    /// <summary>
    /// REPEATER_SCENE_CORRELATION_THRESHOLD
    /// </summary>
    [VariableAttribute]
    internal class RatioVariable6931 : VariableType
    {
        /// <summary>
        /// The only field: serialization, parsing and Equals all use this value and nothing else.
        /// </summary>
        private TD64 m_CorrelationThreshold;
        /// <summary>
        /// Defines the Id for this device variable.
        /// </summary>
        public const ushort IdValue = 6931;
        public RatioVariable6931()
        {
            // Default used until the caller sets Ratio or a parse replaces it; unparsed instances
            // compare equal when both still hold 0.2.
            this.m_CorrelationThreshold = new TD64(0.2);
        }
        public RatioVariable6931(TD64 correlationThreshold)
        {
            this.m_CorrelationThreshold = correlationThreshold;
        }
        public TD64 Ratio
        {
            get
            {
                return this.m_CorrelationThreshold;
            }
            set
            {
                this.m_CorrelationThreshold = value;
            }
        }
        public override ushort Variable_Id
        {
            get
            {
                return IdValue;
            }
        }
        public override ushort Category
        {
            get
            {
                // Returns 16, where the list variables beside it return 1; every instance of this
                // class reports the same category.
                return 16;
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        /// <summary>
        /// A fixed hash of 0 stays consistent with Equals for any threshold value.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            RatioVariable6931 compareObj = null;
            if (obj == null)
                return false;
            // Only an exact RatioVariable6931 gets the value comparison; any other type, including
            // a subclass, uses the base comparison.
            if (!(obj.GetType() == typeof(RatioVariable6931)))
                return base.Equals(obj);
            compareObj = (RatioVariable6931)obj;
            if (!this.m_CorrelationThreshold.Equals(compareObj.m_CorrelationThreshold))
                return false;
            return true;
        }
        /// <summary>
        /// Two nulls or the same object are equal. Exactly one null is unequal. Otherwise the
        /// values decide through Equals.
        /// </summary>
        public static bool operator ==(RatioVariable6931 a, RatioVariable6931 b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null || (object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }
        public static bool operator !=(RatioVariable6931 a, RatioVariable6931 b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes only the TD64 value, so its encoding is whatever TD64 produces.
                this.m_CorrelationThreshold.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The value is read straight into the field through out, replacing the default or
                // the earlier value.
                Globals.UnPack(reader, out this.m_CorrelationThreshold);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Parsed is set to Failed before the exception propagates, so a caller that
                // catches it can still see the status.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
