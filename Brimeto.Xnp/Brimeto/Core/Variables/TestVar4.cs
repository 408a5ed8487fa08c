/*
 * Defines a variable type, id 6404 in category 32 on interface 25, that holds a single TArray of
 * TU32 values. Callers see it as a plain TU32 array through the Value property, which converts to
 * and from TArray with explicit casts. Serialization writes and reads that one array, and equality
 * compares the arrays with TArray's Equals.
 */
using System;
using System.IO;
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
    //    <summary> Description of TestVar4 </summary>
    [Types.Variable]
    internal class TestVar4
    : VariableType
    {
        //        <summary> Variable ID </summary>
        public const ushort VariableId = 6404;

        /// <summary>
        /// Initialized inline, so the parameterless constructor leaves a ready TArray. The other
        /// constructor runs this initializer first and then replaces the array with its argument.
        /// </summary>
        private TArray<TU32> value = new TArray<TU32>();

        public TestVar4()
        {
        }

        public TestVar4(TArray<TU32> value)
        {
            this.value = value;
        }

        /// <summary>
        /// Both accessors go through conversion operators on TArray&lt;TU32&gt;. The getter returns
        /// a TU32[], and the setter wraps the given array back into a TArray.
        /// </summary>
        public TU32[] Value
        {
            get
            {
                return (TU32[]) value;
            }
            set
            {
                this.value = (TArray<TU32>) value;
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
        /// A constant hash keeps equal instances hashing alike, no matter what the array holds.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact TestVar4 is compared by content. Anything else, including a derived
            // type, goes to base.Equals.
            if (obj.GetType() == typeof (TestVar4))
            {
                var a = (TestVar4) obj;
                if (!value.Equals(a.value))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(TestVar4 a, TestVar4 b)
        {
            if (((object) a == null) || ((object) b == null))
            {
                return (object) a == (object) b;
            }
            return a.Equals(b);
        }

        public static bool operator !=(TestVar4 a, TestVar4 b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                value.ToBinaryStream(writer);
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
                // Replaces the array with the unpacked one. If this throws, Parsed becomes Failed
                // and the exception propagates.
                Globals.UnPack(reader, out value);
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
