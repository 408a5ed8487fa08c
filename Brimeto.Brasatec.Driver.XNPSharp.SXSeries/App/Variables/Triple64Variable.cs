/*
 * Groups three TD64 fields into one device variable that serializes them back to back.
 * ToBinaryStream writes First, Second and Third in that order, and ParseBinaryStream reads them in
 * the same order, so the two methods must change together. Equality compares the fields in turn
 * and stops at the first difference, and the operators check for null before calling Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables

{
    [VariableAttribute]
    internal class Triple64Variable : VariableType
    {
        #region Variable Const
        private TD64 s_First;
        private TD64 s_Second;
        private TD64 s_Third;
        public const ushort VariableNumber = 5635;
        #endregion

        #region Contructors and Destructor
        /// <summary>
        /// Gives each field its own new TD64, so no field of a default-built instance starts null.
        /// </summary>
        public Triple64Variable()
            : base()
        { 
                this.s_First = new TD64();
                this.s_Second = new TD64();
                this.s_Third = new TD64();
        }
        /// <summary>
        /// Stores the arguments by position with no null check, so a null argument makes
        /// ToBinaryStream throw when it reaches that field.
        /// </summary>
        public Triple64Variable(TD64 param0, TD64 param1, TD64 param2)
            : base()
        { 
            s_First = param0;
            s_Second = param1;
            s_Third = param2;
        }
        #endregion

        #region Variable properties
        public TD64 First
        {
            get
            {
                return s_First;
            }
            set
            {
                s_First = value;
            }
        }

        public TD64 Second
        {
            get
            {
                return s_Second;
            }
            set
            {
                s_Second = value;
            }
        }

        public TD64 Third
        {
            get
            {
                return s_Third;
            }
            set
            {
                s_Third = value;
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return Triple64Variable.VariableNumber;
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
            // Only an exact Triple64Variable is compared field by field. Derived and unrelated
            // types fall back to VariableType.Equals.
            if (obj.GetType() != typeof(Triple64Variable))
                return base.Equals(obj);
            // Compares with object.Equals, which counts two nulls as equal and a null against a
            // non-null as different before TD64's Equals is used.
            Triple64Variable other = (Triple64Variable)obj;
            if (!object.Equals(s_First, other.s_First))
                return false;
            if (!object.Equals(s_Second, other.s_Second))
                return false;
            if (!object.Equals(s_Third, other.s_Third))
                return false;
            return true;
        }


        public static bool operator ==(Triple64Variable a, Triple64Variable b)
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
        public static bool operator !=(Triple64Variable a, Triple64Variable b)
        {
            return !(a == b);
        }
        #endregion

        #region Serialization Methods
        /// <summary>
        /// This order defines the stream layout that ParseBinaryStream expects. Writing Third
        /// before Second would swap those two values on the next read.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.s_First.ToBinaryStream(writer);
                this.s_Second.ToBinaryStream(writer);
                this.s_Third.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parsed becomes OK only after all three reads return. If the second read throws, s_First
        /// already holds its new value, Parsed is set to ERROR, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TD64>(reader, out s_First);
                Globals.UnPack<TD64>(reader, out s_Second);
                Globals.UnPack<TD64>(reader, out s_Third);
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
