namespace Brimeto.Core.Supervisor
{
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
    /// <summary>
    /// LedCycleDuty.  
    /// 
    /// </summary>
    [Data]
	internal class LedCycleDuty : DeviceValueType
	{
		/// <summary>
		/// Total cycle, duty cycle and LED id are written and read in this order.
		/// </summary>
		private TU32 totalCycle;
		private TU32 dutyCycle;
		private TU32 ledId;

		/// <summary>
		/// Fixed type id for this record on the wire; it must stay unique among the supervisor
		/// records.
		/// </summary>
		public const UInt16 TypeId = 0xff01;

		/// <summary>
		/// Initializes a new instance of the <see cref="LedCycleDuty"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
		public LedCycleDuty()
		{
			// All three values start as fresh defaults so a new instance can be compared or
			// written at once.
			this.totalCycle = new TU32();
			this.dutyCycle = new TU32();
			this.ledId = new TU32();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LedCycleDuty"/> class.
		/// Needed for called in custom serialize.
		/// </summary>
        /// <param name="totalCycle">The total cycle.</param>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <param name="ledId">The led id.</param>
		public LedCycleDuty(TU32 totalCycle, TU32 dutyCycle, TU32 ledId)
		{
			// No check ties the duty cycle to the total cycle; any values are stored as given.
			this.totalCycle = totalCycle;
			this.dutyCycle = dutyCycle;
			this.ledId = ledId;
		}

		/// <summary>
		/// Gets or sets the total cycle.
		/// </summary>
		/// <value>The total cycle.</value>
		public TU32 TotalCycle
		{ 
			get { return this.totalCycle; }
			set { this.totalCycle = value; }
		}

		/// <summary>
		/// Gets or sets the duty cycle.
		/// </summary>
		/// <value>The duty cycle.</value>
		public TU32 DutyCycle
		{ 
			get { return this.dutyCycle; }
			set { this.dutyCycle = value; }
		}

		/// <summary>
		/// Gets or sets the led id.
		/// </summary>
		/// <value>The led id.</value>
		public TU32 LedId
		{ 
			get { return this.ledId; }
			set { this.ledId = value; }
		}

		/// <summary>
		/// Gets the Type_Id of the type.
		/// </summary>
		/// <value>The type_ id.</value>
		public override UInt16 Type_Id { get { return TypeId; } }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode()
		{
			// A constant hash keeps hashing consistent with the field-wise Equals over mutable
			// fields.
			return 0;
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="T:System.Object"/> is equal to the current
		///   <see cref="T:System.Object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(Object obj)
		{
			if(obj == null)
			{
				return false;
			}
			Boolean type_is_equal = (obj.GetType() == typeof(LedCycleDuty));
			if(type_is_equal == false)
			{
				// Only an exact LedCycleDuty is compared field by field; other types use the base
				// comparison.
				return base.Equals(obj);
			}
			LedCycleDuty other = (LedCycleDuty)obj;
			if(totalCycle.Equals(other.totalCycle) == false) { return false;}
			if(dutyCycle.Equals(other.dutyCycle) == false) { return false;}
			if(ledId.Equals(other.ledId) == false) { return false;}

			return true;
		}

		/// <summary>
		/// Implements a custom equivalence of this type.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns>The result.</returns>
		public static bool operator==(LedCycleDuty a, LedCycleDuty b)
		{
			if(Object.ReferenceEquals(a, null)== true && Object.ReferenceEquals(b, null)==true)
			{
				return true;
			}
			else if(Object.ReferenceEquals(a, null)== true)
			{
				return false;
			}
			return a.Equals(b);
		}

		/// <summary>
		/// Implements a custom equivalence of this type.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <returns>The result.</returns>
		public static bool operator!=(LedCycleDuty a, LedCycleDuty b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Serialize the object into a binary buffer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// Write order must match the reads in ParseBinaryStream: total cycle, duty cycle,
				// LED id.
				totalCycle.ToBinaryStream(writer);
				dutyCycle.ToBinaryStream(writer);
				ledId.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Xdr read operation. Accepts a raw stream and buffer size (not used), parses a serialized call back out of it, and populates the CalrivoSerializeRoot object
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="count">The count.</param>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// The count argument is not used; three fixed-size values are read in sequence.
				Globals.UnPack( reader, out totalCycle);
				Globals.UnPack( reader, out dutyCycle);
				Globals.UnPack( reader, out ledId);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception)
			{
				// The record is marked Failed before rethrowing; values already read stay in
				// place.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
