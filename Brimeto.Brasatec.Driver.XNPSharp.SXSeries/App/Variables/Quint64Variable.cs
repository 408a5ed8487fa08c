/*
 * Groups five TD64 fields into one device variable that serializes them back to back.
 * ToBinaryStream writes First through Fifth in that order, and ParseBinaryStream reads them in the
 * same order. The two must stay in step, or every field after a mismatch is shifted. Equality
 * checks the fields one by one and stops at the first difference, and the operators check for null
 * before calling Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables

{
    [VariableAttribute]
    internal class Quint64Variable : VariableType
    {
        #region Variable Const
        private TD64 s_First;
        private TD64 s_Second;
        private TD64 s_Third;
        private TD64 s_Fourth;
        private TD64 s_Fifth;
        public const ushort VariableNumber = 5637;
        #endregion

        #region Contructors and Destructor
        /// <summary>
        /// Gives every field its own new TD64, so no field of a default-built instance is null when
        /// it is written.
        /// </summary>
        public Quint64Variable()
            : base()
        { 
                this.s_First = new TD64();
                this.s_Second = new TD64();
                this.s_Third = new TD64();
                this.s_Fourth = new TD64();
                this.s_Fifth = new TD64();
        }
        /// <summary>
        /// Stores the arguments by position with no null check. A null argument makes the matching
        /// ToBinaryStream call throw after the earlier fields have already been written.
        /// </summary>
        public Quint64Variable(TD64 param0, TD64 param1, TD64 param2, TD64 param3, TD64 param4)
            : base()
        { 
            s_First = param0;
            s_Second = param1;
            s_Third = param2;
            s_Fourth = param3;
            s_Fifth = param4;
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

        public TD64 Fourth
        {
            get
            {
                return s_Fourth;
            }
            set
            {
                s_Fourth = value;
            }
        }

        public TD64 Fifth
        {
            get
            {
                return s_Fifth;
            }
            set
            {
                s_Fifth = value;
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return Quint64Variable.VariableNumber;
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
            // The exact type check means a derived class, or any other type, is judged by
            // VariableType.Equals rather than field by field.
            if (obj.GetType() != typeof(Quint64Variable))
                return base.Equals(obj);
            // object.Equals treats two null fields as equal and a null against a non-null as
            // different. Only when both fields are non-null does it call TD64's own Equals.
            Quint64Variable other = (Quint64Variable)obj;
            if (!object.Equals(s_First, other.s_First))
                return false;
            if (!object.Equals(s_Second, other.s_Second))
                return false;
            if (!object.Equals(s_Third, other.s_Third))
                return false;
            if (!object.Equals(s_Fourth, other.s_Fourth))
                return false;
            if (!object.Equals(s_Fifth, other.s_Fifth))
                return false;
            return true;
        }


        public static bool operator ==(Quint64Variable a, Quint64Variable b)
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
        public static bool operator !=(Quint64Variable a, Quint64Variable b)
        {
            return !(a == b);
        }
        #endregion

        #region Serialization Methods
        /// <summary>
        /// This write order is the stream layout. For example, swapping the Second and Third lines
        /// would make a reader put the second written value into s_Third.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.s_First.ToBinaryStream(writer);
                this.s_Second.ToBinaryStream(writer);
                this.s_Third.ToBinaryStream(writer);
                this.s_Fourth.ToBinaryStream(writer);
                this.s_Fifth.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads in the order ToBinaryStream writes. Parsed becomes OK only after all five reads
        /// return. If, say, the third read throws, s_First and s_Second already hold the new
        /// values, Parsed is set to ERROR, and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TD64>(reader, out s_First);
                Globals.UnPack<TD64>(reader, out s_Second);
                Globals.UnPack<TD64>(reader, out s_Third);
                Globals.UnPack<TD64>(reader, out s_Fourth);
                Globals.UnPack<TD64>(reader, out s_Fifth);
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
