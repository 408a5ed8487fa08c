/*
 * Defines six variable types that move TD64, TSyncTime or D64 values to and from a binary stream.
 * Each type also reports a fixed id, category 1 and interface id 14. Writing calls each field's
 * own ToBinaryStream in declaration order, and parsing reads the same fields back in that order
 * with Globals.UnPack, so both methods must list fields identically for a value to round-trip.
 * Parsing records its outcome in the inherited Parsed status. Equality compares fields only
 * between instances of exactly the same class and otherwise defers to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Contracts;


#pragma warning disable 1591 // xml-comments

namespace App.Variables
{
	/// <summary>
	/// Wraps a single TD64. Its parameterless constructor starts from a nonzero TD64 rather than
	/// the zero that ScalarVariable and SyncTimeVariable start from.
	/// </summary>
	[VariableAttribute]
	internal class Td64Variable : VariableType
	{
		public Td64Variable()
		{
			this.td64Value = new TD64(0.64577);
		}

		public Td64Variable(TD64 wb)
		{
			this.td64Value = wb;
		}

		public TD64 Td64Value
		{
			get
			{
				return this.td64Value;
			}
			set
			{
				this.td64Value = value;
			}
		}

		private TD64 td64Value;
		/// <summary>
		/// Variable_Id returns the same literal as this constant, so change both together or code
		/// matching on the constant will disagree with live instances.
		/// </summary>
		public const UInt16 Td64VariableId = 3585;
		public override UInt16 Variable_Id
		{
			get
			{
				return 3585;
			}
		}
		public override UInt16 Category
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
				return 14;
			}
		}

		/// <summary>
		/// A constant hash stays consistent with Equals even after the setters replace fields, at
		/// the cost of every instance sharing one hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Returns false for null. For any object whose runtime type is not exactly Td64Variable, a
		/// subclass included, the result comes from base.Equals and the TD64 is never compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != typeof(Td64Variable))
			{
				return base.Equals(obj);
			}
			Td64Variable _Value = (Td64Variable)obj;

			if (!td64Value.Equals(_Value.td64Value))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// The casts to object make these null tests reference checks instead of recursive calls to
		/// this operator. Two nulls are equal, and a null left operand against a non-null one is
		/// unequal. Otherwise Equals decides, and it returns false when only b is null.
		/// </summary>
		public static bool operator == (Td64Variable a, Td64Variable b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}
		public static bool operator !=(Td64Variable a, Td64Variable b)
		{
			return !(a == b);
		}


		/// <summary>
		/// Catches only to rethrow, so unlike parsing it leaves Parsed untouched when writing
		/// fails.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				{
					td64Value.ToBinaryStream(writer);


                }
            }
            catch (Exception)
            {
                throw;
            }
        }

		
		/// <summary>
		/// Reads one TD64 straight into the backing field, so a successful parse replaces whatever
		/// the constructor or setter stored.
		/// </summary>
		public override void ParseBinaryStream(
				BinaryReader reader,
				int count)
		{
			try
			{
				{
				Globals.UnPack<TD64>(reader, out this.td64Value);
}
				// Completed is set only after the read returns, so it always means the field holds
				// stream data.
				Parsed = ParsedStatus.Completed;
			}
			catch (Exception)
			{
				// Setting Error before rethrowing means a caller that catches the exception can
				// still see, through Parsed, that this instance did not finish parsing.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}


		
	}

	/// <summary>
	/// Holds eight D64ArrayBlock values that keep fixed positions: constructor arguments, the Head
	/// to Eighth properties, equality and parse order all run first to eighth.
	/// </summary>
	[VariableAttribute]
	internal class GroupVariable : VariableType
	{
		public GroupVariable()
		{
			this.head = new D64ArrayBlock();
			this.second = new D64ArrayBlock();
			this.third = new D64ArrayBlock();
			this.fourth = new D64ArrayBlock();
			this.fifth = new D64ArrayBlock();
			this.sixth = new D64ArrayBlock();
			this.seventh = new D64ArrayBlock();
			this.eighth = new D64ArrayBlock();
		}

		/// <summary>
		/// Arguments map by position, so wc becomes head, wd becomes second, and so on through wj
		/// as eighth.
		/// </summary>
		public GroupVariable(D64ArrayBlock wc, D64ArrayBlock wd, D64ArrayBlock we, D64ArrayBlock wf, D64ArrayBlock wg, D64ArrayBlock wh, D64ArrayBlock wi, D64ArrayBlock wj)
		{
			this.head = wc;
			this.second = wd;
			this.third = we;
			this.fourth = wf;
			this.fifth = wg;
			this.sixth = wh;
			this.seventh = wi;
			this.eighth = wj;
		}

		public D64ArrayBlock Head
		{
			get
			{
				return this.head;
			}
			set
			{
				this.head = value;
			}
		}

		public D64ArrayBlock Second
		{
			get
			{
				return this.second;
			}
			set
			{
				this.second = value;
			}
		}

		public D64ArrayBlock Third
		{
			get
			{
				return this.third;
			}
			set
			{
				this.third = value;
			}
		}

		public D64ArrayBlock Fourth
		{
			get
			{
				return this.fourth;
			}
			set
			{
				this.fourth = value;
			}
		}

		public D64ArrayBlock Fifth
		{
			get
			{
				return this.fifth;
			}
			set
			{
				this.fifth = value;
			}
		}

		public D64ArrayBlock Sixth
		{
			get
			{
				return this.sixth;
			}
			set
			{
				this.sixth = value;
			}
		}

		public D64ArrayBlock Seventh
		{
			get
			{
				return this.seventh;
			}
			set
			{
				this.seventh = value;
			}
		}

		public D64ArrayBlock Eighth
		{
			get
			{
				return this.eighth;
			}
			set
			{
				this.eighth = value;
			}
		}
		
		private D64ArrayBlock head;
		private D64ArrayBlock second;
		private D64ArrayBlock third;
		private D64ArrayBlock fourth;
		private D64ArrayBlock fifth;
		private D64ArrayBlock sixth;
		private D64ArrayBlock seventh;
		private D64ArrayBlock eighth;
		/// <summary>
		/// Ids in this file run 3585 to 3589 and then 3600, so the next number after an existing id
		/// cannot be assumed free.
		/// </summary>
		public const UInt16 GroupVariableId = 3586;
		public override UInt16 Variable_Id
		{
			get
			{
				return 3586;
			}
		}
		public override UInt16 Category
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
				return 14;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Compares the eight blocks in order and stops at the first mismatch, so a difference in
		/// head returns false without examining the other seven.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Same exact-type rule as Td64Variable: a subclass instance is handed to base.Equals,
			// not compared block by block.
			if (obj.GetType() != typeof(GroupVariable))
			{
				return base.Equals(obj);
			}
			GroupVariable _Value = (GroupVariable)obj;

			if (!head.Equals(_Value.head))
			{
				return false;
			}
			if (!second.Equals(_Value.second))
			{
				return false;
			}
			if (!third.Equals(_Value.third))
			{
				return false;
			}
			if (!fourth.Equals(_Value.fourth))
			{
				return false;
			}
			if (!fifth.Equals(_Value.fifth))
			{
				return false;
			}
			if (!sixth.Equals(_Value.sixth))
			{
				return false;
			}
			if (!seventh.Equals(_Value.seventh))
			{
				return false;
			}
			if (!eighth.Equals(_Value.eighth))
			{
				return false;
			}

			return true;
		}
		public static bool operator == (GroupVariable a, GroupVariable b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}
		public static bool operator !=(GroupVariable a, GroupVariable b)
		{
			return !(a == b);
		}


		
		/// <summary>
		/// Reads the eight blocks from head to eighth. If one read throws, blocks before it already
		/// hold new data, those after it are untouched, and Parsed becomes Error.
		/// </summary>
		public override void ParseBinaryStream(
				BinaryReader reader,
				int count)
		{
			try
			{
				{
				Globals.UnPack<D64ArrayBlock>(reader, out this.head);
}
{
				Globals.UnPack<D64ArrayBlock>(reader, out this.second);
}
{
				Globals.UnPack<D64ArrayBlock>(reader, out this.third);
}
{
				Globals.UnPack<D64ArrayBlock>(reader, out this.fourth);
}
{
				Globals.UnPack<D64ArrayBlock>(reader, out this.fifth);
}
{
				Globals.UnPack<D64ArrayBlock>(reader, out this.sixth);
}
{
				Globals.UnPack<D64ArrayBlock>(reader, out this.seventh);
}
{
				Globals.UnPack<D64ArrayBlock>(reader, out this.eighth);
}
				// Reached only after all eight reads succeed.
				Parsed = ParsedStatus.Completed;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}


		
	}

	/// <summary>
	/// Pairs a TD64 that starts at zero with a default-constructed TSyncTime.
	/// </summary>
	[VariableAttribute]
	internal class SyncTimeVariable : VariableType
	{
		public SyncTimeVariable()
		{
			this.td64Value = new TD64(0);
			this.syncTime = new TSyncTime();
		}

		/// <summary>
		/// The TD64 argument comes first, matching the order in which both values are written and
		/// read.
		/// </summary>
		public SyncTimeVariable(TD64 wk, TSyncTime wl)
		{
			this.td64Value = wk;
			this.syncTime = wl;
		}

		public TD64 Value
		{
			get
			{
				return this.td64Value;
			}
			set
			{
				this.td64Value = value;
			}
		}

		public TSyncTime SyncTime
		{
			get
			{
				return this.syncTime;
			}
			set
			{
				this.syncTime = value;
			}
		}
		
		private TD64 td64Value;
		private TSyncTime syncTime;
		public const UInt16 SyncVariableId = 3587;
		public override UInt16 Variable_Id
		{
			get
			{
				return 3587;
			}
		}
		public override UInt16 Category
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
				return 14;
			}
		}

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
			if (obj.GetType() != typeof(SyncTimeVariable))
			{
				return base.Equals(obj);
			}
			SyncTimeVariable _Value = (SyncTimeVariable)obj;

			// The TD64 is checked first, so the TSyncTime is compared only when the values already
			// match.
			if (!td64Value.Equals(_Value.td64Value))
			{
				return false;
			}
			if (!syncTime.Equals(_Value.syncTime))
			{
				return false;
			}

			return true;
		}
		public static bool operator == (SyncTimeVariable a, SyncTimeVariable b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}
		public static bool operator !=(SyncTimeVariable a, SyncTimeVariable b)
		{
			return !(a == b);
		}


		/// <summary>
		/// Writes the TD64 before the TSyncTime, the same order ParseBinaryStream reads them;
		/// swapping either side alone misaligns the stream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				{
					td64Value.ToBinaryStream(writer);


                }
				{
					syncTime.ToBinaryStream(writer);


                }
            }
            catch (Exception)
            {
                throw;
            }
        }

		
		/// <summary>
		/// If reading the TSyncTime throws, the TD64 has already been replaced while the old
		/// TSyncTime remains, and Parsed records Error.
		/// </summary>
		public override void ParseBinaryStream(
				BinaryReader reader,
				int count)
		{
			try
			{
				{
				Globals.UnPack<TD64>(reader, out this.td64Value);
}
{
				Globals.UnPack<TSyncTime>(reader, out this.syncTime);
}
				Parsed = ParsedStatus.Completed;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}


		
	}

	/// <summary>
	/// Two D64Pair values, kept in first-then-second order for construction, equality, writing and
	/// parsing alike.
	/// </summary>
	[VariableAttribute]
	internal class PairVariable : VariableType
	{
		public PairVariable()
		{
			this.first = new D64Pair();
			this.second = new D64Pair();
		}

		public PairVariable(D64Pair wm, D64Pair wn)
		{
			this.first = wm;
			this.second = wn;
		}

		public D64Pair First
		{
			get
			{
				return this.first;
			}
			set
			{
				this.first = value;
			}
		}

		public D64Pair Second
		{
			get
			{
				return this.second;
			}
			set
			{
				this.second = value;
			}
		}
		
		private D64Pair first;
		private D64Pair second;
		public const UInt16 PairVariableId = 3588;
		public override UInt16 Variable_Id
		{
			get
			{
				return 3588;
			}
		}
		public override UInt16 Category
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
				return 14;
			}
		}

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
			if (obj.GetType() != typeof(PairVariable))
			{
				return base.Equals(obj);
			}
			PairVariable _Value = (PairVariable)obj;

			if (!first.Equals(_Value.first))
			{
				return false;
			}
			if (!second.Equals(_Value.second))
			{
				return false;
			}

			return true;
		}
		public static bool operator == (PairVariable a, PairVariable b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}
		public static bool operator !=(PairVariable a, PairVariable b)
		{
			return !(a == b);
		}


		/// <summary>
		/// First is written before second, mirroring the read order in ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				{
					first.ToBinaryStream(writer);

				}
				{
					second.ToBinaryStream(writer);

				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// If reading second throws, first already holds the new pair and Parsed becomes Error.
		/// </summary>
		public override void ParseBinaryStream(
				BinaryReader reader,
				int count)
		{
			try
			{
				{
					Globals.UnPack<D64Pair>(reader, out this.first);

				}
				{
					Globals.UnPack<D64Pair>(reader, out this.second);

				}
				Parsed = ParsedStatus.Completed;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}


		
	}

	/// <summary>
	/// Holds a single TD64 starting at zero. Its fields and stream layout match Td64Variable, so
	/// the two differ only in id (3589 versus 3585) and starting value.
	/// </summary>
	[VariableAttribute]
	internal class ScalarVariable : VariableType
	{
		public ScalarVariable()
		{
			this.td64Value = new TD64(0);
		}

		public ScalarVariable(TD64 wo)
		{
			this.td64Value = wo;
		}

		public TD64 Td64Value
		{
			get
			{
				return this.td64Value;
			}
			set
			{
				this.td64Value = value;
			}
		}

		private TD64 td64Value;
		public const UInt16 ScalarVariableId = 3589;
		public override UInt16 Variable_Id
		{
			get
			{
				return 3589;
			}
		}
		public override UInt16 Category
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
				return 14;
			}
		}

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
			if (obj.GetType() != typeof(ScalarVariable))
			{
				return base.Equals(obj);
			}
			ScalarVariable _Value = (ScalarVariable)obj;

			if (!td64Value.Equals(_Value.td64Value))
			{
				return false;
			}

			return true;
		}
		public static bool operator == (ScalarVariable a, ScalarVariable b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}
		public static bool operator !=(ScalarVariable a, ScalarVariable b)
		{
			return !(a == b);
		}


		/// <summary>
		/// Emits exactly the bytes Td64Variable would for the same TD64, so the stream alone does
		/// not identify which of the two produced it.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				{
					td64Value.ToBinaryStream(writer);


                }
            }
            catch (Exception)
            {
                throw;
            }
        }

		
		public override void ParseBinaryStream(
				BinaryReader reader,
				int count)
		{
			try
			{
				{
				Globals.UnPack<TD64>(reader, out this.td64Value);
}
				Parsed = ParsedStatus.Completed;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}


		
	}

	/// <summary>
	/// Wraps one D64Twin, default-constructed unless a value is passed in.
	/// </summary>
	[VariableAttribute]
	internal class HolderVariable : VariableType
	{
		public HolderVariable()
		{
			this.holder = new D64Twin();
		}

		public HolderVariable(D64Twin wp)
		{
			this.holder = wp;
		}

		public D64Twin Holder
		{
			get
			{
				return this.holder;
			}
			set
			{
				this.holder = value;
			}
		}
		
		private D64Twin holder;
		public const UInt16 HolderVariableId = 3600;
		public override UInt16 Variable_Id
		{
			get
			{
				return 3600;
			}
		}
		public override UInt16 Category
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
				return 14;
			}
		}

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
			if (obj.GetType() != typeof(HolderVariable))
			{
				return base.Equals(obj);
			}
			HolderVariable _Value = (HolderVariable)obj;

			if (!holder.Equals(_Value.holder))
			{
				return false;
			}

			return true;
		}
		public static bool operator == (HolderVariable a, HolderVariable b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}
		public static bool operator !=(HolderVariable a, HolderVariable b)
		{
			return !(a == b);
		}


		/// <summary>
		/// Delegates the whole layout to the D64Twin, so this variable's bytes change whenever that
		/// type's format does.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				{
					holder.ToBinaryStream(writer);


                }
            }
            catch (Exception)
            {
                throw;
            }
        }

		
		/// <summary>
		/// Reads one D64Twin into the backing field, with the same Completed-or-Error handling as
		/// the other parsers here.
		/// </summary>
		public override void ParseBinaryStream(
				BinaryReader reader,
				int count)
		{
			try
			{
				{
				Globals.UnPack<D64Twin>(reader, out this.holder);
}
				Parsed = ParsedStatus.Completed;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}


		
	}
}
#pragma warning restore 1591
