/*
 * Defines a variable type, id 6403 in category 32 on interface 25, that bundles twelve typed
 * values. These are unsigned and signed integers of 8, 16 and 32 bits, a TD32 and a TD64, a blob,
 * a boolean, a string and a sync time. It serializes them as one record: ToBinaryStream writes
 * each field in declaration order, and ParseBinaryStream unpacks them in that same order, which
 * fixes the wire layout. Equality is value-based across all twelve fields, with == and != built on
 * Equals and a constant hash code that stays consistent with it.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Logging;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CalrivoDeviceSpecificClasses;
using Brimeto.Core.Variables;
using Brimeto.Core.XNP;
using Brimeto.Services;
using Brimeto.Types;
using Brimeto.Types.Api;
using Brimeto.Types.Devices;
using Brimeto.Types.DTM_Interfaces;
using Globals = Brimeto.Types.Globals;


namespace Brimeto.Core.Variables
{
    //    <summary> Description of TestVar3 </summary>
    [Types.Variable]
    internal class TestVar3
    : VariableType
    {
        //        <summary> Variable ID </summary>
        public const ushort VariableId = 6403;

        /// <summary>
        /// The field order here mirrors the order of the write and parse calls. Adding or moving a
        /// field means changing both methods at the same position.
        /// </summary>
        private TU8       valU8;
        private TU16      valU16;
        private TU32      valU32;
        private TS8       valS8;
        private TS16      valS16;
        private TS32      valS32;
        private TD32      valD32;
        private TD64      valD64;
        private TBlob     valBlob;
        private TBool     valBool;
        private TStringA  valString;
        private TSyncTime valSyncTime;

        /// <summary>
        /// Gives most fields fixed starting values, for example 8 in valU8, 16 in valU16, true in
        /// valBool and the string NaN in valString. valS8, valBlob and valSyncTime use their
        /// parameterless constructors instead.
        /// </summary>
        public TestVar3()
        {
            valU8 = new TU8(8);
            valU16 = new TU16(16);
            valU32 = new TU32(32);
            valS8 = new TS8();
            valS16 = new TS16(6);
            valS32 = new TS32(2);
            valD32 = new TD32(3232);
            valD64 = new TD64(6464);
            valBlob = new TBlob();
            valBool = new TBool(true);
            valString = new TStringA("NaN");
            valSyncTime = new TSyncTime();
        }

        /// <summary>
        /// Stores every argument without checks. Equals and ToBinaryStream call methods on each
        /// field, so all twelve must be non-null for those methods to work.
        /// </summary>
        public TestVar3(TU8 valU8, TU16 valU16, TU32 valU32, TS8 valS8,  TS16 valS16,      TS32 valS32,
                        TD32 valD32, TD64 valD64, TBlob valBlob, TBool valBool, TStringA valString,
                        TSyncTime valSyncTime)
        {
            this.valU8 = valU8;
            this.valU16 = valU16;
            this.valU32 = valU32;
            this.valS8 = valS8;
            this.valS16 = valS16;
            this.valS32 = valS32;
            this.valD32 = valD32;
            this.valD64 = valD64;
            this.valBlob = valBlob;
            this.valBool = valBool;
            this.valString = valString;
            this.valSyncTime = valSyncTime;
        }


        public TU8 ValU8
        {
            get
            {
                return valU8;
            }
            set
            {
                valU8 = value;
            }
        }

        public TU16 ValU16
        {
            get
            {
                return valU16;
            }
            set
            {
                valU16 = value;
            }
        }

        public TU32 ValU32
        {
            get
            {
                return valU32;
            }
            set
            {
                valU32 = value;
            }
        }

        public TS8 ValS8
        {
            get
            {
                return valS8;
            }
            set
            {
                valS8 = value;
            }
        }

        public TS16 ValS16
        {
            get
            {
                return valS16;
            }
            set
            {
                valS16 = value;
            }
        }

        public TS32 ValS32
        {
            get
            {
                return valS32;
            }
            set
            {
                valS32 = value;
            }
        }

        public TD32 ValD32
        {
            get
            {
                return valD32;
            }
            set
            {
                valD32 = value;
            }
        }

        public TD64 ValD64
        {
            get
            {
                return valD64;
            }
            set
            {
                valD64 = value;
            }
        }

        public TBlob ValBlob
        {
            get
            {
                return valBlob;
            }
            set
            {
                valBlob = value;
            }
        }

        public TBool ValBool
        {
            get
            {
                return valBool;
            }
            set
            {
                valBool = value;
            }
        }

        public TStringA ValString
        {
            get
            {
                return valString;
            }
            set
            {
                valString = value;
            }
        }

        public TSyncTime ValSyncTime
        {
            get
            {
                return valSyncTime;
            }
            set
            {
                valSyncTime = value;
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override ushort Category
        {
            get
            {
                return 32;
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 25;
            }
        }

        /// <summary>
        /// Every instance returns the same hash code, so instances that Equals treats as equal
        /// always hash alike, whatever their field values.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object whose runtime type is exactly TestVar3 gets the field-by-field
        /// comparison, and a derived type or any other object falls through to base.Equals. Each
        /// comparison calls Equals on this instance's field and passes the other instance's field
        /// as the argument, so this instance's fields must be non-null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof (TestVar3))
            {
                var a = (TestVar3) obj;
                // All twelve fields must match. The && chain stops at the first mismatch, so once
                // one field differs the later comparisons are skipped.
                if (
                    !(valU8.Equals(a.valU8) && valU16.Equals(a.valU16) && valU32.Equals(a.valU32) && valS8.Equals(a.valS8) && valS16.Equals(a.valS16) &&
                      valS32.Equals(a.valS32) && valD32.Equals(a.valD32) && valD64.Equals(a.valD64) && valBlob.Equals(a.valBlob) && valBool.Equals(a.valBool) &&
                      valString.Equals(a.valString) && valSyncTime.Equals(a.valSyncTime))
                    )
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The casts to object make the null checks compare references instead of calling this
        /// operator again. Two nulls compare equal, one null compares unequal, and otherwise Equals
        /// decides.
        /// </summary>
        public static bool operator ==(TestVar3 a, TestVar3 b)
        {
            if (((object) a == null) || ((object) b == null))
            {
                return (object) a == (object) b;
            }
            return a.Equals(b);
        }

        public static bool operator !=(TestVar3 a, TestVar3 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the fields from valU8 through valSyncTime, and ParseBinaryStream relies on
        /// exactly this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                valU8.ToBinaryStream(writer);
                valU16.ToBinaryStream(writer);
                valU32.ToBinaryStream(writer);
                valS8.ToBinaryStream(writer);
                valS16.ToBinaryStream(writer);
                valS32.ToBinaryStream(writer);
                valD32.ToBinaryStream(writer);
                valD64.ToBinaryStream(writer);
                valBlob.ToBinaryStream(writer);
                valBool.ToBinaryStream(writer);
                valString.ToBinaryStream(writer);
                valSyncTime.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Each UnPack replaces one field in turn. If the blob read throws, for example, valU8
        /// through valD64 already hold their new values, the fields after the blob keep their old
        /// ones, and Parsed is set to Failed before the rethrow.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out valU8);
                Globals.UnPack(reader, out valU16);
                Globals.UnPack(reader, out valU32);
                Globals.UnPack(reader, out valS8);
                Globals.UnPack(reader, out valS16);
                Globals.UnPack(reader, out valS32);
                Globals.UnPack(reader, out valD32);
                Globals.UnPack(reader, out valD64);
                Globals.UnPack(reader, out valBlob);
                Globals.UnPack(reader, out valBool);
                Globals.UnPack(reader, out valString);
                Globals.UnPack(reader, out valSyncTime);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
