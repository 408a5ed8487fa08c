/*
 * Holds two arrays, a list of radio LED patterns and a sequence of LED cycle duties, as one typed
 * variable with a fixed id, category 2 and interface byte 255. ToBinaryStream writes the pattern
 * array and then the duty sequence. ParseBinaryStream reads them back in that order, so both
 * methods must keep the same field order. A default instance holds two empty arrays. Two instances
 * are equal only when both arrays compare equal under the array type's own Equals.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class LedControllerDataRadio : VariableType
    {
        // Properties
        public RadioLedPattern[] RadioLedPatterns
        {
            get { return radioLedPatterns; }
            set { radioLedPatterns = value; }
        }

        public LedCycleDuty[] SwitchingRadioPattern
        {
            get { return switchingRadioPattern; }
            set { switchingRadioPattern = value; }
        }

        // Members
        public const ushort VariableId = 65300;
        /// <summary>
        /// Stored as TArray wrappers while the public properties expose plain arrays.
        /// </summary>
        private TArray<RadioLedPattern> radioLedPatterns;
        private TArray<LedCycleDuty> switchingRadioPattern;

        // Constructor
        public LedControllerDataRadio()
        {
            // Both arrays start empty, so a default instance serialises as two empty arrays.
            this.radioLedPatterns = new TArray<RadioLedPattern>();
            this.switchingRadioPattern = new TArray<LedCycleDuty>();
        }

        public LedControllerDataRadio(TArray<RadioLedPattern> radioLedPatterns, TArray<LedCycleDuty> switchingRadioPattern)
        {
            this.radioLedPatterns = radioLedPatterns;
            this.switchingRadioPattern = switchingRadioPattern;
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
        /// the array contents differ.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// A null argument gives false. An exact LedControllerDataRadio is compared array by array,
        /// and any other type is handed to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == typeof(LedControllerDataRadio))
            {
                LedControllerDataRadio other = (LedControllerDataRadio)obj;
                if (this.radioLedPatterns.Equals(other.radioLedPatterns) && this.switchingRadioPattern.Equals(other.switchingRadioPattern)) { return true; }
                else { return false; }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(LedControllerDataRadio a, LedControllerDataRadio b)
        {
            // Ensure that if a is null and b is not null, that we return false.
            if (Object.ReferenceEquals(a, null))
            {
                if (!Object.ReferenceEquals(b, null))
                {
                    return false;
                }
            }

            // Either a is non-null and Equals decides, returning false for a null b, or both are
            // null and the result is true.
            if (!Object.ReferenceEquals(a, null))
            {
                return a.Equals(b);
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(LedControllerDataRadio a, LedControllerDataRadio b)
        {
            // Always the negation of ==.
            return !(a == b);
        }

        #region BinarySerialisation

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Pattern array first, then the duty sequence; ParseBinaryStream relies on this
                // order.
                this.radioLedPatterns.ToBinaryStream(writer);
                this.switchingRadioPattern.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged, leaving the Parsed status alone on the write path.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the pattern array first to mirror the write order.
                Globals.UnPack(reader, out radioLedPatterns);
                Globals.UnPack(reader, out switchingRadioPattern);
                // Reached only after both arrays have been read without an exception.
                Parsed = ParsedStatus.Complete;
                return;
            }
            catch (Exception)
            {
                // Marked Failed before the exception is rethrown, so the instance records the
                // unsuccessful read.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

    }
}
