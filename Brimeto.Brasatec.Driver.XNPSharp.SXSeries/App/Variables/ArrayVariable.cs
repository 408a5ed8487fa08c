/*
 * Wraps an array of MotionStatusValue entries as a device variable with a fixed id, category and
 * interface number, so it can be written to and read from a binary stream. ToBinaryStream hands
 * the work to the array's own writer. ParseBinaryStream replaces the array through Globals.UnPack
 * and records the outcome in Parsed. Equality compares the wrapped arrays, and the == and !=
 * operators check for null before calling Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables

{
    [VariableAttribute]
    internal class ArrayVariable : VariableType
    {
        #region Variable Const
        /// <summary>
        /// Backing store for Items. The default constructor gives it a new TArray, but the other
        /// constructor stores its argument with no null check, and a null here makes ToBinaryStream
        /// throw.
        /// </summary>
        private TArray<MotionStatusValue> s_Items;
        public const ushort VariableNumber = 5636;
        #endregion

        #region Contructors and Destructor
        public ArrayVariable()
            : base()
        { 
                this.s_Items = new TArray<MotionStatusValue>();
        }
        public ArrayVariable(TArray<MotionStatusValue> param0)
            : base()
        { 
            s_Items = param0;
        }
        #endregion

        #region Variable properties
        /// <summary>
        /// Converts between the wrapped TArray and a plain array in both directions through casts
        /// defined by TArray, so the getter and setter always work on s_Items.
        /// </summary>
        public MotionStatusValue[] Items
        {
            get
            {
                return (MotionStatusValue[])s_Items;
            }
            set
            {
                s_Items = (TArray<MotionStatusValue>)value;
            }
        }
        
        /// <summary>
        /// Returns VariableNumber, so the constant and the instance property always report the same
        /// id.
        /// </summary>
        public override ushort Variable_Id
        {
            get
            {
                return ArrayVariable.VariableNumber;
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
        /// Returns the same value for every instance, so any two instances that Equals reports as
        /// equal also share a hash code.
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
            // The exact type check sends any other type to VariableType.Equals, including a class
            // derived from this one, instead of comparing arrays.
            if (obj.GetType() != typeof(ArrayVariable))
                return base.Equals(obj);
            if (!object.Equals(s_Items, ((ArrayVariable)obj).s_Items))
                return false;
            return true;
        }


        public static bool operator ==(ArrayVariable a, ArrayVariable b)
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
        public static bool operator !=(ArrayVariable a, ArrayVariable b)
        {
            return !(a == b);
        }
        #endregion

        #region Serialization Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.s_Items.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Marks Parsed OK only after UnPack returns. If UnPack throws, Parsed becomes ERROR and
        /// the same exception reaches the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TArray<MotionStatusValue>>(reader, out s_Items);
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
