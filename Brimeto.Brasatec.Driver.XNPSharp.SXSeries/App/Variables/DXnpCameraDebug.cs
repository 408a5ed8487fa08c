using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	/// <summary>
	/// Variable holding a pair of TD64 values.
	/// </summary>
	[Variable()]
	internal class Td64PairVariable: VariableType
	{
		/// <summary>
		/// First value.
		/// </summary>
		TD64 m_fx;

		/// <summary>
		/// Second value.
		/// </summary>
		TD64 m_fy;

		/// <summary>
		/// The Variable Id
		/// </summary>
		public const UInt16 TypeId = 0x1607;

		/// <summary>
		/// Both values start at zero, so a freshly built instance serializes as two zero doubles
		/// until the caller sets them.
		/// </summary>
		public Td64PairVariable()
		{
			m_fx = new TD64(0.0);
			m_fy = new TD64(0.0);
		}

		/// <summary>
		/// Constructor with required values
		/// </summary>
		public Td64PairVariable(TD64 fx, TD64 fy)
		{
			this.m_fx = fx;
			this.m_fy = fy;
		}

		/// <summary>
		/// First value.
		/// </summary>
		public TD64 First
		{
			get { return m_fx; }
			set { this.m_fx = value; }
		}

		/// <summary>
		/// Second value.
		/// </summary>
		public TD64 Second
		{
			get { return m_fy; }
			set { this.m_fy = value; }
		}

		/// <summary>
		/// Gets the Variable Id for this class.
		/// </summary>
		public override UInt16 Variable_Id
		{
			// Matches TypeId above; the two must stay equal or lookups by the constant and by the
			// instance disagree.
			get { return 0x1607; }
		}

		/// <summary>
		/// Gets the category of this variable.
		/// </summary>
		public override UInt16 Category
		{
			get { return 8; }
		}

		/// <summary>
		/// Gets the interface function ServoFocus of this variable.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 22; }
		}
		/// <summary>
		/// Every instance hashes alike, so hashed collections still work with the mutable,
		/// value-based Equals but degrade to linear search.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Equality comparison method
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// An object of another type, including a subclass, falls back to the base comparison
			// instead of being compared field by field.
			if (!(obj.GetType() == typeof(Td64PairVariable)))
				return base.Equals(obj);
			Td64PairVariable casted_obj = (Td64PairVariable)obj;
			if (!this.m_fx.Equals(casted_obj.m_fx))
				return false;
			if (!this.m_fy.Equals(casted_obj.m_fy))
				return false;
			return true;
		}

		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator == (Td64PairVariable a, Td64PairVariable b)
		{
			// If a is null, then return true if b is null, otherwise return false
			if((object)a == null) 
				return (object)b == null;
			// Only a is checked for null here; a non-null a with a null b reaches Equals, which
			// returns false.
			return a.Equals(b);
		}

		/// <summary>
		/// Non-equality operator
		/// </summary>
		public static bool operator != (Td64PairVariable a, Td64PairVariable b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Writes First then Second; ParseBinaryStream reads in the same order, so the two must
		/// change together.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// TD64 First
				this.m_fx.ToBinaryStream(writer);

				// TD64 Second
				this.m_fy.ToBinaryStream(writer);

			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count argument is not consulted; exactly two TD64 values are read whatever the count
		/// says.
		/// </summary>
		public override void ParseBinaryStream (
			BinaryReader reader, int count)
		{
			try
			{
				// TD64 First
				Globals.UnPack(reader, out this.m_fx);

				// TD64 Second
				Globals.UnPack(reader, out this.m_fy);

				// Parsed becomes good only after both values are read; a failure on the second
				// leaves the first already overwritten.
				this.Parsed = ParsedStatus.ParsedGood;
			}
			catch (Exception)
			{
				// The status is marked bad before rethrowing, so the caller sees both the
				// exception and a flagged instance.
				this.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}
	}

	/// <summary>
	/// Variable holding a mode and four TU8 values.
	/// </summary>
	[Variable()]
	internal class Tu8QuadVariable: VariableType
	{
		/// <summary>
		/// Current mode
		/// </summary>
		VariableMode m_mode;

		/// <summary>
		/// These four TU8 fields follow the mode on the wire in declaration order.
		/// </summary>
		TU8 m_primary;

		TU8 m_secondary;

		TU8 m_tertiary;

		TU8 m_quaternary;

		/// <summary>
		/// The Variable Id
		/// </summary>
		public const UInt16 TypeId = 0x1608;

		/// <summary>
		/// Defaults are focus on infinity with the first three bytes at zero and the fourth at 15.
		/// </summary>
		public Tu8QuadVariable()
		{
			m_mode = VariableMode.FocusOnInfinity;
			m_primary = new TU8((byte)0);
			m_secondary = new TU8((byte)0);
			m_tertiary = new TU8((byte)0);
			m_quaternary = new TU8((byte)15);
		}

		/// <summary>
		/// Constructor with required values
		/// </summary>
		public Tu8QuadVariable(VariableMode mode, TU8 primary, TU8 secondary, TU8 tertiary, TU8 quaternary)
		{
			this.m_mode = mode;
			this.m_primary = primary;
			this.m_secondary = secondary;
			this.m_tertiary = tertiary;
			this.m_quaternary = quaternary;
		}

		/// <summary>
		/// Current mode
		/// </summary>
		public VariableMode Mode
		{
			get { return m_mode; }
			set { this.m_mode = value; }
		}

		public TU8 Primary
		{
			get { return m_primary; }
			set { this.m_primary = value; }
		}

		public TU8 Secondary
		{
			get { return m_secondary; }
			set { this.m_secondary = value; }
		}

		public TU8 Tertiary
		{
			get { return m_tertiary; }
			set { this.m_tertiary = value; }
		}

		public TU8 Quaternary
		{
			get { return m_quaternary; }
			set { this.m_quaternary = value; }
		}

		/// <summary>
		/// Gets the Variable Id for this class.
		/// </summary>
		public override UInt16 Variable_Id
		{
			// Matches TypeId above; keep the two in step.
			get { return 0x1608; }
		}

		/// <summary>
		/// Gets the category of this variable.
		/// </summary>
		public override UInt16 Category
		{
			get { return 2; }
		}

		/// <summary>
		/// Gets the interface function ServoFocus of this variable.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 22; }
		}
		/// <summary>
		/// A constant hash keeps equal instances in one bucket, since Equals compares mutable
		/// fields.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Equality comparison method
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (!(obj.GetType() == typeof(Tu8QuadVariable)))
				return base.Equals(obj);
			Tu8QuadVariable casted_obj = (Tu8QuadVariable)obj;
			if (!this.m_mode.Equals(casted_obj.m_mode))
				return false;
			if (!this.m_primary.Equals(casted_obj.m_primary))
				return false;
			if (!this.m_secondary.Equals(casted_obj.m_secondary))
				return false;
			if (!this.m_tertiary.Equals(casted_obj.m_tertiary))
				return false;
			if (!this.m_quaternary.Equals(casted_obj.m_quaternary))
				return false;
			return true;
		}

		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator == (Tu8QuadVariable a, Tu8QuadVariable b)
		{
			// If a is null, then return true if b is null, otherwise return false
			if((object)a == null) 
				return (object)b == null;
			return a.Equals(b);
		}

		/// <summary>
		/// Non-equality operator
		/// </summary>
		public static bool operator != (Tu8QuadVariable a, Tu8QuadVariable b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Reads the mode enum first, then the four bytes in field order; count is ignored.
		/// </summary>
		public override void ParseBinaryStream (
			BinaryReader reader, int count)
		{
			try
			{
				// Parse this.m_mode
				this.m_mode = (VariableMode)CalrivoSerializeRoot.ReadEnum<VariableMode>(reader);

				Globals.UnPack(reader, out this.m_primary);
				Globals.UnPack(reader, out this.m_secondary);
				Globals.UnPack(reader, out this.m_tertiary);
				Globals.UnPack(reader, out this.m_quaternary);

				// Only reached when the mode and all four bytes were read without an exception.
				this.Parsed = ParsedStatus.ParsedGood;
			}
			catch (Exception)
			{
				// Fields read before the failure keep their new values while the status is flagged
				// bad.
				this.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}
	}

	/// <summary>
	/// Variable holding a single TD32 value.
	/// </summary>
	[Variable()]
	internal class Td32Variable: VariableType
	{
		/// <summary>
		/// Current value
		/// </summary>
		TD32 m_value;

		/// <summary>
		/// The Variable Id
		/// </summary>
		public const UInt16 TypeId = 0x1609;

		/// <summary>
		/// The default value is 1.0, not zero.
		/// </summary>
		public Td32Variable()
		{
			m_value = new TD32(1.0f);
		}

		/// <summary>
		/// Constructor with required values
		/// </summary>
		public Td32Variable(TD32 value)
		{
			this.m_value = value;
		}

		/// <summary>
		/// Current value
		/// </summary>
		public TD32 Value
		{
			get { return m_value; }
			set { this.m_value = value; }
		}

		/// <summary>
		/// Gets the Variable Id for this class.
		/// </summary>
		public override UInt16 Variable_Id
		{
			// Matches TypeId above; keep the two in step.
			get { return 0x1609; }
		}

		/// <summary>
		/// Gets the category of this variable.
		/// </summary>
		public override UInt16 Category
		{
			get { return 2; }
		}

		/// <summary>
		/// Gets the interface function ServoFocus of this variable.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 22; }
		}
		/// <summary>
		/// Constant hash, consistent with the field-based Equals on a mutable value.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Equality comparison method
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (!(obj.GetType() == typeof(Td32Variable)))
				return base.Equals(obj);
			Td32Variable casted_obj = (Td32Variable)obj;
			if (!this.m_value.Equals(casted_obj.m_value))
				return false;
			return true;
		}

		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator == (Td32Variable a, Td32Variable b)
		{
			// If a is null, then return true if b is null, otherwise return false
			if((object)a == null) 
				return (object)b == null;
			return a.Equals(b);
		}

		/// <summary>
		/// Non-equality operator
		/// </summary>
		public static bool operator != (Td32Variable a, Td32Variable b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Writes only the single TD32; ParseBinaryStream must read exactly this layout.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// TD32 Value
				this.m_value.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads one TD32 and ignores count.
		/// </summary>
		public override void ParseBinaryStream (
			BinaryReader reader, int count)
		{
			try
			{
				// Parse this.m_value
				Globals.UnPack(reader, out this.m_value);

				this.Parsed = ParsedStatus.ParsedGood;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}
	}

	/// <summary>
	/// Variable holding a single state value.
	/// </summary>
	[Variable()]
	internal class EnumValueVariable: VariableType
	{
		/// <summary>
		/// Current state
		/// </summary>
		VariableState m_state;

		/// <summary>
		/// The Variable Id
		/// </summary>
		public const UInt16 TypeId = 0x160a;

		/// <summary>
		/// Defaults to VariableState.None until set or parsed.
		/// </summary>
		public EnumValueVariable()
		{
			m_state = VariableState.None;
		}

		/// <summary>
		/// Constructor with required values
		/// </summary>
		public EnumValueVariable(VariableState state)
		{
			this.m_state = state;
		}

		/// <summary>
		/// Current state
		/// </summary>
		public VariableState Mode
		{
			get { return m_state; }
			set { this.m_state = value; }
		}

		/// <summary>
		/// Gets the Variable Id for this class.
		/// </summary>
		public override UInt16 Variable_Id
		{
			// Matches TypeId above; keep the two in step.
			get { return 0x160a; }
		}

		/// <summary>
		/// Gets the category of this variable.
		/// </summary>
		public override UInt16 Category
		{
			get { return 2; }
		}

		/// <summary>
		/// Gets the interface function ServoFocus of this variable.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 22; }
		}
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Equality comparison method
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (!(obj.GetType() == typeof(EnumValueVariable)))
				return base.Equals(obj);
			EnumValueVariable casted_obj = (EnumValueVariable)obj;
			if (!this.m_state.Equals(casted_obj.m_state))
				return false;
			return true;
		}

		/// <summary>
		/// Equality operator
		/// </summary>
		public static bool operator == (EnumValueVariable a, EnumValueVariable b)
		{
			// If a is null, then return true if b is null, otherwise return false
			if((object)a == null) 
				return (object)b == null;
			return a.Equals(b);
		}

		/// <summary>
		/// Non-equality operator
		/// </summary>
		public static bool operator != (EnumValueVariable a, EnumValueVariable b)
		{
			return !(a == b);
		}

		/// <summary>
		/// The state goes through WriteEnum so that ReadEnum in ParseBinaryStream decodes the same
		/// encoding.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Write this.m_state
				CalrivoSerializeRoot.WriteEnum<VariableState>(this.m_state, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream (
			BinaryReader reader, int count)
		{
			try
			{
				// Parse this.m_state
				this.m_state = (VariableState)CalrivoSerializeRoot.ReadEnum<VariableState>(reader);

				// Set only after the enum was read without an exception.
				this.Parsed = ParsedStatus.ParsedGood;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.ParsedBad;
				throw;
			}
		}
	}
};
