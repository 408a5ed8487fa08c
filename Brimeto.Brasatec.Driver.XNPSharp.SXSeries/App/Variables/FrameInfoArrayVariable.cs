/*
 * Packages a TArray of CameraOrientationValue as device variable 6915, with category 1 and
 * interface id 27. The array is the sole state. Constructors and Elements assign it,
 * ToBinaryStream writes it, and ParseBinaryStream restores it with Globals.UnPack and records the
 * result in Parsed. Two instances are equal only if both are exactly this type and their arrays
 * are equal.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::System.ObsoleteAttribute]
    [global::Brimeto.Types.VariableAttribute]
    internal class FrameInfoArrayVariable : global::Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// An empty TArray after the parameterless constructor, so serialization works on a new
        /// instance.
        /// </summary>
        private global::Brimeto.Types.TArray<CameraOrientationValue> elements;
        public const ushort VariableCode = 6915;

        public FrameInfoArrayVariable()
        {
            elements = new TArray<CameraOrientationValue>();
        }

        public FrameInfoArrayVariable(TArray<CameraOrientationValue> elements)
        {
            this.elements = elements;
        }

        public CameraOrientationValue[] Elements
        {
            // The getter converts to a plain array with TArray's explicit conversion, and the
            // setter converts back the same way.
            get { return (CameraOrientationValue[])elements; }
            set { elements = (TArray<CameraOrientationValue>)value; }
        }

        public override ushort Variable_Id
        {
            get { return VariableCode; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        /// <summary>
        /// Every instance hashes to 0. That never contradicts Equals, but every instance lands in
        /// the same bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type check: a subclass or any unrelated object falls through to base.Equals.
            if (obj.GetType() != typeof(FrameInfoArrayVariable))
                return base.Equals(obj);
            FrameInfoArrayVariable other = (FrameInfoArrayVariable)obj;
            return elements.Equals(other.elements);
        }

        public static bool operator ==(FrameInfoArrayVariable a, FrameInfoArrayVariable b)
        {
            // Two nulls compare equal. A null only on the left compares unequal. Otherwise Equals
            // runs, returning false for a null argument.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(FrameInfoArrayVariable a, FrameInfoArrayVariable b) { return !(a == b); }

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
                // Parsed becomes Parsed only after UnPack completes. Any exception sets Error and
                // is rethrown unchanged.
                Globals.UnPack<TArray<CameraOrientationValue>>(reader, out elements);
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
