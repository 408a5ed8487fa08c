/*
 * Holds two unsigned 32-bit retry counts as a typed variable that can be written to a binary
 * stream and read back from one. It is identified by a fixed variable id, category and interface
 * byte. ToBinaryStream writes the same-radio count and then the change-radio count.
 * ParseBinaryStream reads them back in that same order, so the two methods must change together.
 * Equality compares both counts, and the == and != operators go through Equals once nulls are
 * handled.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class ChangeRadioRetryCount : VariableType
    {
        // Properties
        public TU32 SameRadioRetryNumber
        {
            get { return sameRadioRetryNumber; }
            set { sameRadioRetryNumber = value; }
        }

        public TU32 ChangeRadioRetryNumber
        {
            get { return changeRadioRetryNumber; }
            set { changeRadioRetryNumber = value; }
        }

        // Members
        public const ushort VariableId = 65304;
        private TU32 sameRadioRetryNumber;
        private TU32 changeRadioRetryNumber;

        // Constructor
        public ChangeRadioRetryCount()
        {
            // A default instance starts with 0 same-radio retries and 3 change-radio retries, so
            // any two default instances compare equal.
            this.sameRadioRetryNumber = new TU32((uint)0);
            this.changeRadioRetryNumber = new TU32((uint)3);
        }

        public ChangeRadioRetryCount(TU32 sameRadioRetryNumber, TU32 changeRadioRetryNumber)
        {
            this.sameRadioRetryNumber = sameRadioRetryNumber;
            this.changeRadioRetryNumber = changeRadioRetryNumber;
        }

        #region BinarySerialisation


        // VariableType Inherited Properties
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        public override ushort Category
        {
            // Fixed category value 2, shared with ConfigurationKeys, LedControllerDataRadio and
            // MountedHws.
            get { return 2; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        #endregion

        /// <summary>
        /// Returns one constant for every instance, which keeps it consistent with the
        /// field-by-field Equals whatever the counts hold; hashed collections put every instance in
        /// the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equal only when both counts compare equal. A null argument gives false, and an object
        /// whose exact type differs, a subclass included, goes to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == typeof(ChangeRadioRetryCount))
            {
                ChangeRadioRetryCount other = (ChangeRadioRetryCount)obj;
                if (this.sameRadioRetryNumber.Equals(other.sameRadioRetryNumber) && this.changeRadioRetryNumber.Equals(other.changeRadioRetryNumber)) { return true; }
                else { return false; }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ChangeRadioRetryCount a, ChangeRadioRetryCount b)
        {
            // Ensure that if a is null and b is not null, that we return false.
            if (Object.ReferenceEquals(a, null))
            {
                if (!Object.ReferenceEquals(b, null))
                {
                    return false;
                }
            }

            // Reached with a non-null a, or with both operands null; for a non-null a, Equals
            // returns false when b is null.
            if (!Object.ReferenceEquals(a, null))
            {
                return a.Equals(b);
            }
            else
            {
                // Both operands are null here, which counts as equal.
                return true;
            }
        }

        public static bool operator !=(ChangeRadioRetryCount a, ChangeRadioRetryCount b)
        {
            // Defined as the negation of == so the two operators cannot disagree.
            return !(a == b);
        }

        #region BinarySerialisation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Field order on the wire: same-radio count first, then change-radio count.
                this.sameRadioRetryNumber.ToBinaryStream(writer);
                this.changeRadioRetryNumber.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged; unlike parsing, writing sets no
                // status flag.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out sameRadioRetryNumber);
                Globals.UnPack(reader, out changeRadioRetryNumber);
                // Set only after both reads succeed, so Complete means the whole value was read.
                Parsed = ParsedStatus.Complete;
                return;
            }
            catch (Exception)
            {
                // Recorded before rethrowing so the instance shows the failure even if the caller
                // catches the exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

    }
}
