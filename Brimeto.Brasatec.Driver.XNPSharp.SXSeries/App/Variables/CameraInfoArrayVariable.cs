/*
 * Wraps a TArray of CameraAngleValue as a device variable with fixed identifiers, and moves it to
 * and from a binary stream. The array is the only state. The constructors and the Elements
 * property set it, ToBinaryStream writes it, and ParseBinaryStream replaces it from a reader and
 * records the outcome in Parsed. Two instances are equal when both are exactly this type and their
 * arrays compare equal.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::System.ObsoleteAttribute]
    [global::Brimeto.Types.VariableAttribute]
    internal class CameraInfoArrayVariable : global::Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Holds the whole value. The parameterless constructor starts it as an empty TArray, so a
        /// fresh instance can be written right away.
        /// </summary>
        private global::Brimeto.Types.TArray<CameraAngleValue> elements;
        public const ushort VariableCode = 6914;

        public CameraInfoArrayVariable()
        {
            elements = new TArray<CameraAngleValue>();
        }

        public CameraInfoArrayVariable(TArray<CameraAngleValue> elements)
        {
            this.elements = elements;
        }

        public CameraAngleValue[] Elements
        {
            get { return (CameraAngleValue[])elements; }
            set { elements = (TArray<CameraAngleValue>)value; }
        }

        public override ushort Variable_Id
        {
            get { return VariableCode; }
        }

        public override ushort Category
        {
            get { return 16; }
        }

        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        /// <summary>
        /// Every instance returns 0, so hashing can never disagree with Equals, but all instances
        /// share one hash bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Any other runtime type, a subclass included, goes to the base comparison instead of
            // an element comparison.
            if (obj.GetType() != typeof(CameraInfoArrayVariable))
                return base.Equals(obj);
            CameraInfoArrayVariable other = (CameraInfoArrayVariable)obj;
            return elements.Equals(other.elements);
        }

        public static bool operator ==(CameraInfoArrayVariable a, CameraInfoArrayVariable b)
        {
            // Two nulls are equal. A null only on the left is unequal. A null only on the right
            // reaches Equals, which returns false.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(CameraInfoArrayVariable a, CameraInfoArrayVariable b) { return !(a == b); }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                elements.ToBinaryStream(writer);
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
                // Parsed is set to Parsed only after UnPack returns. On any exception it is set to
                // Error and the exception is rethrown.
                Globals.UnPack<TArray<CameraAngleValue>>(reader, out elements);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
