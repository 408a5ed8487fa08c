/*
 * Holds one signed 16-bit value (TS16) as a device variable, reported under category 2, while the
 * other variable classes alongside it use category 1. The value is written and read as a single
 * field, and Parsed records whether the last read succeeded. Equality compares the stored values,
 * and the operators check for null before calling Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [VariableAttribute]
    internal class Int16Variable : Brimeto.Types.Devices.VariableType
    {
        #region Variable Const
        private TS16 s_Value;
        public const ushort VariableNumber = 5638;
        #endregion

        #region Constructors and Destructor
        public Int16Variable()
            : base()
        {
            // A new instance holds zero until a value is assigned or parsed.
            this.s_Value = new TS16(0);
        }
        /// <summary>
        /// Stores the argument with no null check, so a null value makes ToBinaryStream throw.
        /// </summary>
        public Int16Variable(TS16 param0)
            : base()
        {
            s_Value = param0;
        }
        #endregion 

        #region Public Properties
        public TS16 Value
        {
            get { return s_Value; }
            set { s_Value = value;}
        }
        
        public override ushort Variable_Id
        {
            get { return Int16Variable.VariableNumber; }
        }

        public override ushort Category
        {
            get { return 2; }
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
        /// The hash is constant, so instances that Equals calls equal always share a hash code.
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
            // Only an exact Int16Variable is compared by value. Any other type, derived ones
            // included, is judged by VariableType.Equals.
            if (obj.GetType() != typeof(Int16Variable))
                return base.Equals(obj);
            if (!object.Equals(s_Value, ((Int16Variable)obj).s_Value))
                return false;
            return true;
        }


        public static bool operator ==(Int16Variable a, Int16Variable b)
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
        public static bool operator !=(Int16Variable a, Int16Variable b)
        {
            return !(a == b);
        }
        #endregion

        #region Serialization Methods
        /// <summary>
        /// Writes only the value, so the bytes produced are exactly what TS16 emits. Exceptions
        /// pass through unchanged.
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
        /// Parsed becomes OK only after UnPack returns. On any exception it is set to ERROR first
        /// and the exception is then rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TS16>(reader, out s_Value);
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
