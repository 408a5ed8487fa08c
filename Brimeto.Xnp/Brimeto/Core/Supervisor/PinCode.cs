/*
 * Holds a PIN string and a one-byte count of remaining tries as a typed variable with a fixed id,
 * category 16 and interface byte 255. ToBinaryStream writes the string and then the count.
 * ParseBinaryStream reads them back in that same order. A default instance holds the string "0000"
 * and 10 tries. Equality needs both the string and the tries count to match, so two instances with
 * the same PIN but different counts are unequal.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class PinCode : VariableType
    {
        // Properties
        public TStringA PinCodeValue
        {
            get { return pinCodeValue; }
            set { pinCodeValue = value; }
        }

        public TU8 PinTriesLeft
        {
            get { return pinTriesLeft; }
            set { pinTriesLeft = value; }
        }

        // Members
        public const ushort VariableId = 65301;
        private TStringA pinCodeValue;
        /// <summary>
        /// A single unsigned byte, so its range is 0 to 255.
        /// </summary>
        private TU8 pinTriesLeft;

        // Constructor
        public PinCode()
        {
            // Defaults to the four-character string "0000" and 10 tries left.
            this.pinCodeValue = new TStringA("0000");
            this.pinTriesLeft = new TU8(10);
        }

        public PinCode(TStringA pinCodeValue, TU8 pinTriesLeft)
        {
            this.pinCodeValue = pinCodeValue;
            this.pinTriesLeft = pinTriesLeft;
        }

        #region BinarySerialisation


        // VariableType Inherited Properties
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        public override ushort Category
        {
            // Category 16, which differs from the values used by the other variable types here.
            get { return 16; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        #endregion

        /// <summary>
        /// Returns one constant for every instance, which keeps it consistent with Equals whatever
        /// the PIN or count holds.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// A null argument gives false. An exact PinCode must match on both the PIN string and the
        /// tries count, and any other type goes to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == typeof(PinCode))
            {
                PinCode other = (PinCode)obj;
                if (this.pinCodeValue.Equals(other.pinCodeValue) && this.pinTriesLeft.Equals(other.pinTriesLeft)) { return true; }
                else { return false; }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(PinCode a, PinCode b)
        {
            // Ensure that if a is null and b is not null, that we return false.
            if (Object.ReferenceEquals(a, null))
            {
                if (!Object.ReferenceEquals(b, null))
                {
                    return false;
                }
            }

            if (!Object.ReferenceEquals(a, null))
            {
                return a.Equals(b);
            }
            else
            {
                // Both operands are null, which counts as equal.
                return true;
            }
        }

        public static bool operator !=(PinCode a, PinCode b)
        {
            return !(a == b);
        }

        #region BinarySerialisation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // PIN string first, then the tries byte; ParseBinaryStream reads them in this
                // order.
                this.pinCodeValue.ToBinaryStream(writer);
                this.pinTriesLeft.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, leaving Parsed as it was.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out pinCodeValue);
                Globals.UnPack(reader, out pinTriesLeft);
                // Reached only after both the string and the count have been read.
                Parsed = ParsedStatus.Complete;
                return;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing so the instance records the unsuccessful read
                // even if the caller catches it.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

    }
}
