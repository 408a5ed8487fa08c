/*
 * Holds one array of mounted-hardware entries as a typed variable with a fixed id, category 2 and
 * interface byte 255. The array is the only field written by ToBinaryStream and read by
 * ParseBinaryStream, so its own serialised form is the whole payload. A default instance holds an
 * empty array. Equality rests entirely on the array's own Equals.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class MountedHws : VariableType
    {
        // Properties
        public MountedHw[] Hardwares
        {
            get { return hardwares; }
            set { hardwares = value; }
        }

        // Members
        public const ushort VariableId = 65299;
        /// <summary>
        /// Stored as a TArray while the Hardwares property exposes a plain array.
        /// </summary>
        private TArray<MountedHw> hardwares;

        // Constructor
        public MountedHws()
        {
            // Starts empty, so a default instance serialises as an empty array.
            this.hardwares = new TArray<MountedHw>();
        }

        public MountedHws(TArray<MountedHw> hardwares)
        {
            this.hardwares = hardwares;
        }

        #region BinarySerialisation


        // VariableType Inherited Properties
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        public override ushort Category
        {
            get { return 2; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        #endregion

        /// <summary>
        /// Returns one constant for every instance, which keeps it consistent with Equals however
        /// many entries the array holds.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// A null argument gives false, an exact MountedHws compares its arrays, and any other type
        /// falls to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == typeof(MountedHws))
            {
                MountedHws other = (MountedHws)obj;
                if (this.hardwares.Equals(other.hardwares)) { return true; }
                else { return false; }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(MountedHws a, MountedHws b)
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
                // Both operands are null, which counts as equal; a non-null a defers to Equals.
                return true;
            }
        }

        public static bool operator !=(MountedHws a, MountedHws b)
        {
            // Always the negation of ==, so the two operators cannot disagree.
            return !(a == b);
        }

        #region BinarySerialisation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array is the entire serialised payload of this variable.
                this.hardwares.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception; no Parsed status is set when writing.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out hardwares);
                // Set only after the array has been read without an exception.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing so the instance records the unsuccessful read.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

        #region ISCI Protocol Mapping

        #endregion
    }
}
