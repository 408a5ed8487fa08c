/*
 * Holds one unsigned 16-bit value (TU16) as a device variable under category 1, serialized as that
 * single field. Each read records its outcome in Parsed. Equality compares the stored values, and
 * the operators check for null before calling Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables

{
    [VariableAttribute]
    internal class UInt16Variable : VariableType
    {
        #region Variable Const
        private TU16 s_Value;
        public const ushort VariableNumber = 5634;
        #endregion

        #region Contructors and Destructor
        public UInt16Variable()
            : base()
        { 
                // A new instance starts at 170, not zero. Until a value is set or parsed, Value
                // reads 170, and that is also what ToBinaryStream writes.
                this.s_Value = new TU16(170);
        }
        /// <summary>
        /// Stores the argument with no null check, so a null value makes ToBinaryStream throw.
        /// </summary>
        public UInt16Variable(TU16 param0)
            : base()
        { 
            s_Value = param0;
        }
        #endregion

        #region Variable properties
        public TU16 Value
        {
            get
            {
                return s_Value;
            }
            set
            {
                s_Value = value;
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return UInt16Variable.VariableNumber;
            }
        }
        public override ushort Category
        {
            get
            {
                return 1;
            }
        }
         public override byte Func_InterfaceId
         {
             get
             {
                 return 22;
             }
         }
        #endregion

        #region Public Methods
        /// <summary>
        /// The hash is constant, so instances that Equals reports as equal always share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            return hash;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // The exact type check sends derived and unrelated types to VariableType.Equals
            // instead of comparing values.
            if (obj.GetType() != typeof(UInt16Variable))
                return base.Equals(obj);
            if (!object.Equals(s_Value, ((UInt16Variable)obj).s_Value))
                return false;
            return true;
        }


        public static bool operator ==(UInt16Variable a, UInt16Variable b)
        {
            // If both are null, or both are same instance, return true.
            if (Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }
        public static bool operator !=(UInt16Variable a, UInt16Variable b)
        {
            return !(a == b);
        }
        #endregion

        #region Serialization Methods
        /// <summary>
        /// Writes only the value, using whatever encoding TU16 produces. Exceptions pass through
        /// unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.s_Value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parsed becomes OK only after UnPack returns. If UnPack throws, Parsed is set to ERROR
        /// and the exception is rethrown to the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU16>(reader, out s_Value);
                this.Parsed = ParsedStatus.OK;
                
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
        #endregion
    }
}
