/*
 * Holds an enabled flag and an array of strings as a typed variable with a fixed id, category and
 * interface byte. The flag is serialised before the array, and ParseBinaryStream must read them in
 * that same order. A default instance is disabled and holds an empty array. Two instances compare
 * equal only when both the flag and the array compare equal.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class ConfigurationKeys : VariableType
    {
        // Properties
        public TBool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public TStringA[] KeyArray
        {
            get { return keyArray; }
            set { keyArray = value; }
        }

        // Members
        public const ushort VariableId = 65302;
        private TBool enabled;
        /// <summary>
        /// Stored as a TArray even though the KeyArray property exposes a plain array.
        /// </summary>
        private TArray<TStringA> keyArray;

        // Constructor
        public ConfigurationKeys()
        {
            // Defaults to disabled with no keys, so a freshly built instance serialises as a false
            // flag followed by an empty array.
            this.enabled = new TBool(false);
            this.keyArray = new TArray<TStringA>();
        }

        public ConfigurationKeys(TBool enabled, TArray<TStringA> keyArray)
        {
            this.enabled = enabled;
            this.keyArray = keyArray;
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
        /// Returns one constant for all instances, which stays consistent with Equals whatever the
        /// flag and keys hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// A null argument gives false. An exact ConfigurationKeys is compared on the flag and the
        /// array, using the array type's own Equals. Any other type falls through to the base
        /// comparison.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == typeof(ConfigurationKeys))
            {
                ConfigurationKeys other = (ConfigurationKeys)obj;
                if (this.enabled.Equals(other.enabled) && this.keyArray.Equals(other.keyArray)) { return true; }
                else { return false; }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ConfigurationKeys a, ConfigurationKeys b)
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
                // Both operands are null, which counts as equal; a non-null a defers to Equals,
                // which rejects a null b.
                return true;
            }
        }

        public static bool operator !=(ConfigurationKeys a, ConfigurationKeys b)
        {
            return !(a == b);
        }

        #region BinarySerialisation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The flag is written before the array; reversing this order breaks
                // ParseBinaryStream.
                this.enabled.ToBinaryStream(writer);
                this.keyArray.ToBinaryStream(writer);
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
                // Reads the flag first to match the write order; the array follows in the next
                // call.
                Globals.UnPack(reader, out enabled);
                Globals.UnPack(reader, out keyArray);
                // Set only once both fields have been read; an exception instead marks the
                // instance Failed and is rethrown.
                Parsed = ParsedStatus.Complete;
                return;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

    }
}
