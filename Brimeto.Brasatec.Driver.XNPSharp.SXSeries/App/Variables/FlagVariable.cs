/*
 * Wraps a single TBool flag as a variable with id 0x3201, category 0x4 and interface 50, and
 * serializes it as that flag alone. Equals and the overloaded == and != operators compare two
 * FlagVariable instances by the value of their flag. ParseBinaryStream replaces the flag from the
 * stream and records Success or Failed.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Tbl = Brimeto.Types;
using System.ComponentModel;
namespace App.Variables
{
    [Tbl.Variable]
    internal class FlagVariable : VariableType
    {
        TBool flag;
        public const ushort VariableId = 0x3201;        
        public FlagVariable()
        {
            // A default-constructed variable starts with the flag set to true, not false.
            this.flag = new TBool(true); 
        }
        public FlagVariable(TBool flag)
        {
            this.flag = flag; 
        }
        
        public TBool Flag
        {
            get { return this.flag; }
            set { this.flag = value; }            
        }
                
        public override ushort Variable_Id
        {
            get { return FlagVariable.VariableId; }
        }
        
        public override ushort Category
        {
            get { return 0x4; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 50; }
        }

		/// <summary>
		/// Every instance returns the same hash, so any two instances that Equals treats as equal
		/// also have equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Comparison uses the exact runtime type, so a subclass instance or an unrelated
			// object goes to base.Equals instead of the flag comparison.
			if (obj.GetType() != typeof(FlagVariable)) return base.Equals(obj);
			FlagVariable that = (FlagVariable)obj;

			// Equality depends only on the flag, compared through TBool's own Equals.
			if (!this.flag.Equals(that.flag)) return false;

			return true;
		}

		public static bool operator ==(FlagVariable a, FlagVariable b)
		{
			// The same reference, including both operands being null, is equal before any member
			// is read.
			if (object.ReferenceEquals(a, b))
			{
				return true;
			}

			// The casts to object make these reference comparisons with null, so this operator
			// does not call itself again.
			if ((object)a == null || (object)b == null)
			{
				return false;
			}

			return a.Equals(b);
		}

		public static bool operator !=(FlagVariable a, FlagVariable b)
		{
			return !(a == b);
		}

		

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The flag is the entire encoded body of the variable.
                this.flag.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TBool>(reader, out this.flag);                
                // Reached only after the flag has been unpacked without an exception.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
