/*
 * Holds one measurement record of four values (two TD64, a TS16 and a TS32), identified by
 * variable id 4353, category 1 and interface 17. ToBinaryStream and ParseBinaryStream handle the
 * fields in the same order, load, temperature, loadLessCounter and mass, so a written record reads
 * back into the same fields. Equals compares the four fields one by one. The == and != operators
 * first settle shared references and nulls, then defer to Equals.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

	[Variable()]
	internal class MeasurementVariable: VariableType
	{
		private TD64 load;

		private TS16 temperature;

		private TS32 loadLessCounter;

		private TD64 mass;

		public const ushort VariableId = 4353;

		/// <summary>
		/// Every field starts at an explicit zero value rather than being left unassigned.
		/// </summary>
		public MeasurementVariable()
		{
			this.load = new TD64(0d);
			this.temperature = new TS16(0);
			this.loadLessCounter = new TS32(0);
			this.mass = new TD64(0d);
		}

		public MeasurementVariable(TD64 load,TS16 temperature,TS32 loadLessCounter,TD64 mass)
		{
			this.load = load;
			this.temperature = temperature;
			this.loadLessCounter = loadLessCounter;
			this.mass = mass;
		}

		/// <summary>
		/// The property names differ from the fields: Reading is load, Offset is temperature, Count
		/// is loadLessCounter and Limit is mass.
		/// </summary>
		public TD64 Reading
		{
			get { return load; }
			set { load = value; }
		}

		public TS16 Offset
		{
			get { return temperature; }
			set { temperature = value; }
		}

		public TS32 Count
		{
			get { return loadLessCounter; }
			set { loadLessCounter = value; }
		}

		public TD64 Limit
		{
			get { return mass; }
			set { mass = value; }
		}

		public override ushort Variable_Id
		{
			get { return VariableId; }
		}

		public override ushort Category
		{
			get { return 1; }
		}

		public override byte Func_InterfaceId
		{
			get { return 17; }
		}

		public override int GetHashCode()
		{
			// Every instance hashes to 0, which keeps hashing consistent with Equals, since equal
			// objects always share a hash code.
			return 0;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
			return false;

			// Only an exact MeasurementVariable gets the field comparison; any other type,
			// including a subclass, is handed to base.Equals.
			if (obj.GetType()!=typeof(MeasurementVariable))
			return base.Equals(obj);

			MeasurementVariable p = (MeasurementVariable) obj;

			// Return true if the fields match:
			if (!(this.load.Equals(p.load)))
			return false;
			// Comparison stops at the first differing field. For example, an equal load but a
			// temperature of 20 against 21 returns false without checking the remaining two
			// fields.
			if(!this.temperature.Equals(p.temperature))
			return false;
			if(!this.loadLessCounter.Equals(p.loadLessCounter))
			return false;
			if(!this.mass.Equals(p.mass))
			return false;
			return true;
		}

		public static bool operator ==(MeasurementVariable a, MeasurementVariable b)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b))
			{
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null))
			{
				return false;
			}
			// Both operands are non-null here, so Equals runs the field-by-field check.
			return a.Equals(b);
		}

		public static bool operator !=(MeasurementVariable a, MeasurementVariable b)
		{
			// Defined as the negation of ==, so the two operators can never disagree.
			return !(a == b);
		}

		/// <summary>
		/// <see cref="iDeviceSerializable.ToBinaryStream"/>
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The write order fixes the record layout and must match the read order in
				// ParseBinaryStream.
				this.load.ToBinaryStream(writer);
				this.temperature.ToBinaryStream(writer);
				this.loadLessCounter.ToBinaryStream(writer);
				this.mass.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		///<inheritdoc cref="ParseBinaryStream"/>      
		public override void ParseBinaryStream(BinaryReader reader,int count)
		{
			try
			{
				// Each UnPack fills one field in write order; a stream that ends early throws
				// before Parsed becomes Complete.
				Globals.UnPack(reader, out this.load);
				Globals.UnPack(reader, out this.temperature);
				Globals.UnPack(reader, out this.loadLessCounter);
				Globals.UnPack(reader, out this.mass);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}
}
